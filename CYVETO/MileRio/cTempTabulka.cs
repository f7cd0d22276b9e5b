/*
 * Wraps the cTemp table, whose rows are tied to the session id passed to its procedures. Filling
 * goes through a proxy to cTempTabulkaSingl, which sends the values to a stored procedure as one
 * XML document. DeleteZnacka clears rows by mark through another procedure. ServerSave writes a
 * single row from the five fields, but throws when the environment check holds and the session has
 * a data provider in a transaction. ServerDelete retries the base delete when SQL Server reports
 * that the transaction should be rerun.
 */
using System;
using System.Data;
using System.Collections;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using System.CodeDom.Compiler;

namespace CYVETO.MileRio
{
    [Serializable]
    public class cTempTabulka : SmallBaseObject
    {
        private DBString idselected;
        private DBString idselectedString;
        private DBString znacka;
        private DBString parString;
        private DBString fillCol;
        public cTempTabulka(DBGuid sId)
            : base(sId)
        {
            WriteDeletedRecordToDB = false;
        }
        public override string SQLObjectName
        {
            get
            {
                return "cTemp";
            }
        }
        public override void ServerLoad(string Guid)
        {
            DataSet ds = LoadDataset(System.Guid.NewGuid().ToString());
            ID = Guid;
        }
        public override void ServerDelete(string guid)
        {
            // There are up to four attempts. i counts them, and setting i to 4 after a successful
            // delete ends the loop. A SqlException whose message contains "Rerun the transaction",
            // the text SQL Server uses for a deadlock victim, is logged and retried after attempts
            // 1 to 3. On the fourth attempt, or for any other error, it is rethrown.
            int i = 0;
            while (i < 4)
            {
                try
                {
                    i++;
                    base.ServerDelete(guid);
                    i = 4;
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    if (i < 4 && e.Message.IndexOf("Rerun the transaction") != -1)
                    {
                        // The log entry carries the attempt number, for example attempt 2 after
                        // the second failure; this exception is only logged, never thrown.
                        Exceptions.OnlyErrorLogException returnEx = new CYVETO.MileRio.Exceptions.OnlyErrorLogException("Nepodařilo se smazat cTemp, pokus číslo " + i.ToString());
                        DateTime sDate = DateTime.Now;
                        CYVETOError.ErrorLog(returnEx, null, sDate, "cTemp", "", "cTempDelete", returnEx.GetType().ToString(), returnEx.Message, (DBInt)(string)null, "-", "cTempDelete", base.SessionId, (DBString)"-", "-", e.LineNumber);
                    }
                    else
                        throw;
                    // continue skips the break, so another attempt starts; after a successful try,
                    // the break is reached with i already at 4.
                    continue;
                }
                break;
            }
        }
        public override void ServerSave()
        {
            // When the environment check passes and the session has a data provider in a
            // transaction, saving is refused with an exception instead of writing cTemp inside
            // that transaction.
            if (Enviroment.JsemNaProseku())
                if (CYVETO.MileRio.CYVETODataProviders.CYVETODataProviderServerOnlyCache.Instance.ExistsCYVETODataProviderInTransactionInCollection((DBGuid)base.SessionId.ToGuid(), true))
                    throw new CYVETO.MileRio.Exceptions.SpatnePouzitiSessionException("Použítí tabulky cTemp v transakci není žádoucí! Kontaktujte Vašeho oblíbeného programátora.");
            DataSet ds = FillEmpty();
            // FillEmpty may return a table without rows, so a new row is added to make sure row 0
            // exists before the fields are written.
            if (ds.Tables[0].Rows.Count == 0)
                ds.Tables[0].Rows.Add(ds.Tables[0].NewRow());
            DataRow r = ds.Tables[0].Rows[0];
            r["IDselected"] = idselected.Value;
            r["IDselectedString"] = idselectedString.Value;
            r["znacka"] = znacka.Value;
            r["parString"] = parString.Value;
            r["fillCol"] = fillCol.Value;
            SaveDataSet(ds);
        }

        public DBString IDselected
        {
            get { if (IsAccessRead("idselected")) return idselected; return DBString.AccessDeny; }
            set { if (IsAccessWrite("idselected")) idselected = value; }
        }
        public DBString IDselectedString
        {
            get { if (IsAccessRead("idselectedString")) return idselectedString; return DBString.AccessDeny; }
            set { if (IsAccessWrite("idselectedString")) idselectedString = value; }
        }
        public DBString Znacka
        {
            get { if (IsAccessRead("znacka")) return znacka; return DBString.AccessDeny; }
            set { if (IsAccessWrite("znacka")) znacka = value; }
        }
        public DBString ParString
        {
            get { if (IsAccessRead("parString")) return parString; return DBString.AccessDeny; }
            set { if (IsAccessWrite("parString")) parString = value; }
        }
        public DBString FillCol
        {
            get { if (IsAccessRead("fillCol")) return fillCol; return DBString.AccessDeny; }
            set { if (IsAccessWrite("fillCol")) fillCol = value; }
        }

        /// <summary>
        /// The overloads chain to the five-argument form with these defaults: field IDselected,
        /// clear before filling, no mark, and clearing not limited to the mark.
        /// </summary>
        public void NaplnTempTabulku(string[] sData)
        {
            NaplnTempTabulku(sData, "IDselected");
        }
        public void NaplnTempTabulku(string[] sData, string sField)
        {
            NaplnTempTabulku(sData, sField, true);
        }
        public void NaplnTempTabulku(string[] sData, string sField, bool vymazatPredNaplnenim)
        {
            NaplnTempTabulku(sData, sField, vymazatPredNaplnenim, null);
        }
        public void NaplnTempTabulku(string[] sData, string sField, bool vymazatPredNaplnenim, string znacka)
        {
            NaplnTempTabulku(sData, sField, vymazatPredNaplnenim, znacka, false);
        }
        public void NaplnTempTabulku(string[] sData, string sField, bool vymazatPredNaplnenim, string znacka, bool vymazatJenZnacku)
        {
            // Filling runs on the server through the proxy under this object's session id, not
            // through ServerSave.
            cTempTabulkaSingl_Proxy.NaplnTempTabulku(SessionId, sData, sField, vymazatPredNaplnenim, znacka, vymazatJenZnacku);
        }


        public void DeleteZnacka(string znacka)
        {
            DeleteZnacka(znacka, false);
        }
        public void DeleteZnacka(string znacka, bool like)
        {
            // With like set, the value is sent under the parameter name znackaLike instead of
            // znacka, so the procedure can tell the two cases apart.
            Hashtable param = new Hashtable();
            if (like)
                param.Add("znackaLike", znacka);
            else
                param.Add("znacka", znacka);
            cBaseDataCommunication.SpustSQLProceduru("dsp_cTemp_delete", SessionId, null, param);
        }
    }
}
