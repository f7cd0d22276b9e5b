namespace CYVETO.WF4
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Linq.Expressions;
    using Microsoft.CSharp;
    using CYVETO.MileRio;
    using CYVETO.Sys.SQLUtils;

    /// <summary>
    /// P2O: DO cWF4RoleSkupinaVazbaUzivatelAgenda
    /// </summary>
    [Serializable]
    public class cWF4RoleSkupinaVazbaUzivatelAgendaP2O : Base4P2O<cWF4RoleSkupinaVazbaUzivatelAgendaP2O, SmallBaseObject>
    {
        #region Definitions

        /// <summary>
        /// Nazev ulozene procedury
        /// </summary>
        protected override string ProcedureName
        {
            get { return "cWF4RoleSkupinaVazbaUzivatelAgenda"; }
        }

        #endregion

        #region Static Methods


        /// <summary>
        /// Nacte udaje z DS a vrati naplneny seznam
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="_addParams"></param>
        /// <param name="_where"></param>
        /// <returns></returns>
        public static List<cWF4RoleSkupinaVazbaUzivatelAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            // The string overload passes the raw where text unchanged, without expression
            // translation.
            return getListFromDBStore(sId, _addParams, _where, SmallBaseObjectUtils.LoadToListDefinitionEnum.All);
        }

        private static List<cWF4RoleSkupinaVazbaUzivatelAgendaP2O> getListFromDBStore(DBGuid sId, 
            Dictionary<AdditionalParamsEnum, object> _addParams = null, 
            string _where = null, 
            SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All,
            string textProViceZaznamuOnlyMessageBoxException = null, 
            string textProNullOnlyMessageBoxException = null)
        {
            cWF4RoleSkupinaVazbaUzivatelAgendaP2O cWF4RoleSkupinaVazbaUzivatelAgendaP2O = new cWF4RoleSkupinaVazbaUzivatelAgendaP2O();
            if (_addParams != null)
            {
                // Every additional parameter is copied by its enum name, so the key names in
                // AdditionalParamsEnum must match the names the data store expects.
                foreach (AdditionalParamsEnum param in _addParams.Keys)
                    cWF4RoleSkupinaVazbaUzivatelAgendaP2O.SetAdditionalParam(param, _addParams[param]);
            }

            // A null where is assigned as is, meaning no extra filter.
            cWF4RoleSkupinaVazbaUzivatelAgendaP2O.Where = _where;

            // The load mode and the two message texts go to the loader, which decides what happens
            // when a Single or SingleOrNull load finds too many or no rows.
            cWF4RoleSkupinaVazbaUzivatelAgendaP2O.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return cWF4RoleSkupinaVazbaUzivatelAgendaP2O.GetList();
        }

        /// <summary>
        /// Nacte udaje z DS a vrati naplneny seznam
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="_addParams"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static List<cWF4RoleSkupinaVazbaUzivatelAgendaP2O> GetListFromDBStore(DBGuid sId,
            Dictionary<AdditionalParamsEnum, object> _addParams = null,
            Expression<Func<cWF4RoleSkupinaVazbaUzivatelAgendaP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.All);
        }

        private static List<cWF4RoleSkupinaVazbaUzivatelAgendaP2O> getListFromDBStore(DBGuid sId,
            Dictionary<AdditionalParamsEnum, object> _addParams = null,
            Expression<Func<cWF4RoleSkupinaVazbaUzivatelAgendaP2O, bool>> expression = null, 
            SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All,
            string textProViceZaznamuOnlyMessageBoxException = null, 
            string textProNullOnlyMessageBoxException = null)
        {
            Dictionary<string, string> columnMapping = Base4P2O<cWF4RoleSkupinaVazbaUzivatelAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(cWF4RoleSkupinaVazbaUzivatelAgendaP2O));
            // The expression is turned into SQL text using the column mapping taken from the
            // MDASQLSelectColumnMapping attributes, so properties with no mapping cannot be
            // filtered on here.
            string whereFromExpress = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMapping);
            
            // Calls the string overload, so from here both public list paths share the same
            // parameter copying and loading code.
            return getListFromDBStore(sId, _addParams, whereFromExpress, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Nastaveni additional parametru (SetAdditionalParam nelze pouzit public, protoze nepouzivat c# typy)
        /// </summary>
        /// <param name="_param"></param>
        /// <param name="_value"></param>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            // The enum name becomes the parameter name, for example
            // AdditionalParamsEnum.cWF4RoleSkupina_id is stored as "cWF4RoleSkupina_id".
            string nameOfParameter = _param.ToString();
            SetAdditionalParam(nameOfParameter, _value);
        }

        /// <summary>
        /// Ziskani additional parametru (GetAdditionalParam nelze pouzit public, protoze nepouzivat c# typy)
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            string nameOfParameter = _param.ToString();
            return GetAdditionalParam(nameOfParameter);
        }

        /// <summary>
        /// Ziskej List nacteny z SSWDB, pro nacitani se pouzije SQL View s previodem na C#
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="whereParams"></param>
        /// <param name="expression"></param>
        /// <param name="orderByColumns"></param>
        /// <returns></returns>
        private static List<cWF4RoleSkupinaVazbaUzivatelAgendaP2O> GetListFromDBStoreNew(DBGuid sId,
            CYVETOWhereParamsDef whereParams = null,
            Expression<Func<cWF4RoleSkupinaVazbaUzivatelAgendaP2O, bool>> expression = null,
            Dictionary<SSWSQLSelectColumnNamesEnum, Base4P2O<cWF4RoleSkupinaVazbaUzivatelAgendaP2O, SmallBaseObject>.CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            cWF4RoleSkupinaVazbaUzivatelAgendaP2O instance = new cWF4RoleSkupinaVazbaUzivatelAgendaP2O();
            // The session must be set before SetWhereStringFromExpressinTree, which reads
            // sessionId while building the filter text.
            instance.sessionId = sId;
            instance.cyvetoOrderByColumns = orderByColumns;
            // The expression filter and CYVETOWhereParams are both set on the instance, so both
            // can shape the same load.
            instance.SetWhereStringFromExpressinTree(expression);
            instance.CYVETOWhereParams = whereParams;

            //nacte data z DB
            instance.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.All);
            return instance.GetList();
        }

        /// <summary>
        /// Vrací pocet zaznamu dle where
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="parameters"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cWF4RoleSkupinaVazbaUzivatelAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            Dictionary<string, string> columnMapping = Base4P2O<cWF4RoleSkupinaVazbaUzivatelAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(cWF4RoleSkupinaVazbaUzivatelAgendaP2O));
            string WhereFromExpress = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMapping);

            // Counts rows in the data store instead of loading them, using the same name
            // ProcedureName returns and the same expression translation as the list loads.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
                    "cWF4RoleSkupinaVazbaUzivatelAgenda", sId
                    , WhereFromExpress, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value))
                    );
        }

        /// <summary>
        /// Test, zda dana tabulka obsahuje data
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cWF4RoleSkupinaVazbaUzivatelAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // Any count above zero means records exist; this needs a count query, not a list load.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Vrati 1 zaznam z DBO, pokud zaznam nenalezne, pak vraci hodnotu Null
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        /// <param name="parameters"></param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text, ktery bude propagovan do vyjimky v pripade vice zaznamu</param>
        /// <returns>cWF4RoleSkupinaVazbaUzivatelAgendaP2O or null</returns>
        public static cWF4RoleSkupinaVazbaUzivatelAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<cWF4RoleSkupinaVazbaUzivatelAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {

            // The SingleOrNull mode lets the loader handle several matching rows, using the given
            // message; SingleOrDefault then gives null when the list is empty.
            return (getListFromDBStore(
                    sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException))
                .SingleOrDefault();
        }


        /// <summary>
        /// Vrati 1 zaznam z DBO 
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        /// <param name="parameters"></param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text, ktery bude propagovan do vyjimky v pripade vice zaznamu</param>
        /// <param name="textProNullOnlyMessageBoxException">Text, ktery bude propagovan do vyjimky v pripade, kdy se nenajde daný zaznam</param>
        /// <returns>cWF4RoleSkupinaVazbaUzivatelAgendaP2O or exception</returns>
        public static cWF4RoleSkupinaVazbaUzivatelAgendaP2O GetSingle(DBGuid sId, Expression<Func<cWF4RoleSkupinaVazbaUzivatelAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Single mode passes both message texts to the loader for the many and none cases;
            // Single() also throws if the returned list does not hold exactly one item.
            return (getListFromDBStore(
                    sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException))
                .Single();
        }

        #endregion

        #region Refactoring, Po Zmene SQL View prebtojit


        /// <summary>
        /// Pokud je true, pak se pri insertu vraci @@identity. Pokud false, pak 0. Pokud null, pak se pouzije query InsertUpdateDeleteExecuteScalar, ktery predpoklada, ze id je predem znamy a jiz je predano jako parametr.
        /// </summary>
        public override bool UkladatPrimoPresSQL { get { return false; } }

        /// <summary>
        /// Zda se bude pouzivat u Get Where Podminka S Uèetním Obdobím (UcetniKonstanty.UcetniObdobi);
        /// </summary>
        /// <returns></returns>
        public override bool GetCYVETOUseUcetniRok() { return false; }

        /// <summary>
        /// Zda se bude pouzivat SELECT DISTINCT
        /// </summary>
        public override bool GetCYVETOUseSelectDistinct() { return false; }

        /// <summary>
        /// Seznam parametru pro where podminku Base VIew
        /// </summary>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                // Created lazily so callers can set filter fields without first assigning an
                // object; the cast assumes the base field holds only CYVETOWhereParamsDef values.
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new CYVETOWhereParamsDef();
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }

            set
            {
                this.cyvetoWhereParams = value;
            }
        }
        
        /// <summary>
        /// Seznam parametru pro OrderBy
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                // Created lazily so callers can add sort columns straight through the property
                // without first assigning a dictionary; a later set of null brings the lazy
                // creation back on the next read.
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }

            set
            {
                this.cyvetoOrderByColumns = value;
            }
        }

        /// <summary>
        /// Ulozi do lokalni where string, ktery se pouzije pro vybrani dat.
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        protected string SetWhereStringFromExpressinTree(Expression<Func<cWF4RoleSkupinaVazbaUzivatelAgendaP2O, bool>> expression)
        {
            Dictionary<string, string> columnMapping = Base4P2O<cWF4RoleSkupinaVazbaUzivatelAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(cWF4RoleSkupinaVazbaUzivatelAgendaP2O));
            // Stores the translated filter in whereFromExpression and also returns it; sessionId
            // must already be set, because it is passed to the translation.
            whereFromExpression = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, columnMapping);
            return whereFromExpression;
        }

        /// <summary>
        /// Ziska Order By Z Parametru CParams.
        /// Pokud retezec order by je od uzivatele pak je nutne disposinifkovat
        /// </summary>
        protected override string GetOrderByString()
        {
            string orderBy = null;

            // Only the backing field is tested, not the CYVETOOrderByColumns property, so reading
            // the order here never creates an empty dictionary; with no columns the result is
            // null.
            if (cyvetoOrderByColumns != null)
                orderBy = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString()
                                                                                                                              , v => (int)v.Value == 0 ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc" : v.Value.ToString()));
            return orderBy;
        }

        /// <summary>
        /// Nazev sloupcu v tabulce. Sloupce jsou z Base View
        /// </summary>
        /// <returns></returns>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return new List<SSWSQLSelectColumnDetails>()
            {
                new SSWSQLSelectColumnDetails()
                {
                    // Each ColumnName here matches a member of SSWSQLSelectColumnNamesEnum, whose
                    // names are used as sort column text in GetOrderByString, so both lists must
                    // change together.
                    ColumnName = "id",
                    ColumnExpression = "HL.[id]"       
                },
                        new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "lastVersion",
                    ColumnExpression = "HL.[lastVersion]"       
                },
                        new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "cWF4RoleSkupina_id",
                    ColumnExpression = "HL.[cWF4RoleSkupina_id]"       
                },
                        new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "cUzivatel_id",
                    ColumnExpression = "HL.[cUzivatel_id]"       
                },
                        new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "moznoZastupovat",
                    ColumnExpression = "HL.[moznoZastupovat]"       
                },
                        new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "login",
                    ColumnExpression = "UZ.login"       
                }
            };
        }

        /// <summary>
        /// From-Join cast v SQL SELECT, ktery se pouzije v LoadData
        /// </summary>
        /// <returns></returns>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            SSWSQLFromAndJoinsDetails sqlFromAndJoins = new SSWSQLFromAndJoinsDetails();
            sqlFromAndJoins.FromDetails.TableName = "cWF4RoleSkupinaVazbaUzivatel";
            sqlFromAndJoins.FromDetails.Alias = "HL";
            // LEFT JOIN keeps link rows whose user has no matching cUzivatel row; for those rows
            // login comes back null instead of the row being dropped.
            sqlFromAndJoins.JoinsDetails.Add("UZ", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()
            {
                IsLeftJoin = true,
                TableName = "cUzivatel",
                Alias = "UZ",
                Conditions = "HL.cUzivatel_id = UZ.id"
            });

            return sqlFromAndJoins;
        }

        /// <summary>
        /// Vraci fixni podminku where (pokud by bylo potreba). Pouzivat zejmena pro metody pouzivane v LinqToSql. Pro ostatni na to je
        /// podminka Where, AdditionalWhereConditions
        /// </summary>
        /// <returns></returns>
        public override string GetCYVETOFixedWhereCondition() { return null; }

        #endregion

        #region Private

        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
        #endregion

        #region P2O Properties

        /// <summary>
        /// 
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get; set; }
        /// <summary>
        /// 
        /// </summary>
        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get; set; }
        /// <summary>
        /// 
        /// </summary>
        [MDASQLSelectColumnMapping("HL.cWF4RoleSkupina_id")]
        public DBGuid CWF4RoleSkupina_id { get; set; }
        /// <summary>
        /// 
        /// </summary>
        [MDASQLSelectColumnMapping("HL.cUzivatel_id")]
        public DBGuid CUzivatel_id { get; set; }
        /// <summary>
        /// 
        /// </summary>
        [MDASQLSelectColumnMapping("HL.moznoZastupovat")]
        public DBBool MoznoZastupovat { get; set; }
        /// <summary>
        /// 
        /// </summary>
        [MDASQLSelectColumnMapping("UZ.login")]
        public DBString Login { get; set; }

        #endregion

        #region DBO Definitions

        /// <summary>
        /// Parametry dostupne pro where
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            public CYVETOWhereParamsDef()
            {
                // The constructor starts the group filter as null so that GetComposedWhere skips
                // it unless a caller sets it.
                this.CWF4RoleSkupina_id = null;
            }

            
            private string cWF4RoleSkupina_id_expression
            {
                get { return "HL.[cWF4RoleSkupina_id]=@cWF4RoleSkupina_id"; }
            }
            /// <summary>
            /// 
            /// </summary>
            [System.ComponentModel.DefaultValue(null)]
            public DBGuid CWF4RoleSkupina_id { get; set; }

            private string id_expression
            {
                get { return "HL.[id] = @id"; }
            }

            /// <summary>
            /// returns Where without keyword WHERE
            /// </summary>
            /// <returns></returns>
            public override string GetComposedWhere()
            {
                // Stays null when neither Id nor CWF4RoleSkupina_id is set, so an empty params
                // object adds no condition at all.
                string where = null;

                if (!this.Id.IsNull)
                    where = addWhereParamToWhere(where, this.id_expression, "@id", "'" + this.Id + "'");
                else
                    if (!this.CWF4RoleSkupina_id.IsNull)
                        where = addWhereParamToWhere(where, this.cWF4RoleSkupina_id_expression, "@cWF4RoleSkupina_id", "'" + this.CWF4RoleSkupina_id + "'");

                return where;
            }
        }

        /// <summary>
        /// Definice Additional Parametru
        /// </summary>
        public enum AdditionalParamsEnum
        {
            /// <summary>
            /// None comes first so it is the default value of this enum.
            /// </summary>
            None
          , orderby
          , join
          , cWF4RoleSkupina_id
        }

        /// <summary>
        /// Definice SQL Columnu
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            /// <summary>
            /// None comes first so it is the default key; GetOrderByString filters it out of
            /// sorting.
            /// </summary>
            None
                      , id
                      , lastVersion
                      , cWF4RoleSkupina_id
                      , cUzivatel_id
                      , moznoZastupovat
                      , login
        }

        #endregion
    }
}
