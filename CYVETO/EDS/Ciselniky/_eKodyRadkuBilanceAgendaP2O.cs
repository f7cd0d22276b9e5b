/*
 * Loads rows of the isp_eKodyRadku table, aliased HL, through the base P2O data layer under the
 * procedure name "_eKodyRadkuBilanceAgenda", and exposes them as typed objects. Public list,
 * count, exists and single-row methods turn a lambda into a SQL where string using the column
 * mapping attributes on the properties. That string, plus any additional parameters keyed by enum
 * name, is set on a fresh instance before LoadDataFromDataStore runs, and GetList returns the
 * result. The base class queries the overrides at the bottom for the select columns, the FROM
 * part, the ordering and the fixed flags. A nested where-parameter class can compose an id filter
 * or an EXISTS filter against isp_eKodyRadkuKodyFunkceStatu.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// View pro načtení hierarchie položek rozvahy dle typu 
    /// </summary>
    [Serializable]
    public class _eKodyRadkuBilanceAgendaP2O : Base4P2O<_eKodyRadkuBilanceAgendaP2O, SmallBaseObject>
    {
        /// <summary>
        /// The same name is passed as a literal to the row-count call in GetRecordsCount, so both
        /// must change together.
        /// </summary>
        protected override string ProcedureName
        {
            get { return "_eKodyRadkuBilanceAgenda"; }
        }

        /// <summary>
        /// Načtení seznamu záznamů podle parametrů a podmínky where.
        /// </summary>
        /// <param name="sId">ID session - pokud ho chceme získat ze stringu, je nutné použít funkci CYVETODataConversion.StringToGuid(smDS.SessionID)</param> 
        public static List<_eKodyRadkuBilanceAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            // Passes the default load mode and no message texts, so no row-count message is
            // requested for plain list loads.
            return getListFromDBStore(sId, _addParams, _where, default(SmallBaseObjectUtils.LoadToListDefinitionEnum), null, null);
        }

        /// <summary>
        /// Načtení seznamu záznamů podle parametrů a expressionu.
        /// </summary>
        /// <param name="sId">ID session</param>
        public static List<_eKodyRadkuBilanceAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, System.Linq.Expressions.Expression<Func<_eKodyRadkuBilanceAgendaP2O, bool>> expression = null)
        {
            // The lambda is translated to a where string by the private overload and then follows
            // the same path as the string variant.
            return getListFromDBStore(sId, _addParams, expression, default(SmallBaseObjectUtils.LoadToListDefinitionEnum), null, null);
        }

        /// <summary>
        /// Returns false, so this view does not save directly through SQL.
        /// </summary>
        public override bool UkladatPrimoPresSQL { get { return false; } }
        
        #region GetList ( custom - zde lze smazat a udělat implementaci dle DevDoc )
        private static List<_eKodyRadkuBilanceAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = default(SmallBaseObjectUtils.LoadToListDefinitionEnum), string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // A new instance is created per call, so parameters and Where never leak between
            // loads.
            var dal = new _eKodyRadkuBilanceAgendaP2O();
            if (_addParams != null)
            {
                // Each enum key is stored under its name through SetAdditionalParam, for example
                // AdditionalParamsEnum.join becomes "join". A null dictionary skips this step.
                foreach (AdditionalParamsEnum param in _addParams.Keys)
                    dal.SetAdditionalParam(param, _addParams[param]);
            }
            // Assigned before loading because LoadDataFromDataStore reads the instance state. A
            // null _where leaves the load unfiltered by this value.
            dal.Where = _where;

            dal.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return dal.GetList();
        }

        private static List<_eKodyRadkuBilanceAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, System.Linq.Expressions.Expression<Func<_eKodyRadkuBilanceAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = default(SmallBaseObjectUtils.LoadToListDefinitionEnum), string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // The mapping comes from the MDASQLSelectColumnMapping attributes, so only properties
            // carrying that attribute can be resolved inside the lambda.
            var propsDict = Base4P2O<_eKodyRadkuBilanceAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodyRadkuBilanceAgendaP2O));
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, propsDict);

            // Because the translated where is a string, this resolves to the string overload and
            // reuses its parameter and load logic.
            return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            // The base stores parameters by string, so the enum name is the key. Getter and setter
            // must use the same conversion to find a value again.
            string param = _param.ToString();
            base.SetAdditionalParam(param, _value);
        }

        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            string param = _param.ToString();
            return base.GetAdditionalParam(param);
        }
        #endregion

        #region CYVETOWhereParams
        /// <summary>
        /// Parametry pro where podminku v sql
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            /// <summary>
            /// Spojovací expression vrací true : jedná se o nějaké aktuální záznamy.
            /// </summary>
            [System.ComponentModel.DefaultValue(true)]
            public DBBool IDInKodyFunkceStatu { get; set; }

            private string iDInKodyFunkceStatu_id_expression
            {
                get
                {
                    // Matches HL rows that have at least one link row in
                    // isp_eKodyRadkuKodyFunkceStatu whose cKodyFunkceStatu_id equals the
                    // @IDInKodyFunkceStatu_id placeholder.
                    return "exists (select POM_KFS.id from isp_eKodyRadkuKodyFunkceStatu as POM_KFS where HL.id = POM_KFS.isp_eKodyRadku_id and POM_KFS.cKodyFunkceStatu_id = @IDInKodyFunkceStatu_id )";
                }
            }

            private string iDInKodyFunkceStatu_id_expression_G2GNotIn
            {
                get
                {
                    // Returns null. GetComposedWhere chooses this property when
                    // IDInKodyFunkceStatu is false.
                    return null;
                }
            }

            [System.ComponentModel.DefaultValue((string)null)]
            public DBGuid IDInKodyFunkceStatu_id { get; set; }

            /// <summary>
            /// Podmínka pro vyhledávání záznamu
            /// </summary>
            private string id_expression
            {
                get
                {
                    // Used only when Id is set and IDInKodyFunkceStatu is null, as checked in
                    // GetComposedWhere.
                    return "HL.[id] = @id";
                }
            }

            public CYVETOWhereParamsDef()
            {
                // With the flag defaulting to true, the id-only branch of GetComposedWhere is not
                // taken unless a caller sets the flag to null.
                IDInKodyFunkceStatu = true;
                IDInKodyFunkceStatu_id = (DBGuid)(string)null;
            }

            /// <summary>
            /// Trace with defaults (flag true, id unset): the first test fails, the else branch
            /// finds IDInKodyFunkceStatu_id null, and the result is null, meaning no extra filter.
            /// With Id set and the flag null, only the HL.[id] condition is added. With
            /// IDInKodyFunkceStatu_id set and the flag true, the EXISTS condition is added.
            /// </summary>
            public override string GetComposedWhere()
            {
                string where = null;

                // The value is passed wrapped in single quotes together with its placeholder name,
                // so the id is handed over as SQL text.
                if (!IsNull(this.Id) && IsNull(IDInKodyFunkceStatu)) where = addWhereParamToWhere(where, id_expression, "@id", "'" + Id.ToString() + "'");
                else
                {
                    // When IDInKodyFunkceStatu_id is null, nothing is added and where stays null.
                    if (!IsNull(this.IDInKodyFunkceStatu_id)) where = addWhereParamToWhere(where,
                        IsFalse(IDInKodyFunkceStatu) ? iDInKodyFunkceStatu_id_expression_G2GNotIn : iDInKodyFunkceStatu_id_expression,
                        "@IDInKodyFunkceStatu_id", "'" + IDInKodyFunkceStatu_id.ToString() + "'");
                }

                return where;
            }
        }
        #endregion

        /// <summary>
        /// Set by GetListFromDBStoreNew or through the CYVETOOrderByColumns property, and read by
        /// GetOrderByString. Null means no ordering is produced.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
        public enum AdditionalParamsEnum
        {
            /// <summary>
            /// Names must match the parameter names expected by the data store, since only ToString
            /// of each member is sent.
            /// </summary>
            None, orderby, join, IDInKodyFunkceStatu, IDInKodyFunkceStatu_id
        }
        /// <summary>
        /// Získa list objektu filtrovaný pomocou expressionu
        /// </summary>
        /// <param name="expression">Lambda expression</param>
        /// <returns>A List of <see cref="_eKodyRadkuBilanceAgendaP2O" /> objects</returns>
        private static List<_eKodyRadkuBilanceAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, System.Linq.Expressions.Expression<Func<_eKodyRadkuBilanceAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            // The order matters: sessionId must be set before SetWhereStringFromExpressinTree,
            // which reads it when translating the lambda.
            var dal = new _eKodyRadkuBilanceAgendaP2O();
            dal.sessionId = sId;
            dal.cyvetoOrderByColumns = orderByColumns;
            dal.SetWhereStringFromExpressinTree(expression);
            // A null whereParams is stored as is. The CYVETOWhereParams getter then replaces it
            // with a default instance on the next read.
            dal.CYVETOWhereParams = whereParams;

            dal.LoadDataFromDataStore(sId, default(SmallBaseObjectUtils.LoadToListDefinitionEnum), null, null);
            return dal.GetList();
        }

        /// <summary>
        /// Vraci pocet zaznamu podle expressionu
        /// </summary>
        /// <param name="sId">Id of existing session.</param>
        /// <param name="expression">Lambda expression</param>
        /// <returns>int - number of records according to expression</returns>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<_eKodyRadkuBilanceAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // The same mapping and translation as the list path, so a lambda counts exactly the
            // rows it would list.
            var columnMapping = Base4P2O<_eKodyRadkuBilanceAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodyRadkuBilanceAgendaP2O));
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMapping);
            // Additional parameters are re-keyed by enum name, and a null dictionary stays null
            // rather than becoming empty.
            var ret = CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodyRadkuBilanceAgenda", sId, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
            return ret;
        }

        /// <summary>
        /// Existuje zaznam podle expressionu
        /// </summary>
        /// <param name="sId">Id of existing session.</param>
        /// <param name="expression">Lambda expression</param>
        /// <returns>true - exists at least one record according to expression</returns>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<_eKodyRadkuBilanceAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // True for a count of 1 or more. A count of zero gives false.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        ///Vrati jediný záznam dle expression   
        /// </summary>
        /// <param name="sId">Id of existing session.</param>
        /// <param name="expression">Lambda expression</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text of MessageBox Exception</param>
        public static _eKodyRadkuBilanceAgendaP2O GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<_eKodyRadkuBilanceAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // An empty result gives null. If the loaded list still holds more than one row,
            // SingleOrDefault throws InvalidOperationException.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.ShowMsgIfMoreRows, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        /// <summary>
        ///Vrati jediný záznam dle expression   
        /// </summary>
        /// <param name="sId">Id of existing session.</param>
        /// <param name="expression">Lambda expression</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text of MessageBox Exception</param>
        /// <param name="textProNullOnlyMessageBoxException"></param>
        public static _eKodyRadkuBilanceAgendaP2O GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<_eKodyRadkuBilanceAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Single throws InvalidOperationException both for an empty list and for more than one
            // row, after the load mode has had the chance to show its message.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.DisplayMsgIfRowsDifferentThanOne, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

        /// <summary>
        /// Returns false, so the base adds no accounting-year restriction.
        /// </summary>
        public override bool GetCYVETOUseUcetniRok() { return false; }

        /// <summary>
        /// Returns false, so the select is issued without DISTINCT.
        /// </summary>
        public override bool GetCYVETOUseSelectDistinct() { return false; }

        /// <summary>
        /// Parametry pro filtraci požadavku na DB
        /// </summary>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                // Lazy creation means reading the property never returns null, even after a null
                // was assigned.
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new CYVETOWhereParamsDef();

                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }

            set { cyvetoWhereParams = value; }
        }

        /// <summary>
        /// Slovník názvů sloupců a druhu třídění podle nich
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                // Reading this property creates an empty dictionary. GetOrderByString then passes
                // an empty set to the base instead of returning null.
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();

                return cyvetoOrderByColumns;
            }
            set { cyvetoOrderByColumns = value; }
        }

        protected string SetWhereStringFromExpressinTree(System.Linq.Expressions.Expression<Func<_eKodyRadkuBilanceAgendaP2O, bool>> expression)
        {
            var columnMapping = Base4P2O<_eKodyRadkuBilanceAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodyRadkuBilanceAgendaP2O));
            // Stores the result in whereFromExpression as well as returning it, so a later load on
            // the same instance uses it.
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, columnMapping);
            return whereFromExpression;
        }

        protected override string GetOrderByString()
        {
            string orderbyString = null;
            if (cyvetoOrderByColumns != null)
            {
                // Drops the None key and converts keys to column names. For example, {kodRadku:
                // asc, None: desc} becomes {"kodRadku": asc}.
                var orderColNamesDictAlses = cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), y => y.Value);
                orderbyString = base.getOrderByString(orderColNamesDictAlses);
            }
            return orderbyString;
        }

        /// <summary>
        /// Sestaví slovník sloupců, které se mají vybírat.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            // All HL references point to the isp_eKodyRadku alias from GetSSWSQLFromAndJoins.
            // Quotes are doubled, as SQL escapes a quote inside a string literal, so these
            // expressions are written to sit inside quoted SQL text.
            return new List<SSWSQLSelectColumnDetails>
            {
                new SSWSQLSelectColumnDetails { ColumnName = "id", ColumnExpression = "HL.[id]" }
                , new SSWSQLSelectColumnDetails { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"}
                , new SSWSQLSelectColumnDetails { ColumnAlias ="treeViewText" , ColumnExpression = "HL.kodRadku + isNull('' - '' + HL.popis, '''')" }
                , new SSWSQLSelectColumnDetails { ColumnName = "kodRadku", ColumnExpression = "HL.[kodRadku]" }
                , new SSWSQLSelectColumnDetails { ColumnName = "popis", ColumnExpression = "HL.[popis]" }
                , new SSWSQLSelectColumnDetails { ColumnAlias ="charakterLong" , ColumnExpression = "dbo.fnc_nazevZkratky(''isp_eKodyRadku'',''charakter'', HL.[charakter])" }
                , new SSWSQLSelectColumnDetails { ColumnName = "charakter", ColumnExpression = "HL.[charakter]" }
                , new SSWSQLSelectColumnDetails { ColumnName = "rezerva", ColumnExpression = "HL.[rezerva]" }
                , new SSWSQLSelectColumnDetails { ColumnName = "sr", ColumnExpression = "HL.[sr]" }
                , new SSWSQLSelectColumnDetails { ColumnName = "zobrazovat", ColumnExpression = "HL.[zobrazovat]" }
                , new SSWSQLSelectColumnDetails { ColumnName = "typRadku", ColumnExpression = "HL.[typRadku]" }
                , new SSWSQLSelectColumnDetails { ColumnName = "eKodyRadku_id", ColumnExpression = "HL.[eKodyRadku_id]" }
                , new SSWSQLSelectColumnDetails { ColumnName = "platnostOd", ColumnExpression = "HL.[platnostOd]" }
                , new SSWSQLSelectColumnDetails { ColumnName = "platnostDo", ColumnExpression = "HL.[platnostDo]" }
                , new SSWSQLSelectColumnDetails { ColumnAlias ="uroven" , ColumnExpression = "case [typRadku] when ''k'' then 0 when ''s'' then 1 else 2 end" }
            };
        }

        /// <summary>
        /// Sestavý část dotazu FROM a JOIN
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            // The alias HL must match every column expression and the where-parameter templates,
            // which all use HL.
            return new SSWSQLFromAndJoinsDetails{ FromDetails = { TableName = "isp_eKodyRadku", Alias = "HL" } };
        }

        /// <summary>
        /// Returns null, so no fixed condition is added beyond the where string and the where
        /// parameters.
        /// </summary>
        public override string GetCYVETOFixedWhereCondition() { return null;}

        /// <summary>
        /// Members mirror the selected column names and aliases. None acts as a placeholder that
        /// GetOrderByString removes.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None, id, lastVersion, treeViewText, kodRadku, popis, charakterLong, charakter, rezerva, sr, zobrazovat, typRadku, eKodyRadku_id, platnostOd, platnostDo, uroven
        }

        /// <summary>
        /// Jedná-li se o hodnotu ve sloupci id: HL.id
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get; set; }

        /// <summary>
        /// Nejvyšší verze záznamu s daným v0id
        /// </summary>
        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get; set; }

        /// <summary>
        /// Carries no mapping attribute, so it cannot be used in a lambda filter. It is filled from
        /// the treeViewText alias, which joins kodRadku and popis and falls back to the code alone
        /// when popis is NULL.
        /// </summary>
        public DBString TreeViewText { get; set; }

        [MDASQLSelectColumnMapping("HL.kodRadku")]
        public DBString KodRadku { get; set; }

        [MDASQLSelectColumnMapping("HL.popis")]
        public DBString Popis { get; set; }

        /// <summary>
        /// Carries no mapping attribute. It is filled from the charakterLong alias computed by
        /// dbo.fnc_nazevZkratky from the charakter value.
        /// </summary>
        public DBString CharakterLong { get; set; }

        [MDASQLSelectColumnMapping("HL.charakter")]
        public DBString Charakter { get; set; }

        [MDASQLSelectColumnMapping("HL.rezerva")]
        public DBString Rezerva { get; set; }

        [MDASQLSelectColumnMapping("HL.sr")]
        public DBString Sr { get; set; }

        [MDASQLSelectColumnMapping("HL.zobrazovat")]
        public DBString Zobrazovat { get; set; }

        [MDASQLSelectColumnMapping("HL.typRadku")]
        public DBString TypRadku { get; set; }

        [MDASQLSelectColumnMapping("HL.eKodyRadku_id")]
        public DBGuid EKodyRadku_id { get; set; }

        [MDASQLSelectColumnMapping("HL.platnostOd")]
        public DBDateTime PlatnostOd { get; set; }

        [MDASQLSelectColumnMapping("HL.platnostDo")]
        public DBDateTime PlatnostDo { get; set; }

        /// <summary>
        /// The attribute repeats the uroven CASE from the select list, so filters compare against
        /// the computed level. For example, typRadku 's' gives 1, while any value other than 'k' or
        /// 's', NULL included, gives 2.
        /// </summary>
        [MDASQLSelectColumnMapping("case [typRadku] when ''k'' then 0 when ''s'' then 1 else 2 end")]
        public DBInt Uroven { get; set; }


        /// <summary>
        /// Expression vrací true pro neuzavřená období
        /// </summary>
        /// <returns></returns>
        public bool CYVETOExpressionIsAktual()
        {
            // Returns true for every record, without checking any field.
            return true;
        }
    }
}
