/*
 * Holds six persisted values of a cRDSestavySeznam record and moves them between data rows and
 * access-checked DB properties. The six are cSestavySeznam_id, cRDReportDefinition_id, nazev,
 * kodSestavy, poradi and idParent. Static loaders create a temporary instance carrying sId, turn
 * an optional lambda into SQL where text through the ref overload of GetSQLWhere, and call the
 * inherited generic load, count or single-record methods. The protected overrides copy all six
 * columns from a loaded row into the fields and back into a row for saving, without the property
 * access checks. Each public property throws only on a real change without write access and
 * returns an AccessDeny sentinel on reads without read access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio;
using CYVETODataProviderParameters = CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters;
using CYVETO.MileRio.RDReports;

namespace CYVETO.MileRio.RDReports
{
    /// <summary>
    /// Unlike cRDFilterColumnDefinition it implements no report interfaces, so its values are
    /// exposed only through the DB properties below.
    /// </summary>
    [Serializable]
    public class cRDSestavySeznam : SmallHistoricObject
    {
        /// <summary>
        /// ID plus the six persisted columns; SetPropertiesFromDataRow can select only members
        /// listed here. Poradi is a DBString in this class, not a DBInt as in
        /// cRDFilterColumnDefinition.
        /// </summary>
        public enum Properties
        {
            ID,
            /// <summary>@!objectTyp:DBGuid@</summary>          
            CSestavySeznam_id,
            /// <summary>@!objectTyp:DBGuid@</summary>          
            CRDReportDefinition_id,
            /// <summary>@!objectTyp:DBString@</summary>          
            Nazev,
            /// <summary>@!objectTyp:DBString@</summary>          
            KodSestavy,
            /// <summary>@!objectTyp:DBString@</summary>          
            Poradi,
            /// <summary>@!objectTyp:DBGuid@</summary>          
            IdParent,
        }

        #region + datova vrstva +
        /// <summary>
        /// Fixes the generic argument of the inherited method to Properties, so callers pick
        /// columns by enum member.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }
        #endregion
        #region + Inicializace privatnich promennych +
        /// <summary>@!objectTyp:DBGuid@</summary>
        private DBGuid cSestavySeznam_id;
        /// <summary>@!objectTyp:DBGuid@</summary>
        private DBGuid cRDReportDefinition_id;
        /// <summary>@!objectTyp:DBString@</summary>
        private DBString nazev;
        /// <summary>@!objectTyp:DBString@</summary>
        private DBString kodSestavy;
        /// <summary>@!objectTyp:DBString@</summary>
        private DBString poradi;
        /// <summary>@!objectTyp:DBGuid@</summary>
        private DBGuid idParent;

        #endregion

        /// <summary>
        /// Hidden parameterless constructor; outside code must supply sId, which the public
        /// constructor forwards to the base class.
        /// </summary>
        private cRDSestavySeznam() { }
        /// <summary>
        /// Inicializuje novou instanci tridy
        /// </summary>
        /// <param name="sId">GUID objektu</param>
        public cRDSestavySeznam(DBGuid sId)
            : base(sId)
        { }

        #region + datova vrstva +

        /// <summary>
        /// Object name that GetRecordsCount passes to the row-count query.
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                return "cRDSestavySeznam";
            }
        }

        /// <summary>
        /// Naplneni property tridy z DataRow po nacteni objektu z MDA!NEPOUZIVAT!
        /// </summary>
        /// <param name="dr">datovy radek</param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // ToString before each cast turns a DBNull cell into an empty string first; a row
            // lacking any of these six columns makes the DataRow indexer throw.
            cSestavySeznam_id = (DBGuid)dr["cSestavySeznam_id"].ToString();
            cRDReportDefinition_id = (DBGuid)dr["cRDReportDefinition_id"].ToString();
            nazev = (DBString)dr["nazev"].ToString();
            kodSestavy = (DBString)dr["kodSestavy"].ToString();
            // poradi is read as text and cast to DBString, matching its declared type in this
            // class.
            poradi = (DBString)dr["poradi"].ToString();
            idParent = (DBGuid)dr["idParent"].ToString();
        }

        /// <summary>
        /// Napln datovy radek pro save
        /// </summary>
        /// <param name="dr">reference na datovy radek</param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Reads the fields, not the properties, so access rights do not change what is saved;
            // the column names mirror the load override.
            dr["cSestavySeznam_id"] = cSestavySeznam_id.Value;
            dr["cRDReportDefinition_id"] = cRDReportDefinition_id.Value;
            dr["nazev"] = nazev.Value;
            dr["kodSestavy"] = kodSestavy.Value;
            dr["poradi"] = poradi.Value;
            dr["idParent"] = idParent.Value;
        }
        #endregion

        #region +++ Load funkce ++++++

        /// <summary>
        /// Vraci priznak, zda je objekt modelovany
        /// </summary>        
        public override Boolean JeToModelovanyObjekt
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Vraci priznak, zda jsou pouzity standardne generovane procedury (-LoadToList, -StoreValue,...)
        /// </summary>        
        public override Boolean UseStandard4Procedures
        {
            get
            {
                // Overridden to true here, while cRDFilterColumnDefinition does not override this
                // property.
                return true;
            }
        }

        #region cRDSestavySeznam

        /// <summary>
        /// Loads to list from MDA
        /// </summary>
        /// <returns>LIst of cRDSestavySeznam objects</returns>
        public static List<cRDSestavySeznam> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            // The temporary instance only carries sId into the inherited LoadToList; _where and
            // _addp pass through unchanged.
            return (new cRDSestavySeznam(sId)).LoadToList<cRDSestavySeznam>(_where, _addp);
        }
        /// <summary>
        /// Loads to list from MDA
        /// </summary>
        public static List<cRDSestavySeznam> LoadToList(DBGuid sId, DataTable dataTable)
        {
            // Hands a DataTable the caller already holds to the inherited LoadToList, in place of
            // a where clause and parameters.
            return (new cRDSestavySeznam(sId)).LoadToList<cRDSestavySeznam>(dataTable);
        }
        /// <summary>
        /// Loads to list from MDA
        /// </summary>
        /// <returns>LIst of cRDSestavySeznam objects</returns>
        /// <param name="expression">A function to test each element for a condition.</param>
        public static List<cRDSestavySeznam> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDSestavySeznam, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // GetSQLWhere takes _addp by ref, so it can reassign it while building the where text.
            // The value after the call is what reaches the load, and the count and single-record
            // helpers below follow the same ref pattern.
            var sql_where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp);
            return (new cRDSestavySeznam(sId)).LoadToList<cRDSestavySeznam>(sql_where, _addp);
        }
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDSestavySeznam, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            var sql_where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
            // Counts with the same where text and possibly reassigned parameters, naming the
            // object through SQLObjectName of a temporary instance.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cRDSestavySeznam(sId).SQLObjectName, sId, sql_where, parameters);
        }
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDSestavySeznam, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Any count above zero gives true; zero gives false.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Loads single record from MDA
        /// </summary>
        /// <param name="expression">A function to test each element for a condition.</param>
        /// <returns>null or cRDSestavySeznam</returns>
        public static cRDSestavySeznam GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDSestavySeznam, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            var sql_where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
            // The message text passes through unchanged to the inherited GetSingleOrNull.
            return (new cRDSestavySeznam(sId)).GetSingleOrNull<cRDSestavySeznam>(sql_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        /// <summary>
        /// Loads single record from MDA
        /// </summary>
        /// <param name="expression">A function to test each element for a condition.</param>
        /// <returns>cRDSestavySeznam</returns>
        public static cRDSestavySeznam GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDSestavySeznam, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var sql_where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
            // Both message texts pass through unchanged to the inherited GetSingle.
            return (new cRDSestavySeznam(sId)).GetSingle<cRDSestavySeznam>(sql_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }


        #endregion
        #endregion
        #region +++ Public Properties +++++

        /// <summary>@!objectTyp:DBGuid@</summary>
        public DBGuid CSestavySeznam_id
        {
            set
            {
                // Throws only when write access is missing and the value is neither AccessDeny nor
                // equal to the stored one. With access the value is stored. Without it, an
                // unchanged value or AccessDeny is ignored, so a denied read written straight back
                // does not throw.
                if (!IsAccessWrite("cSestavySeznam_id") && value != DBGuid.AccessDeny && !cSestavySeznam_id.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDSestavySeznam/cSestavySeznam_id)");
                }

                if (IsAccessWrite("cSestavySeznam_id"))
                {
                    cSestavySeznam_id = value;
                }
            }
            get
            {
                // A denied read returns DBGuid.AccessDeny instead of the stored id.
                if (IsAccessRead("cSestavySeznam_id")) return cSestavySeznam_id;
                else return (DBGuid)DBGuid.AccessDeny;
            }
        }
        /// <summary>@!objectTyp:DBGuid@</summary>
        public DBGuid CRDReportDefinition_id
        {
            set
            {
                // Same write rule; the exception text names class and column in parentheses.
                if (!IsAccessWrite("cRDReportDefinition_id") && value != DBGuid.AccessDeny && !cRDReportDefinition_id.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDSestavySeznam/cRDReportDefinition_id)");
                }

                if (IsAccessWrite("cRDReportDefinition_id"))
                {
                    cRDReportDefinition_id = value;
                }
            }
            get
            {
                if (IsAccessRead("cRDReportDefinition_id")) return cRDReportDefinition_id;
                else return (DBGuid)DBGuid.AccessDeny;
            }
        }
        /// <summary>@!objectTyp:DBString@</summary>
        public DBString Nazev
        {
            set
            {
                // Same write rule for nazev; with write access any DBString, including an empty
                // one, is stored as given.
                if (!IsAccessWrite("nazev") && value != DBString.AccessDeny && !nazev.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDSestavySeznam/nazev)");
                }

                if (IsAccessWrite("nazev"))
                {
                    nazev = value;
                }
            }
            get
            {
                if (IsAccessRead("nazev")) return nazev;
                else return (DBString)DBString.AccessDeny;
            }
        }
        /// <summary>@!objectTyp:DBString@</summary>
        public DBString KodSestavy
        {
            set
            {
                // Same write rule for kodSestavy, compared against the stored DBString.
                if (!IsAccessWrite("kodSestavy") && value != DBString.AccessDeny && !kodSestavy.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDSestavySeznam/kodSestavy)");
                }

                if (IsAccessWrite("kodSestavy"))
                {
                    kodSestavy = value;
                }
            }
            get
            {
                if (IsAccessRead("kodSestavy")) return kodSestavy;
                else return (DBString)DBString.AccessDeny;
            }
        }
        /// <summary>@!objectTyp:DBString@</summary>
        public DBString Poradi
        {
            set
            {
                // poradi is compared and stored as a DBString here, under the same write rule.
                if (!IsAccessWrite("poradi") && value != DBString.AccessDeny && !poradi.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDSestavySeznam/poradi)");
                }

                if (IsAccessWrite("poradi"))
                {
                    poradi = value;
                }
            }
            get
            {
                if (IsAccessRead("poradi")) return poradi;
                else return (DBString)DBString.AccessDeny;
            }
        }
        /// <summary>@!objectTyp:DBGuid@</summary>
        public DBGuid IdParent
        {
            set
            {
                // idParent follows the same write rule; with write access any DBGuid is stored as
                // given.
                if (!IsAccessWrite("idParent") && value != DBGuid.AccessDeny && !idParent.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDSestavySeznam/idParent)");
                }

                if (IsAccessWrite("idParent"))
                {
                    idParent = value;
                }
            }
            get
            {
                // A denied read of idParent gives DBGuid.AccessDeny, not the stored parent id.
                if (IsAccessRead("idParent")) return idParent;
                else return (DBGuid)DBGuid.AccessDeny;
            }
        }

        #endregion
    }
}
