/*
 * Holds one document-management file record as seven persisted fields that round-trip through a
 * DataRow under same-named columns, plus several in-memory properties that no fill or save method
 * of this class touches. Static helpers create a throwaway instance carrying the session id, turn
 * an optional lambda into a parameterized WHERE text, and pass it to the shared data-store calls
 * under the object name "cDMSSoubor". Every persisted property checks per-field read and write
 * rights by the lower-case column name, and returns or accepts an AccessDeny sentinel. ServerSave
 * records whether the object was new before the base save runs, so callers can read that
 * afterwards.
 */
namespace CYVETO.DMS
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq.Expressions;
    using CYVETO.MileRio;
    using CYVETO.MileRio.Exceptions;
    using static CYVETO.MileRio.PrevodniTabulka;
    using CYVETODataProviderParameters = CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters;
    using CYVETO.Sys.SQLUtils;

    /// <summary>
    /// Serializable record for one DMS file; the seven protected fields below are the only values
    /// copied to and from the DataRow.
    /// </summary>
    [Serializable]
    public class cDMSSoubor : SmallHistoricObject
    {
        /// <summary>
        /// Each field is named exactly like its DataRow column and like the string passed to the
        /// access checks in the matching property.
        /// </summary>
        protected DBString jmeno;
        protected DBString odkazDoUloziste;
        protected DBString typProExterniDMS;
        protected DBString stav;
        /// <summary>
        /// Starts as false, so a freshly created object has this flag set to false rather than
        /// unset until a row is loaded or a value is assigned.
        /// </summary>
        protected DBBool zakazVicenasobnychVerzi = false;
        protected DBGuid cDMSUloziste_id;
        protected DBGuid cDMSVerzeSouboru_id_Aktualni;

        /// <summary>
        /// Parameterless constructor that does not pass a session id to the base class; public code
        /// uses the sId overload.
        /// </summary>
        cDMSSoubor()
        {
        }
        /// <summary>
        /// Passes the session id to the base so later loads, saves and access checks run under that
        /// session.
        /// </summary>
        public cDMSSoubor(DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// Table or view name that the static column, value and count helpers pass to
        /// CYVETODataCommunication.
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                return "cDMSSoubor";
            }
        }

        /// <summary>
        /// Each member's name is passed through column.ToString() as the column to read in
        /// LoadToListColumn, LoadValue and LoadValueOrDefault, so renaming a member changes which
        /// column is queried.
        /// </summary>
        public enum Properties
        {
            ID,
            Jmeno,
            OdkazDoUloziste,
            TypProExterniDMS,
            Stav,
            ZakazVicenasobnychVerzi,
            CDMSUloziste_id,
            CDMSVerzeSouboru_id_Aktualni
        }

        /// <summary>
        /// Typed wrapper that limits the inherited generic loader to this class's own Properties
        /// enum.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params cDMSSoubor.Properties[] propertiesToSet)
        {
            this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Each column is read with ToString(), so a DBNull value arrives as an empty string, and
        /// then converted into the DB wrapper type of its field.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            jmeno = dr["jmeno"].ToString();
            odkazDoUloziste = dr["odkazDoUloziste"].ToString();
            typProExterniDMS = dr["typProExterniDMS"].ToString();
            stav = dr["stav"].ToString();
            zakazVicenasobnychVerzi = dr["zakazVicenasobnychVerzi"].ToString();
            cDMSUloziste_id = dr["cDMSUloziste_id"].ToString();
            cDMSVerzeSouboru_id_Aktualni = dr["cDMSVerzeSouboru_id_Aktualni"].ToString();
        }

        /// <summary>
        /// Writes the raw Value of each wrapper into the same column names that the load method
        /// reads, keeping load and save symmetric; a new column needs a line in both methods.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["jmeno"] = jmeno.Value;
            dr["odkazDoUloziste"] = odkazDoUloziste.Value;
            dr["typProExterniDMS"] = typProExterniDMS.Value;
            dr["stav"] = stav.Value;
            dr["zakazVicenasobnychVerzi"] = zakazVicenasobnychVerzi.Value;
            dr["cDMSUloziste_id"] = cDMSUloziste_id.Value;
            dr["cDMSVerzeSouboru_id_Aktualni"] = cDMSVerzeSouboru_id_Aktualni.Value;
        }

        /// <summary>
        /// Base-class flag override; this type always reports true.
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Base-class flag override; this type always reports true.
        /// </summary>
        public override bool UseStandard4Procedures
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The new instance only carries sId into the generic instance loader; _where is raw
        /// parameterized SQL whose parameters come in _addp, and top limits the row count when
        /// given.
        /// </summary>
        public static List<cDMSSoubor> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null, int? top = null)
        {
            return new cDMSSoubor(sId).LoadToList<cDMSSoubor>(_where, _addp, top);
        }

        /// <summary>
        /// Builds the objects from an already-filled DataTable instead of querying.
        /// </summary>
        public static List<cDMSSoubor> LoadToList(DBGuid sId, DataTable dataTable)
        {
            return new cDMSSoubor(sId).LoadToList<cDMSSoubor>(dataTable);
        }

        /// <summary>
        /// GetSQLWhere translates the lambda into WHERE text and may add parameters to _addp
        /// through ref, so the same parameter object must reach the loader.
        /// </summary>
        public static List<cDMSSoubor> LoadToList(DBGuid sId, Expression<Func<cDMSSoubor, bool>> expression, CYVETODataProviderParameters _addp = null, int? top = default(int?))
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp);
            return new cDMSSoubor(sId).LoadToList<cDMSSoubor>(_where, _addp, top);
        }

        /// <summary>
        /// Returns only one column's values as a List&lt;T&gt; rather than whole objects; the
        /// column name is the enum member's name.
        /// </summary>
        public static List<T> LoadToListColumn<T>(DBGuid sId, cDMSSoubor.Properties column, string _where = null, CYVETODataProviderParameters _addp = null, int? top = default(int?))
        {
            return CYVETODataCommunication.GetListFromDataStore<T>(
                new cDMSSoubor(sId).SQLObjectName,
                sId,
                column.ToString(),
                _where,
                _addp,
                false,
                top);
        }

        /// <summary>
        /// Same as the string overload, but with the WHERE text and parameters derived from the
        /// lambda first.
        /// </summary>
        public static List<T> LoadToListColumn<T>(DBGuid sId, cDMSSoubor.Properties column, Expression<Func<cDMSSoubor, bool>> expression, CYVETODataProviderParameters _addp = null, int? top = default(int?))
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, false);
            return CYVETODataCommunication.GetListFromDataStore<T>(
                new cDMSSoubor(sId).SQLObjectName,
                sId,
                column.ToString(),
                _where,
                _addp,
                false,
                top);
        }

        /// <summary>
        /// Loaduje jednu konkrétní hodnotu daného sloupce, která musí být jednoznačná vzhledem k zadané expression.
        /// </summary>
        /// <returns>Vrací data daného sloupce.</returns>
        /// <param name="sId">Klíč typu DBGuid identifikující uživatele Db.</param>
        public static T LoadValue<T>(DBGuid sId, cDMSSoubor.Properties column, Expression<Func<cDMSSoubor, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // The lambda is translated before the call, and the parameters it adds travel on in
            // _addp.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, false);
            return CYVETODataCommunication.GetValueFromDataStore<T>(new cDMSSoubor(sId).SQLObjectName, sId, column.ToString(), _where, _addp, false, null);
        }

        /// <summary>
        /// Loaduje jednu konkrétní hodnotu daného sloupce, která musí být jednoznačná vzhledem k zadanému where.
        /// </summary>
        /// <returns>Vrací data daného sloupce.</returns>
        /// <param name="sId">Klíč typu DBGuid identifikující uživatele Db.</param>
        /// <param name="_where">Parametrizovaný příkaz WHERE (například: O = @C AND P = @P).</param>
        public static T LoadValue<T>(DBGuid sId, cDMSSoubor.Properties column, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            // Passes null as the row limit, like the other single-value readers.
            return CYVETODataCommunication.GetValueFromDataStore<T>(
                new cDMSSoubor(sId).SQLObjectName,
                sId,
                column.ToString(),
                _where,
                _addp,
                false,
                null);
        }

        /// <summary>
        /// Loaduje jednu konkrétní hodnotu daného sloupce.
        /// </summary>
        /// <returns>Vrací data daného sloupce, neexistuje-li, vrací default.</returns>
        /// <param name="sId">Klíč typu DBGuid identifikující uživatele Db.</param>
        public static T LoadValueOrDefault<T>(DBGuid sId, cDMSSoubor.Properties column, Expression<Func<cDMSSoubor, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // Unlike LoadValue, this calls GetValueOrDefaultFromDataStore, which according to the
            // summary returns default(T) when no value exists.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, false);
            return CYVETODataCommunication.GetValueOrDefaultFromDataStore<T>(new cDMSSoubor(sId).SQLObjectName, sId, column.ToString(), _where, _addp);
        }


        /// <summary>
        /// Loaduje jednu konkrétní hodnotu daného sloupce.
        /// </summary>
        /// <returns>Vrací data daného sloupce, neexistuje-li, vrací default.</returns>
        /// <param name="sId">Klíč typu DBGuid identifikující uživatele Db.</param>
        /// <param name="_where">Parametrizovaný příkaz WHERE (například: O = @C AND P = @P).</param>
        public static T LoadValueOrDefault<T>(DBGuid sId, cDMSSoubor.Properties column, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            // String WHERE variant of the default-returning reader; the caller supplies any @
            // parameters in _addp.
            return CYVETODataCommunication.GetValueOrDefaultFromDataStore<T>(new cDMSSoubor(sId).SQLObjectName, sId, column.ToString(), _where, _addp);
        }

        /// <summary>
        /// Vrací počet výsledků daného where dotazu.
        /// </summary>
        /// <param name="sId">Klíč typu DBGuid identifikující uživatele Db.</param>
        /// <returns>Vrací int</returns>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cDMSSoubor, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Runs a count query on the data store rather than loading rows.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cDMSSoubor(sId).SQLObjectName, sId, _where, parameters);
        }

        /// <summary>
        /// True for any count above zero; for example, counts of 1 or 5 both give true, and 0 gives
        /// false.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cDMSSoubor, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// The optional text is passed to the base method for the case where more than one record
        /// matches.
        /// </summary>
        public static cDMSSoubor GetSingleOrNull(DBGuid sId, Expression<Func<cDMSSoubor, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
            return new cDMSSoubor(sId).GetSingleOrNull<cDMSSoubor>(_where, parameters, 
			textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Passes two optional messages, one for several matches and one for none, to the base
        /// GetSingle.
        /// </summary>
        public static cDMSSoubor GetSingle(DBGuid sId, Expression<Func<cDMSSoubor, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
            return new cDMSSoubor(sId).GetSingle<cDMSSoubor>(
			   _where, 
               parameters, 
			   textProViceZaznamuOnlyMessageBoxException, 
               textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// All seven persisted properties share this pattern, keyed by the lower-case column name.
        /// </summary>
        public DBString Jmeno
        { 
            set
            {
                // Throws only when write access is missing, the value is not the AccessDeny
                // sentinel and it differs from the stored value; for example, writing back the
                // AccessDeny that the getter returned, or the unchanged value, is silently
                // ignored.
                if (!IsAccessWrite("jmeno") && (value != DBString.AccessDeny) && !jmeno.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSSoubor/jmeno)");
                }
                // Without write access nothing is stored, even in the cases the check above lets
                // through.
                if (IsAccessWrite("jmeno"))
                {
                    jmeno = value;
                }
            }
            get
            {
                // Without read access the AccessDeny sentinel is returned in place of the stored
                // value.
                if (IsAccessRead("jmeno")) return jmeno;
                else return DBString.AccessDeny;
            }
        }

        public DBString OdkazDoUloziste
        { 
            set
            {
                if (!IsAccessWrite("odkazDoUloziste") && (value != DBString.AccessDeny) && !odkazDoUloziste.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSSoubor/odkazDoUloziste)");
                }
                if (IsAccessWrite("odkazDoUloziste"))
                {
                    odkazDoUloziste = value;
                }
            }
            get
            {
                if (IsAccessRead("odkazDoUloziste")) return odkazDoUloziste;
                else return DBString.AccessDeny;
            }
        }

        public DBString TypProExterniDMS
        { 
            set
            {
                if (!IsAccessWrite("typProExterniDMS") && (value != DBString.AccessDeny) && !typProExterniDMS.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSSoubor/typProExterniDMS)");
                }
                if (IsAccessWrite("typProExterniDMS"))
                {
                    typProExterniDMS = value;
                }
            }
            get
            {
                if (IsAccessRead("typProExterniDMS")) return typProExterniDMS;
                else return DBString.AccessDeny;
            }
        }

        public DBString Stav
        { 
            set
            {
                if (!IsAccessWrite("stav") && (value != DBString.AccessDeny) && !stav.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSSoubor/stav)");
                }
                if (IsAccessWrite("stav"))
                {
                    stav = value;
                }
            }
            get
            {
                if (IsAccessRead("stav")) return stav;
                else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Same guard as the string properties, but compared against DBBool.AccessDeny.
        /// </summary>
        public DBBool ZakazVicenasobnychVerzi
        { 
            set
            {
                if (!IsAccessWrite("zakazVicenasobnychVerzi") && (value != DBBool.AccessDeny) && !zakazVicenasobnychVerzi.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSSoubor/zakazVicenasobnychVerzi)");
                }
                if (IsAccessWrite("zakazVicenasobnychVerzi"))
                {
                    zakazVicenasobnychVerzi = value;
                }
            }
            get
            {
                if (IsAccessRead("zakazVicenasobnychVerzi")) return zakazVicenasobnychVerzi;
                else return DBBool.AccessDeny;
            }
        }

        /// <summary>
        /// Same guard pattern with DBGuid.AccessDeny as the sentinel.
        /// </summary>
        public DBGuid CDMSUloziste_id
        { 
            set
            {
                if (!IsAccessWrite("cDMSUloziste_id") && (value != DBGuid.AccessDeny) && !cDMSUloziste_id.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSSoubor/cDMSUloziste_id)");
                }
                if (IsAccessWrite("cDMSUloziste_id"))
                {
                    cDMSUloziste_id = value;
                }
            }
            get
            {
                if (IsAccessRead("cDMSUloziste_id")) return cDMSUloziste_id;
                else return DBGuid.AccessDeny;
            }
        }

        /// <summary>
        /// Same guard pattern, applied to the guid stored in cDMSVerzeSouboru_id_Aktualni.
        /// </summary>
        public DBGuid CDMSVerzeSouboru_id_Aktualni
        { 
            set
            {
                if (!IsAccessWrite("cDMSVerzeSouboru_id_Aktualni") && (value != DBGuid.AccessDeny) && !cDMSVerzeSouboru_id_Aktualni.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSSoubor/cDMSVerzeSouboru_id_Aktualni)");
                }
                if (IsAccessWrite("cDMSVerzeSouboru_id_Aktualni"))
                {
                    cDMSVerzeSouboru_id_Aktualni = value;
                }
            }
            get
            {
                if (IsAccessRead("cDMSVerzeSouboru_id_Aktualni")) return cDMSVerzeSouboru_id_Aktualni;
                else return DBGuid.AccessDeny;
            }
        }

        /// <summary>
        /// Not persisted; filled by ServerSave from JeToNovyObjekt.
        /// </summary>
        bool bylToNovyObjekt = false;
        /// <summary>
        /// ReadOnly from System.ComponentModel only affects designers and property grids; the
        /// public setter still works at runtime.
        /// </summary>
        [ReadOnly(true)]
        public bool BylToNovyObjekt
        {
            get
            {
                return this.bylToNovyObjekt;
            }
            set
            {
                this.bylToNovyObjekt = value;
            }
        }

        /// <summary>
        /// Not persisted; plain in-memory value with no access check.
        /// </summary>
        string datovyFormat_id;
        [ReadOnly(true)]
        public string cDMSDatovyFormat_id
        {
            get
            {
                return this.datovyFormat_id;
            }
            set
            {
                this.datovyFormat_id = value;
            }
        }

        /// <summary>
        /// Not filled automatically; LoadVerzeSouboru returns a list but does not store it here.
        /// </summary>
        List<cDMSVerzeSouboru> dmsVerzeSouboru;
        [ReadOnly(true)]
        public List<cDMSVerzeSouboru> DMSVerzeSouboru
        {
            get
            {
                return this.dmsVerzeSouboru;
            }
            set
            {
                this.dmsVerzeSouboru = value;
            }
        }

        /// <summary>
        /// In-memory list that no method of this class reads or fills.
        /// </summary>
        List<SmallBaseObject> listBOSaveInTransactionCheckinFile;
        [ReadOnly(true)]
        public List<SmallBaseObject> ListBOSaveInTransactionCheckinFile
        {
            get
            {
                return this.listBOSaveInTransactionCheckinFile;
            }
            set
            {
                this.listBOSaveInTransactionCheckinFile = value;
            }
        }

        /// <summary>
        /// In-memory reference with no access check and no persistence in this class.
        /// </summary>
        cDMSSouborAplikacniEntita dmsSouborAplikacniEntita;
        [ReadOnly(true)]
        public cDMSSouborAplikacniEntita DMSSouborAplikacniEntita
        {
            get
            {
                return this.dmsSouborAplikacniEntita;
            }
            set
            {
                this.dmsSouborAplikacniEntita = value;
            }
        }



        /// <summary>
        /// Loaduje verze souboru pro aktuální cDMSSoubor.
        /// </summary>
        public List<cDMSVerzeSouboru> LoadVerzeSouboru()
        {
            // Filters versions by comparing the string form of their CDMSSoubor_id with this
            // object's ID, using this object's session.
            return cDMSVerzeSouboru.LoadToList(this.SessionId, x => x.CDMSSoubor_id.ToString() == this.ID);
        }




        public void SaveToSQL()
        {
            // Delegates the save to cDMSSouborSingle_Proxy, passing this instance.
            cDMSSouborSingle_Proxy.SaveToSQL(this);
        }

        public bool IsOdpojeny()
        {
            // Reads Stav through its access-checked getter and compares its string form with the
            // Skryto constant from PrevodniTabulka.
            return (MileRio.PrevodniTabulka.cDMSSoubor.Stav.Skryto == this.Stav.ToString());
        }

        public override void ServerSave()
        {
            // Captured before base.ServerSave runs, so BylToNovyObjekt still shows the pre-save
            // state whatever the base save does to JeToNovyObjekt.
            this.BylToNovyObjekt = this.JeToNovyObjekt;
            base.ServerSave();
        }
    }
}
