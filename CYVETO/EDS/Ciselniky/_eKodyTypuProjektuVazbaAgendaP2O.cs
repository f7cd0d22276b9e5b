/*
 * Reads the links stored in isp_eKodyTypuProjektuVazba, each joining a "pred" row and a "post" row
 * of isp_eKodyTypuProjektu, into _eKodyTypuProjektuVazbaAgendaP2O objects. Each public loader
 * builds a fresh instance, fills its additional parameters and WHERE text, and calls the inherited
 * LoadDataFromDataStore and GetList to get the rows. A lambda filter is first turned into SQL
 * through a property-to-column map read from the MDASQLSelectColumnMapping attributes.
 * GetSSWSQLSelectColumns and GetSSWSQLFromAndJoins describe the select list and joins, while
 * CYVETOWhereParamsDef and the order-by dictionary offer a second way to filter and sort. The
 * count, existence and single-row helpers reuse the same path that builds the WHERE text.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;
using System.ComponentModel;

using CYVETO.MileRio;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.EDS.Ciselniky
{
    #region _eKodyTypuProjektuVazbaAgenda
    /// <summary>
    /// One row of the link table, with the code, description and type of both linked project-type
    /// rows flattened into it. The static methods are the entry points; an instance is only built
    /// internally to carry the settings for one load.
    /// </summary>
    [Serializable]
    public class _eKodyTypuProjektuVazbaAgendaP2O : Base4P2O<_eKodyTypuProjektuVazbaAgendaP2O, SmallBaseObject>
    {
        #region Enums
        /// <summary>
        /// Each member name is sent as the name of an additional parameter through ToString, so
        /// renaming a member changes what the data store receives. None is a placeholder with no
        /// query meaning here.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
            eKodyTypuProjektu_id_pred,
            orderby,
            join
        }

        /// <summary>
        /// Member names double as select column names, aliases and order-by keys in
        /// GetSSWSQLSelectColumns and GetOrderByString, so they must match those SQL names exactly.
        /// None is filtered out when ordering.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None,
            id,
            lastVersion,
            eKodyTypuProjektu_id_pred,
            eKodyTypuProjektu_id_post,
            kodPred,
            popisPred,
            typPred,
            typPredLong,
            kodPost,
            popisPost,
            typPost,
            typPostLong

        }

        #endregion // Enums


        #region ProcedureName
        /// <summary>
        /// Jméno procdury v DB
        /// </summary>
        protected override string ProcedureName
        {
            get
            {
                // The same name appears as a literal in GetRecordsCount, so the two must be
                // changed together.
                return "_eKodyTypuProjektuVazbaAgenda";
            }
        }
        #endregion ProcedureName




        #region GetListFromDBStore
        /// <summary>
        /// Stažení hodnot z DB
        /// </summary>
        /// <param name="sId">SessionId</param>
        /// <param name="_addParams">Přídavné parametry (více jak ten, který je exspression)</param>
        /// <param name="_where">Do Where se přidá na konec daný text. Pozor, neprovádí se žádná kontrola!</param>
        /// <returns>Načtený list</returns>
        public static List<_eKodyTypuProjektuVazbaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            // Every string-filter load goes through the private overload below with its defaults:
            // NoCheck on the row count and no message texts.
            return (getListFromDBStore(sId, _addParams, _where));
        }


        /// <summary>
        /// Stažení hodnot z DB
        /// </summary>
        /// <param name="sId">SessionId</param>
        /// <param name="_addParams">Přídavné parametry (více jak ten, který je exspression)</param>
        /// <param name="_where">Do Where se přidá na konec daný text. Pozor, neprovádí se žádná kontrola!</param>
        /// <returns>Načtený list</returns>
        private static List<_eKodyTypuProjektuVazbaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null
        , SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.NoCheck
        , string textProViceZaznamuOnlyMessageBoxException = null
        , string textProNullOnlyMessageBoxException = null
        )
        {
            // A new instance per call keeps the parameters and WHERE text of one load from leaking
            // into the next.
            _eKodyTypuProjektuVazbaAgendaP2O _o = new _eKodyTypuProjektuVazbaAgendaP2O();

            // A null dictionary just means no additional parameters. Each enum key is turned into
            // its name by the SetAdditionalParam overload in this class.
            if (_addParams != null)
            {
                foreach (_eKodyTypuProjektuVazbaAgendaP2O.AdditionalParamsEnum k in _addParams.Keys)
                    _o.SetAdditionalParam(k, _addParams[k]);
            }

            // The text is stored as given, and a null value is stored too.
            _o.Where = _where;

            // The definition value decides whether the load checks the row count. With OnlyOne or
            // OnlyOneOrNull, the two texts are what that check reports for more than one row or
            // for no row.
            _o.LoadDataFromDataStore(sId
            , loadToListDefinition
            , textProViceZaznamuOnlyMessageBoxException
            , textProNullOnlyMessageBoxException
            );
            // The returned list holds what the load just read into this temporary instance.
            return (_o.GetList());
        }
        #endregion // GetListFromDBStore


        #region GetListFromDBStore for expressions
        /// <summary>
        /// Stažení hodnot z DB pro where caluse z lambdy stromu
        /// </summary>
        /// <param name="sId">SessionId</param>
        /// <param name="_addParams">Přídavné parametry (více jak ten, který je exspression)</param>
        /// <param name="expression">Reprezentace strom typu lambda pro dotaz</param>
        /// <returns>Načtený list</returns>
        public static List<_eKodyTypuProjektuVazbaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyTypuProjektuVazbaAgendaP2O, bool>> expression = null)
        {
            return (getListFromDBStore(sId, _addParams, expression));
        }


        /// <summary>
        /// Stažení hodnot z DB pro where caluse z lambdy stromu
        /// </summary>
        /// <param name="sId">SessionId</param>
        /// <param name="_addParams">Přídavné parametry (více jak ten, který je exspression)</param>
        /// <param name="expression">Reprezentace strom typu lambda pro dotaz</param>
        /// <returns>Načtený list</returns>
        private static List<_eKodyTypuProjektuVazbaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyTypuProjektuVazbaAgendaP2O, bool>> expression = null
            , SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.NoCheck
            , string textProViceZaznamuOnlyMessageBoxException = null
            , string textProNullOnlyMessageBoxException = null
            )
        {
            // The map is built from the MDASQLSelectColumnMapping attributes on the properties, so
            // a lambda such as x => x.KodPred == "A" is written against KTPRED.kodTypProjektu.
            // TypPredLong and TypPostLong have no attribute and so are not in the map.
            Dictionary<string, string> mdaMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyTypuProjektuVazbaAgendaP2O));

            // A null expression is passed on to the visitor unchanged. Its result becomes the
            // WHERE text of the string overload, so both kinds of filter end in the same load.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaMapping);
            // The count-check mode and the message texts from GetSingle and GetSingleOrNull pass
            // through here unchanged.
            return (getListFromDBStore(sId, _addParams, _where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException));
        }

        /// <summary>
        /// Wraps the string-keyed base method, so a key is stored under its enum name; for example
        /// join is stored as "join".
        /// </summary>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            string _strParam = _param.ToString();
            base.SetAdditionalParam(_strParam, _value);
        }

        /// <summary>
        /// It reads with the same enum-name key that SetAdditionalParam writes with, so a value set
        /// through one is found through the other.
        /// </summary>
        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            string _strParam = _param.ToString();
            return (base.GetAdditionalParam(_strParam));
        }
        #endregion // GetListFromDBStore for expressions


        #region GetListFromDBStoreNew for expressions
        /// <summary>
        /// Stažení hodnot z DB pro where caluse z lambdy stromu
        /// </summary>
        /// <param name="sId">SessionId</param>
        /// <param name="whereParams">Předávané paramatery pro select z DB</param>
        /// <param name="expression">Reprezentace strom typu lambda pro dotaz</param>
        /// <param name="orderByColumns">Sloupce pro ordrby v SQL select</param>
        /// <returns>Načtený list</returns>
        private static List<_eKodyTypuProjektuVazbaAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eKodyTypuProjektuVazbaAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            // Unlike the other loaders, this one filters through CYVETOWhereParams and a sort
            // order, and stores the session first because SetWhereStringFromExpressinTree reads
            // sessionId.
            _eKodyTypuProjektuVazbaAgendaP2O _o = new _eKodyTypuProjektuVazbaAgendaP2O();
            _o.sessionId = sId;

            // The order is only stored here. GetOrderByString reads this field later, during the
            // load.
            _o.cyvetoOrderByColumns = orderByColumns;
            // It has to come after sessionId is set, because SetWhereStringFromExpressinTree
            // passes sessionId to the expression visitor.
            _o.SetWhereStringFromExpressinTree(expression);

            // Assigning null here does not stay null for readers of the property, because its
            // getter then creates an empty CYVETOWhereParamsDef.
            _o.CYVETOWhereParams = whereParams;

            _o.LoadDataFromDataStore(sId);

            return (_o.GetList());
        }
        #endregion // GetListFromDBStoreNew for expressions

        /// <summary>
        /// Method GetRecordsCount
        /// 5.8. 2015
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyTypuProjektuVazbaAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
    {    

            // This follows the same lambda-to-SQL path as getListFromDBStore, so a filter that
            // loads N rows should count N.
            Dictionary<string, string> mdaMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyTypuProjektuVazbaAgendaP2O));

            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaMapping);

            // The enum keys become their names, for example orderby becomes "orderby", while a
            // null dictionary is passed on as null rather than as an empty one. The procedure name
            // is written out here instead of being read from ProcedureName, because this method is
            // static.
            int resultRowCount = CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodyTypuProjektuVazbaAgenda", sId, _where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? (Dictionary<string, object>)null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
            return resultRowCount;
    }
    

        /// <summary>
        /// Method ExistsRecords
        /// 5.8. 2015
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyTypuProjektuVazbaAgendaP2O, bool>> expression, 
            Dictionary<AdditionalParamsEnum, object> parameters = null)
        {    

            int resultRowCount = 
                GetRecordsCount(sId, expression, parameters);
            // A count of 0 gives false, and any positive count, such as 3, gives true. The rows
            // themselves are never loaded.
            bool  exists = resultRowCount > 0;
            return exists;
        }


        /// <summary>
        /// Method GetSingleOrNull
        /// 6. 8. 2015
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        /// <param name="parameters"></param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException"></param>
        /// <returns></returns>
        public static _eKodyTypuProjektuVazbaAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyTypuProjektuVazbaAgendaP2O, bool>> expression,
            Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // OnlyOneOrNull makes the load check the count and report more than one row with the
            // given text. After that, SingleOrDefault returns null for an empty list and throws
            // InvalidOperationException if more than one row still reaches it.
            _eKodyTypuProjektuVazbaAgendaP2O retVal = 
                getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.OnlyOneOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
            return retVal;
        }
        /// <summary>
        /// Method GetSingle
        /// 12.7.2015
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        /// <param name="parameters"></param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException"></param>
        /// <param name="textProNullOnlyMessageBoxException"></param>
        /// <returns></returns>
        public static _eKodyTypuProjektuVazbaAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eKodyTypuProjektuVazbaAgendaP2O, bool>> expression,
            Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // OnlyOne makes the load check for exactly one row, using the two texts. After that,
            // Single throws InvalidOperationException for zero rows or for more than one.
            _eKodyTypuProjektuVazbaAgendaP2O retVal = 
                getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.OnlyOne, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();

            return retVal;
        }



        public override bool UkladatPrimoPresSQL
        {
            // This class always answers false to the base class's question of whether to save
            // directly through SQL.
            get { return (false); }
        }

        /// <summary>
        /// Method GetCYVETOUseUcetniRok
        /// 8.8. 2015
        /// </summary>
        /// <returns></returns>
        public override bool GetCYVETOUseUcetniRok()
        {
            // This class always answers false to the base class's question of whether to use the
            // fiscal year.
            return (false);
        }

        #region SelectDistinct
        /// <summary>
        /// Method GetCYVETOUseSelectDistinct
        /// 8.8. 2015
        /// </summary>
        /// <returns></returns>
        public override bool GetCYVETOUseSelectDistinct()
        {
            // Returning false means no DISTINCT is requested for the select described by
            // GetSSWSQLSelectColumns.
            return (false);
        }
        #endregion // SelectDistinct



        #region CYVETOWhereParams
        /// <summary>
        /// These filter settings are kept apart from the lambda filter and are turned into WHERE
        /// text by GetComposedWhere. Id is not declared here, so it must come from the base class.
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            [DefaultValue(null)]
            public DBGuid EKodyTypuProjektu_id_pred { get; set; }

            /// <summary>
            /// The SQL templates use placeholders that addWhereParamToWhere fills in with the
            /// quoted value.
            /// </summary>
            string eKodyTypuProjektu_id_pred_expression
            {
                get
                {
                    return "HL.eKodyTypuProjektu_id_pred = @eKodyTypuProjektu_id_pred";
                }
            }

            string id_expression
            {
                get
                {
                    return "HL.[id] = @id";
                }
            }

            public CYVETOWhereParamsDef()
                : base()
            {
                // The filter starts as a DBGuid converted from a null string. GetComposedWhere
                // checks it with IsNull before it adds the condition.
                EKodyTypuProjektu_id_pred = (string)null;
            }

            public override string GetComposedWhere()
            {
                string whereRes = null;

                if (!Id.IsNull)
                {
                    // The GUID text is put inside single quotes and passed as the value for @id.
                    whereRes = addWhereParamToWhere(whereRes, id_expression, "@id", "'" + Id.ToString() + "'");
                }

                else if (!EKodyTypuProjektu_id_pred.IsNull)
                {
                    // This is reached only when Id is null, so a filter on the predecessor alone
                    // returns every link of that "pred" row.
                    whereRes = addWhereParamToWhere(whereRes, eKodyTypuProjektu_id_pred_expression, "@eKodyTypuProjektu_id_pred", "'" + EKodyTypuProjektu_id_pred.ToString() + "'");
                }

                return whereRes;
            }
        }
        #endregion // CYVETOWhereParams

        /// <summary>
        /// Method CYVETOWhereParams
        /// 11.8. 2015
        /// </summary>
        /// <returns></returns>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                // The getter creates the object on first read, so callers can set fields without a
                // null check. Assigning null resets it to a fresh, empty filter on the next read.
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new CYVETOWhereParamsDef();

                // The storage field is not declared here. The cast throws if it ever holds a
                // where-params object of another type.
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set
            {
                cyvetoWhereParams = value;
            }
        }

        #region CYVETOOrderByColumns
        /// <summary>
        /// Method CYVETOOrderByColumns
        /// 11.8. 2015
        /// </summary>
        /// <returns></returns>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                // Merely reading this property leaves an empty dictionary behind. After that,
                // GetOrderByString calls the base method with an empty map instead of returning
                // null.
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();

                return (cyvetoOrderByColumns);
            }
            set
            {
                cyvetoOrderByColumns = value;
            }
        }
        /// <summary>
        /// GetListFromDBStoreNew sets this field directly, which skips the lazy creation in the
        /// property getter.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
        #endregion // CYVETOOrderByColumns

        protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyTypuProjektuVazbaAgendaP2O, bool>> expression)
        {
            Dictionary<string, string> mdaMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyTypuProjektuVazbaAgendaP2O));
            // The resulting SQL is kept in whereFromExpression and is also returned. It depends on
            // sessionId having been set beforehand.
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mdaMapping);

            return (whereFromExpression);
        }

        /// <summary>
        /// vytvoří orderby string podmínek radaní podle cyvetoOrderByColumns
        /// </summary>
        /// <returns></returns>
        protected override string GetOrderByString()
        {
            string ret = null;

            // With no dictionary, null is returned and no order is given. Any None key is dropped,
            // and each enum becomes its name; for example {None: x, kodPost: y} becomes
            // {"kodPost": y.ToString()}.
            if (cyvetoOrderByColumns != null)
            {
                //vyber ty nenulove radici sloupce
                ret = base.getOrderByString(cyvetoOrderByColumns
                        .Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None)
                        .ToDictionary(k => k.Key.ToString(), v => v.Value.ToString()));
            }

            return ret;
        }

        /// <summary>
        /// Method GetSSWSQLSelectColumns
        /// 11.8. 2015
        /// </summary>
        /// <returns></returns>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            // ColumnExpression is the SQL that gets selected. The joined columns also carry an
            // alias equal to their enum name, so the result column is named after the enum member.
            // The two "Long" columns have only an alias and get their value from
            // dbo.fnc_nazevZkratky. The doubled single quotes are SQL's escape for a quote inside
            // a string literal, so these expressions are meant to sit inside quoted SQL text.
            return new List<SSWSQLSelectColumnDetails>()
            {
                new SSWSQLSelectColumnDetails() { ColumnName = SSWSQLSelectColumnNamesEnum.id.ToString(), ColumnExpression = "HL.[id]" }
                , new SSWSQLSelectColumnDetails() { ColumnName = SSWSQLSelectColumnNamesEnum.lastVersion.ToString(), ColumnExpression = "HL.[lastVersion]" }
                , new SSWSQLSelectColumnDetails() { ColumnName = SSWSQLSelectColumnNamesEnum.eKodyTypuProjektu_id_pred.ToString(), ColumnExpression = "HL.[eKodyTypuProjektu_id_pred]" }

                , new SSWSQLSelectColumnDetails() { ColumnName = SSWSQLSelectColumnNamesEnum.eKodyTypuProjektu_id_post.ToString(), ColumnExpression = "HL.[eKodyTypuProjektu_id_post]" }

                , new SSWSQLSelectColumnDetails() { ColumnName = SSWSQLSelectColumnNamesEnum.kodPred.ToString(), ColumnAlias = SSWSQLSelectColumnNamesEnum.kodPred.ToString(), ColumnExpression = "KTPRED.kodTypProjektu" }
                , new SSWSQLSelectColumnDetails() { ColumnName = SSWSQLSelectColumnNamesEnum.popisPred.ToString(), ColumnAlias = SSWSQLSelectColumnNamesEnum.popisPred.ToString(), ColumnExpression = "KTPRED.popis" }
                , new SSWSQLSelectColumnDetails() { ColumnName = SSWSQLSelectColumnNamesEnum.typPred.ToString(), ColumnAlias = SSWSQLSelectColumnNamesEnum.typPred.ToString(), ColumnExpression = "KTPRED.typ" }
                , new SSWSQLSelectColumnDetails() { ColumnAlias = SSWSQLSelectColumnNamesEnum.typPredLong.ToString(), ColumnExpression = "dbo.fnc_nazevZkratky(''isp_eKodyTypuProjektu'',''typ'', KTPRED.[typ])" }

                , new SSWSQLSelectColumnDetails() { ColumnName = SSWSQLSelectColumnNamesEnum.kodPost.ToString(), ColumnAlias = SSWSQLSelectColumnNamesEnum.kodPost.ToString(), ColumnExpression = "KTPPOST.kodTypProjektu" }
                , new SSWSQLSelectColumnDetails() { ColumnName = SSWSQLSelectColumnNamesEnum.popisPost.ToString(), ColumnAlias = SSWSQLSelectColumnNamesEnum.popisPost.ToString(), ColumnExpression = "KTPPOST.popis" }
                , new SSWSQLSelectColumnDetails() { ColumnName = SSWSQLSelectColumnNamesEnum.typPost.ToString(), ColumnAlias = SSWSQLSelectColumnNamesEnum.typPost.ToString(), ColumnExpression = "KTPPOST.typ" }
                , new SSWSQLSelectColumnDetails() { ColumnAlias = SSWSQLSelectColumnNamesEnum.typPostLong.ToString(), ColumnExpression = "dbo.fnc_nazevZkratky(''isp_eKodyTypuProjektu'',''typ'', KTPPOST.[typ])" }

            };
        }


        /// <summary>
        /// Method GetSSWSQLFromAndJoins
        /// 11.8. 2015
        /// </summary>
        /// <returns></returns>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            // HL is the link table, and both joins read isp_eKodyTypuProjektu. KTPRED is a left
            // join, so a link whose "pred" row is missing still appears with null KTPRED columns.
            // KTPPOST is an inner join, so a link without a matching "post" row is left out of the
            // results. The alias names here must match the prefixes used in GetSSWSQLSelectColumns
            // and in the property attributes.
            return new SSWSQLFromAndJoinsDetails()
            {
                FromDetails = { TableName = "isp_eKodyTypuProjektuVazba", Alias = "HL" }
                , JoinsDetails =
                    {
                        {   "KTPRED",  
                            new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "isp_eKodyTypuProjektu", Alias = "KTPRED", Conditions = "HL.eKodyTypuProjektu_id_pred = KTPRED.id" } 
                        }

            ,   {   "KTPPOST",  
                            new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "isp_eKodyTypuProjektu", Alias = "KTPPOST", Conditions = "HL.eKodyTypuProjektu_id_post = KTPPOST.id" } 
                        }
                    }
            };
        }

        /// <summary>
        /// Method GetCYVETOFixedWhereCondition
        /// 11.8. 2015
        /// </summary>
        /// <returns></returns>
        public override string GetCYVETOFixedWhereCondition()
        {
            // Null means no fixed condition is added beyond the lambda filter, the string filter
            // or CYVETOWhereParams.
            return (null);
        }


        #region Properties
        /// <summary>
        /// Each attribute gives the SQL column that the expression visitor writes for this
        /// property, so each one must name an alias defined in GetSSWSQLFromAndJoins.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get; set; }
        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get; set; }
        [MDASQLSelectColumnMapping("HL.eKodyTypuProjektu_id_pred")]
        public DBGuid EKodyTypuProjektu_id_pred { get; set; }
        [MDASQLSelectColumnMapping("HL.eKodyTypuProjektu_id_post")]
        public DBGuid EKodyTypuProjektu_id_post { get; set; }
        [MDASQLSelectColumnMapping("KTPRED.kodTypProjektu")]
        public DBString KodPred { get; set; }
        [MDASQLSelectColumnMapping("KTPRED.popis")]
        public DBString PopisPred { get; set; }
        [MDASQLSelectColumnMapping("KTPRED.typ")]
        public DBString TypPred { get; set; }
        /// <summary>
        /// There is no mapping attribute here because the value is computed by a function in the
        /// select list. For the same reason this property is missing from the column map used to
        /// translate lambda filters.
        /// </summary>
        public DBString TypPredLong { get; set; }
        [MDASQLSelectColumnMapping("KTPPOST.kodTypProjektu")]
        public DBString KodPost { get; set; }
        [MDASQLSelectColumnMapping("KTPPOST.popis")]
        public DBString PopisPost { get; set; }
        [MDASQLSelectColumnMapping("KTPPOST.typ")]
        public DBString TypPost { get; set; }
        public DBString TypPostLong { get; set; }
        #endregion // Properties

    }
    #endregion

}
