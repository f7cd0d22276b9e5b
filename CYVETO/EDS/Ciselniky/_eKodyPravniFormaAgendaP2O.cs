/*
 * Reads rows of isp_eKodyPravniForma (alias HL), left-joined to
 * isp_eKodyUcelovyZnakKodyPravniForma (alias FORMA), into objects that each hold eight
 * database-typed values. Each static entry point builds a fresh empty instance and sets a WHERE
 * string, additional parameters or filter objects on it. It then calls LoadDataFromDataStore and
 * returns GetList, so no instance state outlives one call. A WHERE string comes either from the
 * caller as text or from an expression tree turned into SQL through this type's column mapping.
 * Counting goes through CYVETODataCommunication with the same "_eKodyPravniFormaAgenda" name that
 * ProcedureName returns, and the nested CYVETOWhereParamsDef builds an optional filter on Id or
 * IdObjektu.
 */
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;


namespace CYVETO.EDS.Ciselniky
{
    #region _eKodyPravniFormaAgendaP2O
    /// <summary>
    /// Gives the column list, the FROM and JOIN clause, the sort order and the flags that the base
    /// load uses, plus one property per selected column.
    /// </summary>
    [Serializable]
    public class _eKodyPravniFormaAgendaP2O : Base4P2O<_eKodyPravniFormaAgendaP2O, SmallBaseObject>
    {
        #region Atributy
        /// <summary>
        /// Backing fields for the properties under Vlasnosti; each is read and written only through
        /// its property.
        /// </summary>
        DBGuid id;
        DBInt lastVersion;
        DBString kodPravniForma;
        DBString popis;
        DBString seskupeniLong;
        DBString seskupeni;
        DBDateTime platnostOd;
        DBDateTime platnostDo;
        #endregion
        /// <summary>
        /// GetRecordsCount passes this same text as a literal, so a rename must change both places.
        /// </summary>
        protected override string ProcedureName
        {
            get { return "_eKodyPravniFormaAgenda"; }
        }

        #region GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        /// <summary>
        /// Passes the caller's WHERE text through unchanged with the Standard load mode and no
        /// message texts.
        /// </summary>
        public static List<_eKodyPravniFormaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            return getListFromDBStore(sId, _addParams, _where, SmallBaseObjectUtils.LoadToListDefinitionEnum.Standard);
        }
        #endregion
        #region getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, LoadToListDefinitionEnum loadToListDefinition = LoadToListDefinitionEnum.Standard)
        /// <summary>
        /// Shared worker for every list and single-record path; the instance it creates is used for
        /// this one load and then dropped.
        /// </summary>
        static List<_eKodyPravniFormaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.Standard, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            _eKodyPravniFormaAgendaP2O _eKodyPravniFormaAgenda = new _eKodyPravniFormaAgendaP2O();
            // A null dictionary adds no parameters.
            if (_addParams != null)
            {
                // Each enum key is stored under its enum name by the SetAdditionalParam overload
                // below.
                foreach (var k in _addParams.Keys)
                    _eKodyPravniFormaAgenda.SetAdditionalParam(k, _addParams[k]);
            }
            // Null is assigned as well, so the instance has no caller-supplied WHERE text.
            _eKodyPravniFormaAgenda.Where = _where;

