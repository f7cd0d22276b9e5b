/*
 * Loads aggregated rows for the cKodyKapitolaRokAgenda query into a list of plain value objects.
 * GetListFromDBStore creates a throwaway instance, copies any additional parameters onto it by
 * enum name, sets the SQL filter, then lets the base class load every row and build the result
 * list. The typed SetAdditionalParam and GetAdditionalParam wrappers only turn the enum into its
 * name before calling the string-keyed versions.
 */
using System.Collections.Generic;
using CYVETO.MileRio;
using static CYVETO.MileRio.SmallBaseObjectUtils;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Agend (speciální objekt vracející agregované dotazy: např. výsledek sumy nějakých položek atd...)
    /// </summary>
    public class cKodyKapitolaRokAgendaP2O : Base4P2O<cKodyKapitolaRokAgendaP2O, SmallBaseObject>
    {
        protected override string ProcedureName { get { return "cKodyKapitolaRokAgenda"; } }

        private DBGuid id;
        private DBInt lastVersion;
        private DBInt rok;
        private DBGuid isp_KodyKa_id;
        private DBBool naroky;
        private DBBool naklady;
        private DBString kod_ka;
        private DBString plny_popis;

        public static List<cKodyKapitolaRokAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            // The instance only carries the parameters and filter for this one load; the returned
            // list holds the loaded rows.
            cKodyKapitolaRokAgendaP2O tv = new cKodyKapitolaRokAgendaP2O();

            // A null dictionary skips parameter setup entirely, and the load runs with the filter
            // alone.
            if (_addParams != null)
            {
                foreach (AdditionalParamsEnum _key in _addParams.Keys)
                    tv.SetAdditionalParam(_key, _addParams[_key]);
            }

            // Set after the parameters, so the filter and parameters are both in place before
            // LoadDataFromDataStore runs.
            tv.Where = _where;
            tv.LoadDataFromDataStore(sId, LoadToListDefinitionEnum.LoadAll);
            return tv.GetList();
        }

        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            // The enum value's name becomes the key, e.g. AdditionalParamsEnum.None is stored
            // under "None".
            string __param = _param.ToString();
            this.SetAdditionalParam(__param, _value);
        }

        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            string __param = _param.ToString();
            return this.GetAdditionalParam(__param);
        }

        public enum AdditionalParamsEnum
        {
            None,
        }

        protected override string GetCompleteSelectString { get { return @""; } }

        /// <summary>
        /// Plain accessors with no read or write access checks; values are stored and returned
        /// unchanged.
        /// </summary>
        public DBGuid Id { get { return id; } set { id = value; } }
        public DBInt LastVersion { get { return lastVersion; } set { lastVersion = value; } }
        public DBInt Rok { get { return rok; } set { rok = value; } }
        public DBGuid Isp_KodyKa_id { get { return isp_KodyKa_id; } set { isp_KodyKa_id = value; } }
        public DBBool Naroky { get { return naroky; } set { naroky = value; } }
        public DBBool Naklady { get { return naklady; } set { naklady = value; } }
        public DBString Kod_ka { get { return kod_ka; } set { kod_ka = value; } }
        public DBString Plny_popis { get { return plny_popis; } set { plny_popis = value; } }
    }
}
