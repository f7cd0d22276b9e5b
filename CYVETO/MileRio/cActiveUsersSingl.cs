using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.MileRio.CYVETODataProviders.Utils;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Serverová strana seznamu přihlášených uživatelů (cActiveUsersSingl_Proxy): předává na cActiveUsersStack.
    /// </summary>
    public class cActiveUsersSingl
    {
        public void NewUser(string sessionid, string login, string userid, string zamestnanec, string stredisko, string nazevStrediska, string domain, string computer, string username, string appIdentifier)
        {
            cActiveUsersStack.NewUser(sessionid, login, userid, zamestnanec, stredisko, nazevStrediska, domain, computer, username, appIdentifier);
        }

        public void DeleteUser(DBGuid sessionId)
        {
            cActiveUsersStack.DeleteUser(sessionId);
        }

        public void AkcePriDeleteKillUser(DBGuid sessionId, bool nasilne)
        {
            cActiveUsersStack.AkcePriDeleteKillUser(sessionId, nasilne);
        }

        public void KillUser(string sessionid)
        {
            cActiveUsersStack.KillUser(sessionid);
        }

        /// <summary>
        /// Klient hlásí, že žije (uživatele, zaměstnance a login má řádek stavu už od NewUser); vrací čas serveru,
        /// podle kterého si klient srovná svůj čas serveru.
        /// </summary>
        public DateTime UpdateUser(Guid sessionId, DBGuid? cUzivatel_id, DBGuid? cZamestnanec_id, DBString? userName)
        {
            cActiveUsersStack.UpdateUser(sessionId);
            return DateTime.Now;
        }

        public DataTable GetDataTable()
        {
            return cActiveUsersStack.GetActiveUsers();
        }

        public DataTable GetDataTable(string sessionid)
        {
            return cActiveUsersStack.GetActiveUser(sessionid);
        }

        /// <summary>Tabulka transakcí uživatelů: session a poslední a nejdelší transakce.</summary>
        public DataTable GetUtranInfoTableSchema()
        {
            DataTable dt = new DataTable("UserTransactions");
            dt.Columns.Add("sessionId", typeof(Guid));
            dt.Columns.Add("lastTransactionId", typeof(Guid));
            dt.Columns.Add("longestTransactionId", typeof(Guid));
            return dt;
        }

        /// <summary>Transakce dané session, s prázdným sessionId všech.</summary>
        public DataTable GetUserTransactions(DBGuid sessionId)
        {
            DataTable dt = GetUtranInfoTableSchema();
            Dictionary<Guid, CYVETOTransactionInfo_LastLongestPair> transakce = cActiveUsersStack.GetUserTransactions(sessionId);
            if (transakce != null)
                foreach (KeyValuePair<Guid, CYVETOTransactionInfo_LastLongestPair> par in transakce)
                    dt.Rows.Add(par.Key, idTransakce(par.Value.LastTransaction), idTransakce(par.Value.LongestTransaction));
            return dt;
        }

        /// <summary>Jen nejdelší (maxTran), jinak jen poslední transakce session.</summary>
        public DataTable GetUserTransactionsInfo(DBGuid sessionId, bool maxTran)
        {
            DataTable dt = GetUserTransactions(sessionId);
            dt.Columns.Remove(maxTran ? "lastTransactionId" : "longestTransactionId");
            return dt;
        }

        private static object idTransakce(CYVETOTransactionInfo info)
        {
            return info == null ? (object)DBNull.Value : info.TransactionId;
        }

        /// <summary>Násilně ukončí běžící příkazy session v datové vrstvě, čímž se její transakce odvolá.</summary>
        public void RollbackniNasilneTransakci(string sessionId)
        {
            CYVETODataCommunication.KillProcessInDataStore(null, "RollbackniNasilneTransakci", sessionId, true);
        }
    }
}
