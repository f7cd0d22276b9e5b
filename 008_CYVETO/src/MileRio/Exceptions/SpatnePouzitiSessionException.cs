using System;

namespace CYVETO.MileRio.Exceptions
{
    /// <summary>
    /// Minimal version (written under the start issue; the MileRio core issue owns it):
    /// Session used on the wrong side (client code asked on the server, or the reverse).
    /// </summary>
    public class SpatnePouzitiSessionException : Exception
    {
        public SpatnePouzitiSessionException(string message)
            : base(message)
        {
        }
    }
}
