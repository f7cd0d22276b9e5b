/*
 * Keeps one process-wide table of object IDs, each with an integer version, so a client can tell
 * whether its cached copy is stale. Instance builds the only object lazily, and its constructor
 * creates the sorted view that every later call uses. Bumping one ID adds it at version 1 or
 * increments it, and bumping all increments every row. Reading an unknown ID registers it. A
 * client sends the version sum it last saw and gets a copy of the table only when the current sum
 * differs.
 */
using System;
using System.Data;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Slouzi pro aktualizaci dat v cache na klientovi
    /// </summary>
    public class CiselnikCacheCislaVerziServer : cBaseForSingltOn
    {
        #region SingletOn
        private static CiselnikCacheCislaVerziServer instance;
        /// <summary>
        /// Sorted by objektID so Find works, and used as the lock for every read and write of the
        /// table.
        /// </summary>
        private DataView seznamObjektu;
        
        private CiselnikCacheCislaVerziServer()
        {
            vytvorSeznamObjektu();
        }

        public static CiselnikCacheCislaVerziServer Instance
        {
            get
            {
                // The outer test skips locking once the instance exists, and the inner test stops
                // two racing threads from both constructing it.
                if (instance == null)
                    lock (typeof(CiselnikCacheCislaVerziServer))
                    {
                        if (instance == null)
                        {
                            instance = new CiselnikCacheCislaVerziServer();
                        }
                    }

                return instance;
            }
        }
        #endregion SingletOn

        public int VratPocetZaznamuVTabulce()
        {
            int result = 0;
            if (Instance.seznamObjektu != null)
                result = Instance.seznamObjektu.Count;

            return result;
        }

        public void ZmenVerzi(string objektID)
        {
            zmenVerzi(objektID);
        }

        public void ZmenVsechnyVerze()
        {
            zmenVsechnyVerze();
        }

        private void zmenVsechnyVerze()
        {
            lock (seznamObjektu)
            {
                foreach (DataRowView row in seznamObjektu)
                    row["verze"] = (int)row["verze"] + 1;
            }            
        }

        public int VratVerzi(string objektID)
        {
            return vratVerzi(objektID);
        }

        public DataTable GetSeznamObjektu(int posledniKontrolniSoucet)
        {
            DataTable result = null;

            int kontrolniSoucet = 0;
            lock (seznamObjektu)
            {
                // Versions only rise and rows are only added, so any change raises the sum; for
                // example, versions 2 and 3 give 5, and a caller that sends 5 gets null.
                foreach (DataRowView row in seznamObjektu)
                    kontrolniSoucet += (int)row["verze"];                
                if (posledniKontrolniSoucet != kontrolniSoucet)//nahrej nova data
                    result = seznamObjektu.Table.Copy();
            }

            return result;
        }

        private void vytvorSeznamObjektu()
        {
            if (seznamObjektu == null)
                lock (this)
                {
                    if (seznamObjektu == null)
                    {
                        DataTable dt = new DataTable();
                        dt.Columns.Add("objektID");
                        dt.Columns.Add("verze", typeof(int));
                        seznamObjektu = new DataView(dt);
                        seznamObjektu.Sort = "objektID";
                    }
                }
        }

        public void zmenVerzi(string objektID)
        {
            lock (seznamObjektu)
            {
                int pos = seznamObjektu.Find(objektID);
                if (pos == -1)
                {
                    DataRow dr = seznamObjektu.Table.NewRow();
                    dr["objektID"] = objektID;
                    dr["verze"] = 1;
                    seznamObjektu.Table.Rows.Add(dr);
                }
                else
                {
                    seznamObjektu[pos]["verze"] = Convert.ToInt32(seznamObjektu[pos]["verze"]) + 1;
                }
                seznamObjektu.Table.AcceptChanges();
            }
        }

        public int vratVerzi(string objektID)
        {
            int result = 1;
            lock (seznamObjektu)
            {
                int pos = seznamObjektu.Find(objektID);
                if (pos == -1)
                {
                    // Registers the ID at version 1, which matches the default result; the nested
                    // lock on the same object is reentrant on this thread.
                    zmenVerzi(objektID);
                }
                else
                {
                    result = Convert.ToInt32(seznamObjektu[pos]["verze"]);
                }
            }
            return result;
        }
    }
}
