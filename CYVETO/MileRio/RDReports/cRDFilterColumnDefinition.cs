/*
 * Holds one filter column of a report definition and moves it between data rows and typed DB
 * properties. It also presents the same data as the plain string, bool and int members of
 * IFilterColumn and IColumnBase. The static loaders create a temporary instance carrying sId,
 * optionally turn a lambda into SQL where text, and call the inherited generic load, count or
 * single-record methods. The protected overrides copy nine columns between a row and the backing
 * fields. Every public DB property runs the inherited IsAccessRead and IsAccessWrite checks.
 * IsFilter and FilterOrder live only in plain fields that the row mapping never touches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters;

using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETODataProviderParameters = CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters;
using CYVETO.MileRio.RDReports;

namespace CYVETO.MileRio.RDReports
{
    /// <summary>
    /// třída pro informace o definici filtru pro konkrétní sestavu
    /// </summary>
    //@!! je serialzivatelna pro report designer!@
    [Serializable]
    public class cRDFilterColumnDefinition : SmallHistoricObject, IFilterColumn, IColumnBase, IReportBusinessItem<IFilterColumn>
    {
        /// <summary>
        /// ID plus the nine persisted columns; SetPropertiesFromDataRow can only select values
        /// named here, so a column missing from this enum cannot be picked through that method.
        /// </summary>
        public enum Properties
        {
            ID,
            /// <summary>@!objectTyp:DBGuid@</summary>          
            CRDReportDefinition_id,
            /// <summary>@!objectTyp:DBString@</summary>          
            JmenoVDatabazi,
            /// <summary>@!objectTyp:DBString@</summary>          
            UzivatelskeJmeno,
            /// <summary>@!objectTyp:DBString@</summary>          
            AssemblyName,
            /// <summary>@!objectTyp:DBString@</summary>          
            ClassName,
            /// <summary>@!objectTyp:DBInt@</summary>          
            Poradi,
            /// <summary>@!objectTyp:DBBool@</summary>          
            Povinne,
            /// <summary>@!objectTyp:DBString@</summary>          
            DatovyTyp,
            /// <summary>@!objectTyp:DBString@</summary>          
            Parameters,
        }

        /// <summary>
        /// Fixes the generic argument of the inherited method to Properties, so callers choose
        /// columns by enum member.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        #region ColumnBase
        /// <summary>
        /// The getter reads the jmenoVDatabazi field directly, so it skips the read-access check
        /// that JmenoVDatabazi applies. The setter goes through the JmenoVDatabazi property and so
        /// keeps its write-access rule.
        /// </summary>
        public string SqlName
        {
            get
            {
                return jmenoVDatabazi.ToString();
            }
            set
            {
                JmenoVDatabazi = (DBString)value;
            }
        }

        /// <summary>
        /// Held only in the isFilter field: it has no Properties member and no row column, so the
        /// load and save overrides never touch it and a new instance starts as false.
        /// </summary>
        public bool IsFilter
        {
            get
            {
                return isFilter;
            }
            set
            {
                isFilter = value;
            }
        }
        /// <summary>
        /// Both directions go through the Povinne property and its povinne access checks; because
        /// the field starts as DBBool false, a fresh instance reports not required until a row is
        /// loaded or the value is set.
        /// </summary>
        public bool IsFilterUseRequired
        {
            get
            {
                return Povinne.ToBoolean();
            }
            set
            {
                Povinne = (DBBool)value;
            }
        }

        /// <summary>
        /// Caption is the UzivatelskeJmeno text, read and written through that property, so its
        /// access rules apply here too.
        /// </summary>
        public string Caption
        {
            get
            {
                return UzivatelskeJmeno.ToString();
            }
            set
            {
                UzivatelskeJmeno = (DBString)value;
            }
        }

        /// <summary>
        /// Separate from the persisted Poradi value: filterOrder is a plain int field, so changing
        /// one leaves the other unchanged, and an instance built from a loaded row starts with 0.
        /// </summary>
        public int FilterOrder
        {
            get
            {
                return filterOrder;
            }
            set
            {
                filterOrder = value;
            }
        }
        #endregion
        #region IFilterColumn
        /// <summary>
        /// Implemented explicitly because the class already has a public DBString AssemblyName;
        /// this view converts with ToString on read and a DBString cast on write, so IFilterColumn
        /// users see plain strings.
        /// </summary>
        string IFilterColumn.AssemblyName
        {
            get
            {
                return AssemblyName.ToString();
            }
            set
            {
                AssemblyName = (DBString)value;
            }
        }
        /// <summary>
        /// Same explicit string view as AssemblyName, over the DBString ClassName property and its
        /// access checks.
        /// </summary>
        string IFilterColumn.ClassName
        {
            get
            {
                return ClassName.ToString();
            }
            set
            {
                ClassName = (DBString)value;
            }
        }
        #endregion
        #region IColumnBase
        /// <summary>
        /// Stored as text in DatovyTyp. The getter looks that text up in
        /// cRDReportDefinition.StringToDataType, and the setter stores the text from
        /// DataTypeToString. A value set here reads back as the same enum only if both maps pair it
        /// with the same text.
        /// </summary>
        DataTypeEnum IColumnBase.DataType
        {
            get
            {
                return cRDReportDefinition.StringToDataType[this.DatovyTyp.ToString()];
            }
            set
            {
                this.DatovyTyp = (DBString)cRDReportDefinition.DataTypeToString[value];
            }
        }
        #endregion

        #region IReportBusinessItem<IFilterColumn> Members

        /// <summary>
        /// Passes the source item first and this instance second to PropertiesCopier.Copy, typed as
        /// IFilterColumn, so that helper alone decides which interface members are copied.
        /// </summary>
        public void CopyFrom(IFilterColumn item)
        {
            PropertiesCopier.Copy<IFilterColumn>(item, this);
        }

        #endregion
        #region + Inicializace privatnich promennych +
        /// <summary>@!objectTyp:DBGuid@</summary>
        private DBGuid cRDReportDefinition_id;
        /// <summary>@!objectTyp:DBString@</summary>
        private DBString jmenoVDatabazi;
        /// <summary>@!objectTyp:DBString@</summary>
        private DBString uzivatelskeJmeno;
        /// <summary>@!objectTyp:DBString@</summary>
        private DBString assemblyName;
        /// <summary>@!objectTyp:DBString@</summary>
        private DBString className;
        /// <summary>@!objectTyp:DBInt@</summary>
        private DBInt poradi;
        /// <summary>@!objectTyp:DBBool@</summary>
        private DBBool povinne = (DBBool)false;
        /// <summary>@!objectTyp:DBString@</summary>
        private DBString datovyTyp;
        /// <summary>@!objectTyp:DBString@</summary>
        private DBString parameters;
        /// <summary>
        /// isFilter and filterOrder back IsFilter and FilterOrder only; neither has a Properties
        /// member or a row column, so neither is loaded or saved.
        /// </summary>
        private bool isFilter;
        private int filterOrder;

        #endregion

        /// <summary>
        /// Hidden parameterless constructor; outside code must use the sId constructor, which
        /// forwards the id to the base class.
        /// </summary>
        private cRDFilterColumnDefinition() { }
        /// <summary>
        /// Inicializuje novou instanci tridy
        /// </summary>
        /// <param name="sId">GUID objektu</param>
        public cRDFilterColumnDefinition(DBGuid sId)
            : base(sId)
        { }

        #region + datova vrstva +

        /// <summary>
        /// Object name that GetRecordsCount passes to the row-count query for this class.
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                return "cRDFilterColumnDefinition";
            }
        }

        /// <summary>
        /// Naplneni property tridy z DataRow po nacteni objektu z MDA!NEPOUZIVAT!
        /// </summary>
        /// <param name="dr">datovy radek</param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each cell is turned into text with ToString before the cast, so a DBNull cell
            // arrives as an empty string; a row lacking any of these nine columns makes the
            // DataRow indexer throw.
            cRDReportDefinition_id = (DBGuid)dr["cRDReportDefinition_id"].ToString();
            jmenoVDatabazi = (DBString)dr["jmenoVDatabazi"].ToString();
            uzivatelskeJmeno = (DBString)dr["uzivatelskeJmeno"].ToString();
            assemblyName = (DBString)dr["assemblyName"].ToString();
            className = (DBString)dr["className"].ToString();
            poradi = (DBInt)dr["poradi"].ToString();
            // povinne is also parsed from its text form, replacing the false default set where the
            // field is declared.
            povinne = (DBBool)dr["povinne"].ToString();
            datovyTyp = (DBString)dr["datovyTyp"].ToString();
            parameters = (DBString)dr["parameters"].ToString();
        }

        /// <summary>
        /// Napln datovy radek pro save
        /// </summary>
        /// <param name="dr">reference na datovy radek</param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Reads the fields rather than the access-checked properties, so read rights do not
            // change what is saved; the column names mirror the load override, and isFilter and
            // filterOrder are not written.
            dr["cRDReportDefinition_id"] = cRDReportDefinition_id.Value;
            dr["jmenoVDatabazi"] = jmenoVDatabazi.Value;
            dr["uzivatelskeJmeno"] = uzivatelskeJmeno.Value;
            dr["assemblyName"] = assemblyName.Value;
            dr["className"] = className.Value;
            dr["poradi"] = poradi.Value;
            dr["povinne"] = povinne.Value;
            dr["datovyTyp"] = datovyTyp.Value;
            dr["parameters"] = parameters.Value;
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

        #region cRDFilterColumnDefinition

        /// <summary>
        /// The temporary instance only carries sId into the inherited LoadToList; _where and _addp
        /// pass through unchanged, and both default to null.
        /// </summary>
        public static List<cRDFilterColumnDefinition> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return (new cRDFilterColumnDefinition(sId)).LoadToList<cRDFilterColumnDefinition>(_where, _addp);
        }
        public static List<cRDFilterColumnDefinition> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDFilterColumnDefinition, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // Translates the lambda into SQL where text with the two-argument GetSQLWhere, so
            // _addp reaches the load exactly as the caller gave it; cRDSestavySeznam uses the ref
            // overload instead.
            var sql_where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return (new cRDFilterColumnDefinition(sId)).LoadToList<cRDFilterColumnDefinition>(sql_where, _addp);
        }
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDFilterColumnDefinition, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            var sql_where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Counts rows using the same where text, naming the object through SQLObjectName of a
            // temporary instance.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cRDFilterColumnDefinition(sId).SQLObjectName, sId, sql_where, parameters);
        }
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDFilterColumnDefinition, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Any count of 1 or more gives true; a count of 0 gives false.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Loads single record from MDA
        /// </summary>
        /// <param name="expression">A function to test each element for a condition.</param>
        /// <returns>null or cRDFilterColumnDefinition</returns>
        public static cRDFilterColumnDefinition GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDFilterColumnDefinition, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            var sql_where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The where text is built the same way, and the message text passes through unchanged
            // to the inherited GetSingleOrNull.
            return (new cRDFilterColumnDefinition(sId)).GetSingleOrNull<cRDFilterColumnDefinition>(sql_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        /// <summary>
        /// Loads single record from MDA
        /// </summary>
        /// <param name="expression">A function to test each element for a condition.</param>
        /// <returns>cRDFilterColumnDefinition</returns>
        public static cRDFilterColumnDefinition GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDFilterColumnDefinition, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var sql_where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Both message texts pass through unchanged to the inherited GetSingle.
            return (new cRDFilterColumnDefinition(sId)).GetSingle<cRDFilterColumnDefinition>(sql_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #endregion
        #endregion
        #region +++ Public Properties +++++

        /// <summary>@!objectTyp:DBGuid@</summary>
        public DBGuid CRDReportDefinition_id
        {
            set
            {
                // Throws only when write access is missing and the value is a real change, meaning
                // it is neither the AccessDeny sentinel nor equal to the stored id. With write
                // access the value is stored. Without it, assigning AccessDeny or the current
                // value does nothing. Example: a caller without any rights reads AccessDeny from
                // the getter and assigns it back, and nothing is thrown or changed.
                if (!IsAccessWrite("cRDReportDefinition_id") && value != DBGuid.AccessDeny && !cRDReportDefinition_id.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFilterColumnDefinition/cRDReportDefinition_id)");
                }

                if (IsAccessWrite("cRDReportDefinition_id"))
                {
                    cRDReportDefinition_id = value;
                }

            }
            get
            {
                // A denied read returns the AccessDeny sentinel cast to DBGuid in place of the
                // stored id.
                if (IsAccessRead("cRDReportDefinition_id")) return cRDReportDefinition_id;
                else return (DBGuid)DBGuid.AccessDeny;
            }
        }
        /// <summary>@!objectTyp:DBString@</summary>
        public DBString JmenoVDatabazi
        {
            set
            {
                // Same write rule as CRDReportDefinition_id; the exception text names class and
                // column in parentheses.
                if (!IsAccessWrite("jmenoVDatabazi") && value != DBString.AccessDeny && !jmenoVDatabazi.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFilterColumnDefinition/jmenoVDatabazi)");
                }

                if (IsAccessWrite("jmenoVDatabazi"))
                {
                    jmenoVDatabazi = value;
                }

            }
            get
            {
                // SqlName reads the field, not this getter, so it still sees the name when this
                // getter would return AccessDeny.
                if (IsAccessRead("jmenoVDatabazi")) return jmenoVDatabazi;
                else return (DBString)DBString.AccessDeny;
            }
        }
        /// <summary>@!objectTyp:DBString@</summary>
        public DBString UzivatelskeJmeno
        {
            set
            {
                // Caption writes through this setter, so a denied change of the caption raises
                // this exception.
                if (!IsAccessWrite("uzivatelskeJmeno") && value != DBString.AccessDeny && !uzivatelskeJmeno.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFilterColumnDefinition/uzivatelskeJmeno)");
                }

                if (IsAccessWrite("uzivatelskeJmeno"))
                {
                    uzivatelskeJmeno = value;
                }

            }
            get
            {
                if (IsAccessRead("uzivatelskeJmeno")) return uzivatelskeJmeno;
                else return (DBString)DBString.AccessDeny;
            }
        }
        /// <summary>@!objectTyp:DBString@</summary>
        public DBString AssemblyName
        {
            set
            {
                // Also reached through the explicit IFilterColumn.AssemblyName setter, which casts
                // the string to DBString first.
                if (!IsAccessWrite("assemblyName") && value != DBString.AccessDeny && !assemblyName.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFilterColumnDefinition/assemblyName)");
                }

                if (IsAccessWrite("assemblyName"))
                {
                    assemblyName = value;
                }

            }
            get
            {
                if (IsAccessRead("assemblyName")) return assemblyName;
                else return (DBString)DBString.AccessDeny;
            }
        }
        /// <summary>@!objectTyp:DBString@</summary>
        public DBString ClassName
        {
            set
            {
                // Also reached through the explicit IFilterColumn.ClassName setter, under the same
                // write rule.
                if (!IsAccessWrite("className") && value != DBString.AccessDeny && !className.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFilterColumnDefinition/className)");
                }

                if (IsAccessWrite("className"))
                {
                    className = value;
                }

            }
            get
            {
                if (IsAccessRead("className")) return className;
                else return (DBString)DBString.AccessDeny;
            }
        }
        /// <summary>@!objectTyp:DBInt@</summary>
        public DBInt Poradi
        {
            set
            {
                // poradi is a DBInt here and is persisted, unlike FilterOrder; the unchanged-value
                // test compares against the stored DBInt.
                if (!IsAccessWrite("poradi") && value != DBInt.AccessDeny && !poradi.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFilterColumnDefinition/poradi)");
                }

                if (IsAccessWrite("poradi"))
                {
                    poradi = value;
                }

            }
            get
            {
                if (IsAccessRead("poradi")) return poradi;
                else return (DBInt)DBInt.AccessDeny;
            }
        }
        /// <summary>@!objectTyp:DBBool@</summary>
        public DBBool Povinne
        {
            set
            {
                // IsFilterUseRequired writes through this setter, so this write rule also governs
                // that bool.
                if (!IsAccessWrite("povinne") && value != DBBool.AccessDeny && !povinne.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFilterColumnDefinition/povinne)");
                }

                if (IsAccessWrite("povinne"))
                {
                    povinne = value;
                }

            }
            get
            {
                // IsFilterUseRequired calls ToBoolean on whatever this getter returns, including
                // the AccessDeny value when read access is missing.
                if (IsAccessRead("povinne")) return povinne;
                else return (DBBool)DBBool.AccessDeny;
            }
        }
        /// <summary>@!objectTyp:DBString@</summary>
        public DBString DatovyTyp
        {
            set
            {
                // The IColumnBase.DataType setter reaches here with the text taken from
                // DataTypeToString.
                if (!IsAccessWrite("datovyTyp") && value != DBString.AccessDeny && !datovyTyp.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFilterColumnDefinition/datovyTyp)");
                }

                if (IsAccessWrite("datovyTyp"))
                {
                    datovyTyp = value;
                }

            }
            get
            {
                // IColumnBase.DataType reads through this getter, so read rights on datovyTyp also
                // govern that member.
                if (IsAccessRead("datovyTyp")) return datovyTyp;
                else return (DBString)DBString.AccessDeny;
            }
        }

        /// <summary>@!objectTyp:DBString@</summary>
        public DBString Parameters
        {
            set
            {
                // Parameters has no interface view in this class; it is reached only through this
                // property and the two row-mapping overrides.
                if (!IsAccessWrite("parameters") && value != DBString.AccessDeny && !parameters.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFilterColumnDefinition/parameters)");
                }

                if (IsAccessWrite("parameters"))
                {
                    parameters = value;
                }

            }
            get
            {
                if (IsAccessRead("parameters")) return parameters;
                else return (DBString)DBString.AccessDeny;
            }
        }

        #endregion
    }
}
