using System;
using CYVETO.MileRio;

namespace CYVETO.Prizpusobeni
{
    public partial class CYVETOAplication
    {
        /// <summary>
        /// Hlášení chyb uživateli (dřívější jméno CYVETO.MileRio.CYVETOError, na který předává).
        /// </summary>
        public static class CYVETOErrors
        {
            public static void UserErrors(Exception ex)
            {
                CYVETOError.UserErrors(ex);
            }

            public static void UserErrors(Exception ex, DBGuid session, DBString loginName)
            {
                CYVETOError.UserErrors(ex, session, loginName);
            }
        }
    }
}
