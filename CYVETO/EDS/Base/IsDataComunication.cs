using System.Collections;
using System.Data;

using CYVETO.MileRio;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Čtení dat EDS (ISPROFIN) z datového úložiště: tabulka nebo dataset podle názvu SQL objektu,
    /// podmínky where a dvojic { název parametru, hodnota }, které jdou do procedury jako další parametry.
    /// </summary>
    public class IsDataComunication : cBaseDataCommunication
    {
        public static DataTable GetTable(string nazev, DBGuid sessionId)
        {
            return VratTabulkuZSQL(nazev, sessionId);
        }

        public static DataTable GetTable(string nazev, DBGuid sessionId, string where)
        {
            return VratTabulkuZSQL(nazev, sessionId, where);
        }

        public static DataTable GetTable(string nazev, DBGuid sessionId, string where, object[,] parametry)
        {
            return VratTabulkuZSQL(nazev, sessionId, where, VratParametry(parametry));
        }

        public static DataTable GetTable(string nazev, DBGuid sessionId, string[,] parametry)
        {
            return VratTabulkuZSQL(nazev, sessionId, null, VratParametry(parametry));
        }

        public static DataSet GetDataSet(string nazev, DBGuid sessionId, string[,] parametry)
        {
            return VratDataSetZSQL(nazev, sessionId, null, VratParametry(parametry));
        }

        /// <summary>
        /// Dvojice { název, hodnota } jako Hashtable parametrů procedury; bez dvojic null.
        /// </summary>
        private static Hashtable VratParametry(System.Array parametry)
        {
            if (parametry == null || parametry.GetLength(0) == 0)
                return null;
            Hashtable ht = new Hashtable();
            for (int i = 0; i < parametry.GetLength(0); i++)
                ht[parametry.GetValue(i, 0)] = parametry.GetValue(i, 1);
            return ht;
        }
    }
}
