using System;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Přihlášení servisního uživatele (scheduler, časovače sestav, workflow, synchronizace, EDS web služba)
    /// na aplikačním serveru. Tento program běží bez databáze a bez aplikačního serveru: servisní uživatel se
    /// nemá kam přihlásit, Login proto vrací prázdnou session a volající hlásí, že se přihlásit nepodařilo.
    /// </summary>
    public static class AutoLogin
    {
        /// <summary>
        /// Údaje akce servisního uživatele: server a databáze, na kterých akce běží.
        /// </summary>
        public class ActionInfo
        {
            public string DbServer { get; set; }
            public string DbName { get; set; }
        }

        public static DBGuid Login(string loginName)
        {
            return DBGuid.Null;
        }

        public static bool Logout(DBGuid sessionId)
        {
            // bez přihlášení není co odhlásit
            return true;
        }

        public static ActionInfo GetActionInfo(string loginName)
        {
            return new ActionInfo { DbServer = String.Empty, DbName = String.Empty };
        }

        /// <summary>
        /// Session pro sestavu z jiné databáze: bez aplikačního serveru je jediná session ta volajícího.
        /// </summary>
        public static DBGuid checkRDReport(DBGuid sessionId, string cUzivatel_id, string dbServerName, string dbName)
        {
            return sessionId;
        }
    }
}