            // The two message texts are non-null only when GetSingleOrNull or GetSingle supplies
            // them.
            _eKodyPravniFormaAgenda.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);

            return _eKodyPravniFormaAgenda.GetList();
        }
        #endregion
        #region GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyPravniFormaAgendaP2O, bool>> expression)
        /// <summary>
        /// Expression-based counterpart of the string overload; both end in the same worker with
        /// the Standard mode.
        /// </summary>
        public static List<_eKodyPravniFormaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyPravniFormaAgendaP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Standard);
        }
        #endregion
        #region getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyPravniFormaAgendaP2O, bool>> expression = null, LoadToListDefinitionEnum loadToListDefinition = LoadToListDefinitionEnum.Standard, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        /// <summary>
        /// Turns the expression into WHERE text using this type's column mapping and the session
        /// id, then hands that text to the string-based worker.
        /// </summary>
        static List<_eKodyPravniFormaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyPravniFormaAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.Standard, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var cyvetoSQLSelectColumnsMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyPravniFormaAgendaP2O));
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, cyvetoSQLSelectColumnsMapping);

            return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        #endregion


        #region enum AdditionalParamsEnum
        /// <summary>
        /// The enum names themselves become the parameter keys, so renaming a member changes the
        /// key text sent to the data layer.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
            idObjektu,
            orderby,
            join
        }
        #endregion
        #region AdditionalParams
        /// <summary>
        /// For example, AdditionalParamsEnum.orderby is stored under the key "orderby".
        /// </summary>
        public void SetAdditionalParam(AdditionalParamsEnum _param, Object _value)
        {
            string _pN = _param.ToString();
            base.SetAdditionalParam(_pN, _value);
        }

        /// <summary>
        /// Reads back with the same enum-name key that SetAdditionalParam writes.
        /// </summary>
        public Object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            string _pN = _param.ToString();
            return base.GetAdditionalParam(_pN);
        }
        #endregion


        #region GetListFromDBStore... 
        /// <summary>
        /// Unlike the other loaders, it sets the session id, sort columns, a WHERE from the
        /// expression and a CYVETOWhereParamsDef filter all on one instance.
        /// </summary>
        private static List<_eKodyPravniFormaAgendaP2O> GetListFromDBStoreNew(DBGuid sId,
                                                                           CYVETOWhereParamsDef whereParams = null,
                                                                              Expression<Func<_eKodyPravniFormaAgendaP2O, bool>> expression = null,
                                                                              Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {

            _eKodyPravniFormaAgendaP2O _eKodyPravniFormaAgenda = new _eKodyPravniFormaAgendaP2O();
            // sessionId must be set before SetWhereStringFromExpressinTree, which passes
            // this.sessionId to the expression visitor.
            _eKodyPravniFormaAgenda.sessionId = sId;

            // A null dictionary here makes GetOrderByString return null.
            _eKodyPravniFormaAgenda.cyvetoOrderByColumns = orderByColumns;

            _eKodyPravniFormaAgenda.SetWhereStringFromExpressinTree(expression);
            // A null whereParams is stored as null; the CYVETOWhereParams getter then creates an
            // empty one on its next read.
            _eKodyPravniFormaAgenda.CYVETOWhereParams = whereParams;


            _eKodyPravniFormaAgenda.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.Standard, null, null);

            return _eKodyPravniFormaAgenda.GetList();
        }

        /// <summary>
        /// Builds the WHERE text the same way as the expression list path and sends a count query
        /// instead of loading rows. Parameter keys become enum names, and a null dictionary is
        /// passed on as null.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyPravniFormaAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            var cyvetoSQLSelectColumnsMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyPravniFormaAgendaP2O));
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, cyvetoSQLSelectColumnsMapping);

            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodyPravniFormaAgenda",
                                                                                           sId,
                                                                                           where,
                                                                                           CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary((parameters == null) ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

        /// <summary>
        /// True when the count is 1 or more, so it costs one count query and loads no rows.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyPravniFormaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Uses the SingleOrNull mode; LINQ SingleOrDefault returns null for an empty list and
        /// throws if more than one element comes back.
        /// </summary>
        public static _eKodyPravniFormaAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyPravniFormaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        /// <summary>
        /// Uses the Single mode; LINQ Single throws unless the list holds exactly one element.
        /// </summary>
        public static _eKodyPravniFormaAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eKodyPravniFormaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }
        #endregion

        #region UkladatPrimoPresSQL
        /// <summary>
        /// Always false for this type.
        /// </summary>
        public override Boolean UkladatPrimoPresSQL
        {
            get { return false; }
        }
        #endregion

        #region GetCYVETOUseUcetniRok
        /// <summary>
        /// Always false, so this type reports no use of the accounting year.
        /// </summary>
        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
        }
        #endregion

        #region CYVETOUseSelectDistinct
        /// <summary>
        /// Always false; with the left join below, one HL row linked to several FORMA rows can
        /// appear more than once.
        /// </summary>
        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }
        #endregion

        #region CYVETOOrderBy && CYVETOWhere
        
        /// <summary>
        /// The getter never returns null: a null field, including one set to null through the
        /// setter, is replaced by a new empty CYVETOWhereParamsDef.
        /// </summary>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                if (this.cyvetoWhereParams == null)
                    this.cyvetoWhereParams = new CYVETOWhereParamsDef();
                return (CYVETOWhereParamsDef)this.cyvetoWhereParams;
            }
            set { cyvetoWhereParams = value; }
        }

        /// <summary>
        /// GetOrderByString reads this field directly, so while it stays null no ORDER BY text is
        /// built.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
        /// <summary>
        /// Reading the property replaces a null field with an empty dictionary, which
        /// GetOrderByString then sees as non-null.
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();

                return cyvetoOrderByColumns;
            }
            set { cyvetoOrderByColumns = value; }
        }

        /// <summary>
        /// Stores the translated text in whereFromExpression and also returns it; this.sessionId
        /// must already be set.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyPravniFormaAgendaP2O, bool>> expression)
        {
            var cyvetoSQLSelectColumnsMapping = Base4P2O<_eKodyPravniFormaAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodyPravniFormaAgendaP2O));
            this.whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, this.sessionId, cyvetoSQLSelectColumnsMapping);

            return this.whereFromExpression;
        }

        /// <summary>
        /// Drops None keys and converts keys and values to their enum names before the base builds
        /// the text. For example, {None: x, popis: y} becomes {"popis": "y"}.
        /// </summary>
        protected override string GetOrderByString()
        {
            if (this.cyvetoOrderByColumns != null)
                return base.getOrderByString(this.cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value.ToString()));

            return null;
        }
        #endregion

        #region GetSSWSQLSelectColumns
        /// <summary>
        /// The select list has eight entries in a fixed order, one per column enum member except
        /// None.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            // The seskupeniLong entry sets ColumnAlias instead of ColumnName, and its expression
            // calls dbo.fnc_nazevZkratky. It doubles its single quotes, as needed when the text
            // sits inside a SQL string literal.
            return new List<SSWSQLSelectColumnDetails>()
            {
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = SSWSQLSelectColumnNamesEnum.id.ToString(),
                    ColumnExpression = "HL.[id]",
                },                
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = SSWSQLSelectColumnNamesEnum.lastVersion.ToString(),
                    ColumnExpression = "HL.[lastVersion]",
                },               
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = SSWSQLSelectColumnNamesEnum.kodPravniForma.ToString(),
                    ColumnExpression = "HL.[kodPravniForma]",
                },     
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = SSWSQLSelectColumnNamesEnum.popis.ToString(),
                    ColumnExpression = "HL.[popis]",
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnAlias = SSWSQLSelectColumnNamesEnum.seskupeniLong.ToString(),
                    ColumnExpression = "dbo.fnc_nazevZkratky(''isp_eKodyPravniForma'',''seskupeni'', HL.[seskupeni])",
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = SSWSQLSelectColumnNamesEnum.seskupeni.ToString(),
                    ColumnExpression = "HL.[seskupeni]",
                },                
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = SSWSQLSelectColumnNamesEnum.platnostOd.ToString(),
                    ColumnExpression = "HL.[platnostOd]",
                },                
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = SSWSQLSelectColumnNamesEnum.platnostDo.ToString(),
                    ColumnExpression = "HL.[platnostDo]",
                },
            };
        }

        /// <summary>
        /// Member names are used through ToString as select column names and as sort keys; None is
        /// skipped by GetOrderByString.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None,
            id,
            lastVersion,
            kodPravniForma,
            popis,
            seskupeniLong,
            seskupeni,
            platnostOd,
            platnostDo
        }
        #endregion

        #region GetSSWSQLFromAndJoins
        /// <summary>
        /// The LEFT JOIN keeps HL rows that have no FORMA match, and it makes the FORMA alias
        /// available to the IdObjektu filter expression.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            return new SSWSQLFromAndJoinsDetails()
            {
                FromDetails =
                {
                    TableName = "isp_eKodyPravniForma",
                    Alias = "HL"
                },
                JoinsDetails =
                {
                    { "FORMA", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()
                        {
                            IsLeftJoin = true,
                            TableName = "isp_eKodyUcelovyZnakKodyPravniForma",
                            Alias = "FORMA",
                            Conditions = "HL.id = FORMA.isp_eKodyPravniForma_ID"
                        }
                    }
                }
            };
        }
        #endregion

        #region GetCYVETOFixedWhereCondition
        /// <summary>
        /// Returns null, so this type adds no fixed condition of its own.
        /// </summary>
        public override string GetCYVETOFixedWhereCondition()
        {
            return null;
        }
        #endregion


        #region Vlasnosti
        /// <summary>
        /// Each mapping attribute names the HL column behind its property; SeskupeniLong is the
        /// only property without one.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id
        {
            get { return id; }
            set { id = value; }
        }

        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion
        {
            get { return lastVersion; }
            set { lastVersion = value; }
        }

        [MDASQLSelectColumnMapping("HL.kodPravniForma")]
        public DBString KodPravniForma
        {
            get { return kodPravniForma; }
            set { kodPravniForma = value; }
        }

        [MDASQLSelectColumnMapping("HL.popis")]
        public DBString Popis
        {
            get { return popis; }
            set { popis = value; }
        }

        /// <summary>
        /// Filled from the computed seskupeniLong column rather than from a plain HL column.
        /// </summary>
        public DBString SeskupeniLong
        {
            get { return seskupeniLong; }
            set { seskupeniLong = value; }
        }

        [MDASQLSelectColumnMapping("HL.seskupeni")]
        public DBString Seskupeni
        {
            get { return seskupeni; }
            set { seskupeni = value; }
        }

        [MDASQLSelectColumnMapping("HL.platnostOd")]
        public DBDateTime PlatnostOd
        {
            get { return platnostOd; }
            set { platnostOd = value; }
        }

        [MDASQLSelectColumnMapping("HL.platnostDo")]
        public DBDateTime PlatnostDo
        {
            get { return platnostDo; }
            set { platnostDo = value; }
        }
        #endregion


        #region CYVETOExpressionIsAktual
        /// <summary>
        /// Always returns true, whatever the instance holds.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }
        #endregion


        #region CYVETOWhereParamsDef
        /// <summary>
        /// Filter definition with two optional keys, Id from the base class and IdObjektu, turned
        /// into one WHERE condition.
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            DBGuid idObjektu;

            public CYVETOWhereParamsDef()
            {
                // Starts IdObjektu as a null DBGuid so that GetComposedWhere treats it as unset
                // until a caller assigns it.
                IdObjektu = (DBGuid)(string)null;
            }

            /// <summary>
            /// Refers to the FORMA alias, so it depends on the join defined in
            /// GetSSWSQLFromAndJoins.
            /// </summary>
            private string idObjektu_expression
            {
                get { return "FORMA.isp_eKodyUcelovyZnak_ID = @idObjektu"; }
            }

            /// <summary>
            /// The declared default matches the null value the constructor assigns.
            /// </summary>
            [DefaultValue((string)null)]
            public DBGuid IdObjektu
            {
                get { return idObjektu; }
                set { idObjektu = value; }
            }

            private string id_expression
            {
                get { return "HL.[id] = @id"; }
            }

            /// <summary>
            /// Id takes precedence: when Id is set, IdObjektu is ignored even if also set, because
            /// the branches are exclusive. When neither is set the result is null, which adds no
            /// condition. The Id and IdObjektu values are wrapped in single quotes as literals.
            /// </summary>
            public override string GetComposedWhere()
            {
                // Starts as null, and each branch passes it to addWhereParamToWhere with its
                // expression, placeholder name and quoted value, for example Id g gives the text
                // 'g' for @id.
                string where = null;
                if (!base.Id.IsNull)
                    where = base.addWhereParamToWhere(where, id_expression, "@id", "'" + base.Id.ToString() + "'");
                else if (!IdObjektu.IsNull)
                    where = base.addWhereParamToWhere(where, idObjektu_expression, "@idObjektu", "'" + IdObjektu.ToString() + "'");

                return where;
            }
        }
        #endregion
    }
    #endregion
}
