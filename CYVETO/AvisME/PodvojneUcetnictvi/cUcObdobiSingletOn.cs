/*
 * Caches, per database and accounting year, the period string returned by the cUcObdobiOpenFromRok
 * data-store query. cUcObdobiSingletOn holds one process-wide Hashtable behind a lazily created
 * instance. GetObdobi resolves the session's server and database name, loads the value once under
 * a lock on a miss, and reads it from the table after that. RefreshObdobi empties the whole table
 * so that the next calls reload. cUcObdobiSingletOnSingl forwards each of its three methods to
 * that instance.
 */
using System;
using System.Data;
using System.Collections;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;

namespace CYVETO.AvisME.PodvojneUcetnictvi
{
    internal class cUcObdobiSingletOn : cBaseForSingltOn
    {
        public static cUcObdobiSingletOn Instance
        {
            get
            {
                // Double-checked creation: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from creating two
                // instances.
                if (instance == null)
                {
                    lock (typeof(cUcObdobiSingletOn))
                    {
                        if (instance == null)
                        {
                            instance = new cUcObdobiSingletOn();
                        }
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// konstruktor
        /// </summary>
        private cUcObdobiSingletOn()
        {
        }

        private void getConnectionInfo(string sId, ref string dbServerName, ref string dbName)
        {
            MileRio.CYVETODataProviders.Utils.SessionConnectPublicInfo sessionInfo = MileRio.CYVETODataProviders.CYVETODataProviderServerOnly.GetSessionConnectInfo(
                    new Guid(sId));
            dbServerName = sessionInfo.DBServerName;
            dbName = sessionInfo.DBName;
        }

        private static cUcObdobiSingletOn instance;

        /// <summary>
        /// Keys have the form "server|database|yearId", so the same year id in two databases gets
        /// separate entries. Values are period strings; the empty string returned when the query
        /// finds nothing is cached as well.
        /// </summary>
        private Hashtable tabObdobiRok = new Hashtable();

        public string GetObdobi(DBGuid cUcetniRok_id, DBGuid sId)
        {
            // The two-argument form needs only the string; the time passed in here is not read by
            // the three-argument form.
            DateTime casServeru = DateTime.MinValue;
            return GetObdobi(cUcetniRok_id, sId, casServeru).DataString;
        }
        /// <summary>
        /// metoda, ktera preda cachovane obdobi
        /// </summary>
        public NH_String_DateTime GetObdobi(DBGuid cUcetniRok_id, DBGuid sId, DateTime casServeru)
        {
            Hashtable obdobiRok = Instance.tabObdobiRok;
            string obdobi = "";
            // A null year skips both the cache and the database and yields an empty period.
            if (!cUcetniRok_id.IsNull)
            {
                string dbServerName = null;
                string dbName = null;
                getConnectionInfo(sId.ToString(), ref dbServerName, ref dbName);
                string hashTabObdobiRokKey = dbServerName + "|" + dbName + "|" + cUcetniRok_id.ToString();

                if (!obdobiRok.Contains(hashTabObdobiRokKey))
                {
                    lock (typeof(cUcObdobiSingletOn))
                    {
                        // Checked again under the lock because another caller may have added the
                        // key between the first check and taking the lock, and Hashtable.Add
                        // throws on a duplicate key.
                        if (!obdobiRok.Contains(hashTabObdobiRokKey))
                        {
                            obdobi = nactiObdobiDB(cUcetniRok_id.ToString(), sId);
                            obdobiRok.Add(hashTabObdobiRokKey, obdobi);
                        }
                    }
                }

                obdobi = obdobiRok[hashTabObdobiRokKey].ToString();
            }
            // The incoming casServeru is overwritten, so the returned time is always the local
            // clock at the moment of the call.
            casServeru = DateTime.Now;
            return new NH_String_DateTime() { DataString = obdobi, DataDateTime = casServeru };
        }
        /// <summary>
        /// metoda, ktera clea cachovane obdobi
        /// </summary>
        public void RefreshObdobi()
        {
            // Clears the entries for every database and year, not only those of the calling
            // session.
            Instance.tabObdobiRok.Clear();
        }
        /// <summary>
        /// zde se nacita obdobi z db
        /// </summary>
        private string nactiObdobiDB(string cUcetniRok_id, DBGuid sId)
        {
            CYVETODataCommunication.CYVETODataProviderParameters parametry =
                new CYVETODataCommunication.CYVETODataProviderParameters();
            parametry.Add("cUcetniRok_id", cUcetniRok_id);
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStore("cUcObdobiOpenFromRok", sId, parametry);
            // Only the obdobi column of the first row is used; a result with no rows gives "".
            if (dt.Rows.Count > 0)
                return dt.Rows[0]["obdobi"].ToString();
            else
                return "";
        }
    }

    [ServerSide(ServerMode.OnlyOnce)]
    internal class cUcObdobiSingletOnSingl : cBaseForSingl
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public cUcObdobiSingletOnSingl()
        {
        }

        /// <summary>
        /// metoda, ktera preda cachovane obdobi
        /// </summary>
        [MethodSingl]
        public string GetObdobi(DBGuid cUcetniRok_id, DBGuid sId)
        {
            return cUcObdobiSingletOn.Instance.GetObdobi(cUcetniRok_id, sId);
        }

        [MethodSingl]
        public NH_String_DateTime GetObdobi(DBGuid cUcetniRok_id, DBGuid sId, DateTime casServeru)
        {
            return cUcObdobiSingletOn.Instance.GetObdobi(cUcetniRok_id, sId, casServeru);
        }

        /// <summary>
        /// metoda, ktera clea cachovane obdobi
        /// </summary>
        [MethodSingl]
        public void RefreshObdobi()
        {
            cUcObdobiSingletOn.Instance.RefreshObdobi();
        }
    }
}
