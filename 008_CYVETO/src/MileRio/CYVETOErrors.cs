using System;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Minimal version (written under the start issue; the MileRio core issue owns it): the old name of
    /// CYVETOError, to which its error reports are passed.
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
