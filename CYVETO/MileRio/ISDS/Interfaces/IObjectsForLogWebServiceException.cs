using System;

namespace CYVETO.MileRio.ISDS.Interfaces
{
    /// <summary>
    /// Interface pro logování chyb webservice ISDS.
    /// </summary>
    public interface IObjectsForLogWebServiceException
    {
        /// <summary>
        /// Takes the caught exception plus the caller's attempt counter; returns nothing.
        /// </summary>
        void LogWebServiceException(Exception ex, int actionAttempt);
    }
}
