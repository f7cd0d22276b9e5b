using System;
using System.Data;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Data-layer access of the ISPROFIN (EDS) classes: reads the data object (table, view or procedure) of the given
    /// name through CYVETODataCommunication. The pairs { name, value } of the array are the object's parameters.
    /// </summary>
    public class IsDataComunication
    {
        public static DataTable GetTable(string objectName, DBGuid sessionId)
        {
            return GetTable(objectName, sessionId, null, null);
        }

        public static DataTable GetTable(string objectName, DBGuid sessionId, string where)
        {
            return GetTable(objectName, sessionId, where, null);
        }

        public static DataTable GetTable(string objectName, DBGuid sessionId, object[,] parametry)
        {
            return GetTable(objectName, sessionId, null, parametry);
        }

        public static DataTable GetTable(string objectName, DBGuid sessionId, string where, object[,] parametry)
        {
            return CYVETODataCommunication.GetDataTableFromDataStore(objectName, sessionId, where, Parametry(parametry));
        }

        public static DataSet GetDataSet(string objectName, DBGuid sessionId, object[,] parametry)
        {
            return CYVETODataCommunication.GetDataSetFromDataStore(objectName, sessionId, null, null, Parametry(parametry));
        }

        private static CYVETODataCommunication.CYVETODataProviderParameters Parametry(object[,] parametry)
        {
            if (parametry == null)
                return null;
            var rtn = new CYVETODataCommunication.CYVETODataProviderParameters();
            for (int i = 0; i < parametry.GetLength(0); i++)
                rtn[(string)parametry[i, 0]] = parametry[i, 1];
            return rtn;
        }
    }
}
