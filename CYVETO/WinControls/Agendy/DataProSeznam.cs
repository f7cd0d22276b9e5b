using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using CYVETO.MileRio;
using CYVETO.Prizpusobeni;

using System.Linq;
using CYVETO.AvisME.Servis;
using CYVETO.MileRio.CYVETODataProviders;

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Datova zdroj pro sprohy.
    /// </summary>
    public class DataProSeznam : IDataSource, ICustomCYVETODataProviderSingl
    {
        #region Fields

        protected string sqlObjectName;
        protected string where;
        protected DBGuid sessionId;
        protected string id;
        private AfterLoadDelegate alg;
        private bool cacheDataTableSchema = true;

        protected Hashtable additionalParms = new Hashtable();

        #endregion

        #region Constructors

        public DataProSeznam() { }

        public DataProSeznam(string jmenoProcedury, DBGuid sId)
        {
            sqlObjectName = jmenoProcedury;
            sessionId = sId;
        }

        #endregion

        #region Methods

        public DataProSeznam Clone()
        {
            // Copies the filter, a shallow copy of the extra parameters and the connection flag.
            // ID, CacheDataTableSchema and AfterLoadTable handlers are not carried over. Requires
            // AdditionalParms to be non-null.
            return new DataProSeznam(sqlObjectName, sessionId) { Where = where, AdditionalParms = (Hashtable)additionalParms.Clone(), PermanentConnection = permanentConnection };
        }

        /// <summary>
        /// Odstrani parmetr z hashTablu
        /// </summary>
        /// <param name="key"></param>
        public void RemoveKeyFromHashTable(string key)
        {
            Hashtable parametry = additionalParms;
            // A null table or a missing key leaves the parameters unchanged.
            if (parametry == null) return;
            if (!parametry.Contains(key)) return;
            parametry.Remove(key);
            additionalParms = parametry;
        }

        public void PridejAdditionalParms(string klic, object val)
        {
            // A null or empty key is ignored, and an existing key has its value replaced.
            if (klic != null && klic != "")
            {
                if (additionalParms == null)
                    additionalParms = new Hashtable();

                if (additionalParms.ContainsKey(klic))
                    additionalParms[klic] = val;
                else
                    additionalParms.Add(klic, val);
            }
        }

        #endregion

        #region Properties

        public virtual string SQLObjectName
        {
            get { return sqlObjectName; }
            set { sqlObjectName = value; }
        }

        public virtual string Where
        {
            get { return where; }
            set { where = value; }
        }

        public Hashtable AdditionalParms
        {
            get { return additionalParms; }
            set { additionalParms = value; }
        }

        public DBGuid SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }

        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Pokud je hodnota true, tak se ulozi schema tabulky a pokud je volano znova LoadTable, 
        /// tak se nenacita schema ale pouze radky 
        /// </summary>
        public bool CacheDataTableSchema
        {
            get { return cacheDataTableSchema; }
            set { cacheDataTableSchema = value; }
        }

        #endregion

        #region IDataSource Members

        /// <summary>
        /// Metoda vrati DataTable z datoveho uloziste na zaklade atributu sqlObjektName a where.
        /// </summary>
        /// <returns>Tabulka dat.</returns>
        public virtual DataTable LoadTable()
        {
            DataTable dr = LoadTable(null);
            return dr;
        }

        /// <summary>
        /// Metoda vrati DataTable z datoveho uloziste na zaklade atributu sqlObjektName, where a predaneho guid.
        /// </summary>
        /// <param name="guid">Guid.</param>
        /// <returns>Tabulka dat.</returns>
        public virtual DataTable LoadTable(string guid)
        {

            //Optimalizace - logování - Při loadování datove tabulky se loguje načítání dat

            string info = "";
            // 1=2 is the always-false SQL condition, and such loads are tagged in the log.
            if (!String.IsNullOrEmpty(where) && where.IndexOf("1=2") != -1)
                info += " (1=2)";

            // Tagged only on an exact match of the "select" parameter text.
            if (additionalParms != null && additionalParms.ContainsKey("select") && additionalParms["select"].ToString() == "select count(*) as pocet")
                info += " (count)";

            // The log label describes only the argument as passed, before ID or the "id" parameter
            // fill it in.
            if (String.IsNullOrEmpty(guid))
                info += " (bez id)";
            else
                info += " (zadané id)";

            Guid log = Sys.CYVETOOptimalizationLog.BeginAction(this, "LoadTable", String.Format("Přenačítání datového zdroje. ({0}){1}", sqlObjectName, info), Sys.CYVETOOptimalizationLog.ActionTypeEnum.Loading);

            // ID fills in only when no argument was given at all. An empty string argument is kept
            // here and can still be replaced by the "id" parameter below. The order is the
            // argument, then ID, then AdditionalParms["id"].
            if (this.id != null && guid == null)
                guid = this.id;

            if (additionalParms != null && additionalParms.ContainsKey("id") && additionalParms["id"] != null && string.IsNullOrEmpty(guid))
            {
                if (!string.IsNullOrEmpty(additionalParms["id"].ToString()))
                    guid = additionalParms["id"].ToString();
            }

            DataTable tab = CYVETODataCommunication.GetDataTableFromDataStore(
                sqlObjectName,
                sessionId,
                guid,
                where,
                CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(additionalParms)
                );

            // Handlers get the table by ref and may replace it, so the row count logged below and
            // the returned table are those left by the handlers.
            vyvolejAfterLoadTableEvent(ref tab);

            //Optimalizace - logování - aktualizace pocet záznamů
            int radku = -1;
            // A null table is logged as -1 rows.
            if (tab != null)
                radku = tab.Rows.Count;
            Sys.CYVETOOptimalizationLog.EndAction(log, radku, false);
            return tab;
        }

        protected void vyvolejAfterLoadTableEvent(ref DataTable data)
        {
            if (alg != null)
                alg(ref data);
        }

        /// <summary>
        /// Zjisti nebo nastavi, zda ma zustavat otevrene spojeni k DB.
        /// Tato hodnota se pri init spojeni propisuje do parmetru CYVETODataProvideru.
        /// </summary>
        protected bool permanentConnection = true;
        public virtual bool PermanentConnection
        {
            get { return permanentConnection; }
            set { permanentConnection = value; }
        }

        public delegate void AfterLoadDelegate(ref DataTable tabulka);

        /// <summary>
        /// Zaregistruj se k eventu AfterLoadTable. Ten je volan po nacteni tabulky.
        /// </summary>	
        public event AfterLoadDelegate AfterLoadTable
        {
            add { alg += value; }
            remove { alg -= value; }
        }

        private CYVETO.MileRio.CYVETODataProviders.CYVETODataProviderSingl customCYVETODataProviderSingl = null;

        public virtual Type CustomCYVETODataProviderSinglType
        {
            get { return null; }
        }

        public virtual CYVETO.MileRio.CYVETODataProviders.CYVETODataProviderSingl CustomCYVETODataProviderSingl
        {
            get
            {
                // Created once, on first access, when a derived class returns a type. That type
                // needs a public parameterless constructor and must derive from
                // CYVETODataProviderSingl. The base returns no type, so this stays null.
                if (customCYVETODataProviderSingl == null && this.CustomCYVETODataProviderSinglType != null)
                    customCYVETODataProviderSingl = (CYVETODataProviderSingl)Activator.CreateInstance(this.CustomCYVETODataProviderSinglType);
                return customCYVETODataProviderSingl;
            }
        }

        #endregion //IDataSource Members
    }
}
