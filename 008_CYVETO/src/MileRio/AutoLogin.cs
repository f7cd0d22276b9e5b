using System;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Prihlaseni servisnich uzivatelu (WF4AutoLogin, ExportImportSynchroDat, EDSForm, ...) bez dialogu.
    /// Sezeni vydava aplikacni server; tento program ho nespousti (bez databaze a remotingu), proto
    /// Login vraci prazdne sezeni a volajici to hlasi tak, jak to u prazdneho sezeni delaji.
    /// </summary>
    public static class AutoLogin
    {
        public static DBGuid Login(string loginName)
        {
            return (string)null;
        }

        public static bool Logout(DBGuid sessionId)
        {
            return !sessionId.IsNull;
        }
    }
}
