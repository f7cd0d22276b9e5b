using System;

namespace CYVETO.MileRio.CYVETODataProviders.Utils
{
    /// <summary>One request to the data store: the object (view, procedure), the kind of command and its parameters.</summary>
    [Serializable]
    public class CYVETODataProviderRequestParams
    {
        public enum CYVETOCommandTypeEnum { Default, Execute, Text, StoredProcedure, StoredProcedureExec, StoredProcedureInsert, StoredProcedureUpdate, StoredProcedureDelete }

        public enum CYVETODataProviderRequestActionEnum { GetData, GetRowsCount, ExecuteNonQuery }

        public CYVETOCommandTypeEnum CommandType { get; set; }
        public string ObjectName { get; set; }
        public string ClassName { get; set; }
        public string BaseMethodName { get; set; }
        public CYVETODataProviderRequestAdditionalParams Parameters { get; set; }

        /// <summary>
        /// The name the command runs under: the save procedures of an object are dsp_&lt;object&gt;_insert,
        /// _update and _delete (as the code names them, e.g. dsp_cTemp_delete); other commands use the name as given.
        /// </summary>
        public string FullObjectName
        {
            get
            {
                switch (CommandType)
                {
                    case CYVETOCommandTypeEnum.StoredProcedureInsert: return "dsp_" + ObjectName + "_insert";
                    case CYVETOCommandTypeEnum.StoredProcedureUpdate: return "dsp_" + ObjectName + "_update";
                    case CYVETOCommandTypeEnum.StoredProcedureDelete: return "dsp_" + ObjectName + "_delete";
                    default: return ObjectName;
                }
            }
        }

        /// <summary>Sets a parameter, creating the parameter collection when there is none.</summary>
        public void SetParam(string nazev, object hodnota)
        {
            if (Parameters == null)
                Parameters = new CYVETODataProviderRequestAdditionalParams();
            Parameters[nazev] = hodnota;
        }
    }
}
