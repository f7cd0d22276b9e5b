using System.Collections;
using System.Data;
using CYVETO.MileRio;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Čtení dat EDS ze SQL objektů (procedur dsp_&lt;objekt&gt;_select) přes cBaseDataCommunication: podmínka
    /// where a parametry jako dvojice {název, hodnota}.
    /// </summary>
    public static class IsDataComunication
    {
        public static DataTable GetTable(string sqlObjekt, DBGuid sessionId)
        {
            return GetTable(sqlObjekt, sessionId, null, null);
        }

        public static DataTable GetTable(string sqlObjekt, DBGuid sessionId, string where)
        {
            return GetTable(sqlObjekt, sessionId, where, null);
        }

        public static DataTable GetTable(string sqlObjekt, DBGuid sessionId, object[,] parametry)
        {
            return GetTable(sqlObjekt, sessionId, null, parametry);
        }

        public static DataTable GetTable(string sqlObjekt, DBGuid sessionId, string where, object[,] parametry)
        {
            return cBaseDataCommunication.VratTabulkuZSQL(sqlObjekt, sessionId, where, vratParametry(parametry));
        }

        public static DataSet GetDataSet(string sqlObjekt, DBGuid sessionId, object[,] parametry)
        {
            return cBaseDataCommunication.VratDataSetZSQL(sqlObjekt, sessionId, null, vratParametry(parametry));
        }

        private static Hashtable vratParametry(object[,] parametry)
        {
            Hashtable vysledek = new Hashtable();
            if (parametry != null)
                for (int i = 0; i < parametry.GetLength(0); i++)
                    vysledek[parametry[i, 0]] = parametry[i, 1];
            return vysledek;
        }
    }
}
