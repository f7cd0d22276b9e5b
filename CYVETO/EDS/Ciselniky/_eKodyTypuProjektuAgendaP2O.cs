/*
 * Maps rows of the isp_eKodyTypuProjektu table, read under the alias HL, onto typed properties and
 * loads them as lists through the inherited data-store machinery. The static entry points build a
 * fresh instance and put additional parameters, a WHERE string or where-params, and order-by
 * settings on it. They then call LoadDataFromDataStore and return GetList. Lambda filters are
 * turned into SQL text by CYVETOExpressionVisitorForLoadToList, using the column mapping that
 * GetMDASQLSelectColumnMapping builds for this type. The column list, the FROM clause and the
 * order-by string reach the base class through overrides, and a nested where-params class can add
 * a filter on id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.MileRio;
using System.Data.SqlClient;
using System.Data;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// trida pro kody typu projektu
    /// </summary>
    [Serializable()]
    public class _eKodyTypuProjektuAgendaP2O : Base4P2O<_eKodyTypuProjektuAgendaP2O,SmallBaseObject>
    { 
        /*************************REGION DEKLARACE ATRIBUTU*************************/ 
        #region DEKLARACE ATRIBUTU

        private DBGuid _id;

        private DBInt _lastVersion;

        private DBString _kodTypProjektu;

        private DBString _popis;

        /// <summary>
        /// Holds display text that the select list computes from dotace with dbo.fnc_nazevZkratky;
        /// no stored column of this name is read.
        /// </summary>
        private DBString _dotaceLong;

        private DBString _dotace;

        private DBBool _uzivatelsky;

        private DBBool _limitka;

        private DBBool _prikaz;

        private DBString _statniRozpocet;

        /// <summary>
        /// Like _dotaceLong, but computed from typ instead of dotace.
        /// </summary>
        private DBString _typLong;

        private DBString _typ;

        private DBDateTime _platnostOd;

        private DBDateTime _platnostDo;

        #endregion
        #region DEKLARACE ENUMU

        /// <summary>
        /// Member names are used verbatim as additional-parameter names, because SetAdditionalParam
        /// and GetAdditionalParam pass _param.ToString(), and GetRecordsCount converts dictionary
        /// keys the same way; renaming a member renames the parameter.
        /// </summary>
        public enum AdditionalParamsEnum { 
  
          None,
          orderby,
          join,
          id
  
        }

        /// <summary>
        /// Member names match the ColumnName or ColumnAlias values in GetSSWSQLSelectColumns,
        /// because GetOrderByString turns each key into text with ToString; None is filtered out
        /// there and never reaches the order-by text.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum { 

          None, 
          id, 
          lastVersion, 
          kodTypProjektu, 
          popis, 
          dotaceLong, 
          dotace, 
          uzivatelsky, 
          limitka, 
          prikaz, 
          statniRozpocet, 
          typLong, 
          typ, 
          platnostOd, 
          platnostDo 

        }

        #endregion
	    /*************************REGION KONSTRUKTORY*************************/
	    #region KONSTRUKTORY

	    /// <summary>
	    /// kontruktor
	    /// </summary>
	    public _eKodyTypuProjektuAgendaP2O()
	    {
        }

        #endregion
        /*************************REGION STATICKE METODY*************************/
        #region STATICKE METODY
        /// <summary>
        /// nazev procedury
        /// </summary>
        protected override string ProcedureName { get { return "_eKodyTypuProjektuAgenda"; } }

        /// <summary>
        /// statickta metoda 
        /// </summary> 
        public static List<_eKodyTypuProjektuAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            // Passes _where unchanged into the shared loader, with loadToListDefinition left at
            // None, so no single-record handling is requested.
            return getListFromDBStore(sId:sId, _addParams:_addParams, _where:_where);
        }

        /// <summary>
        /// getListFromDBStore 
        /// </summary> 
        private static List<_eKodyTypuProjektuAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
          // Each call works on a new instance, so additional params, Where and loaded rows from
          // one query do not carry over into another.
          _eKodyTypuProjektuAgendaP2O _p2o = new _eKodyTypuProjektuAgendaP2O();

          // A null dictionary adds no parameters; each key goes through the enum overload, so its
          // member name becomes the parameter name.
          if (_addParams != null)
          {
              foreach (AdditionalParamsEnum _k in _addParams.Keys)
                  _p2o.SetAdditionalParam(_k, _addParams[_k]);
          }

          // Where is assigned before LoadDataFromDataStore so that the load sees it.
          _p2o.Where = _where;

          // The loadToListDefinition value and the two message texts are only forwarded here;
          // GetSingle and GetSingleOrNull use them to request SelectSingle or SelectSingleOrNull
          // handling.
          _p2o.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
          // Returns the rows that the preceding LoadDataFromDataStore call loaded into this
          // instance.
          return _p2o.GetList();
        }

        /// <summary>
        /// getListFromDBStore 
        /// </summary> 
        public static List<_eKodyTypuProjektuAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, System.Linq.Expressions.Expression<Func<_eKodyTypuProjektuAgendaP2O, bool>> expression = null)
        {
            // Lambda-filter variant; the expression is turned into SQL text before the shared
            // loading path runs.
            return getListFromDBStore(sId, _addParams, expression);
        }

        /// <summary>
        /// getListFromDBStore 
        /// </summary> 
        private static List<_eKodyTypuProjektuAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, System.Linq.Expressions.Expression<Func<_eKodyTypuProjektuAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // The mapping is built from this type, whose properties carry attributes such as
            // HL.kodTypProjektu on KodTypProjektu, so a condition on KodTypProjektu is written
            // against that HL column.
            Dictionary<String, String> _mapping = GetMDASQLSelectColumnMapping(typeof(_eKodyTypuProjektuAgendaP2O));
            String _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, _mapping);
            // The translated string goes through the string overload, so both public entry points
            // end in one loading path.
            return getListFromDBStore(sId, _addParams, _where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        /// <summary>
        /// Converts the enum member to its name, e.g. AdditionalParamsEnum.orderby becomes
        /// "orderby", and stores it through the inherited string-keyed overload.
        /// </summary>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)  
        {
            String parameterName = _param.ToString();
            SetAdditionalParam(parameterName, _value);
        }

        /// <summary>
        /// metoda pro získání dodatecných parametru
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            // Uses the same name conversion as SetAdditionalParam, so a value set with
            // AdditionalParamsEnum.id is read back under "id".
            String parameterName = _param.ToString();
            return GetAdditionalParam(parameterName);
        }


        /// <summary>
        /// Unlike getListFromDBStore, this puts sessionId, order-by columns and where-params on the
        /// instance instead of a WHERE string and additional parameters.
        /// </summary>
        private static List<_eKodyTypuProjektuAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, System.Linq.Expressions.Expression<Func<_eKodyTypuProjektuAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            _eKodyTypuProjektuAgendaP2O _p2o = new _eKodyTypuProjektuAgendaP2O();

            // sessionId has to be set before SetWhereStringFromExpressinTree, because that method
            // passes sessionId to the expression visitor.
            _p2o.sessionId = sId; 
            // Assigned to the field directly, so a null argument leaves GetOrderByString returning
            // null.
            _p2o.cyvetoOrderByColumns = orderByColumns;

            _p2o.SetWhereStringFromExpressinTree(expression);
            _p2o.CYVETOWhereParams = whereParams;

            _p2o.LoadDataFromDataStore(sId);
            return _p2o.GetList();
        }

        /// <summary>
        /// Counts rows without loading them, using the same expression translation as the list
        /// loaders. The procedure name is written here as a literal equal to ProcedureName, and the
        /// two have to stay the same. A null parameters dictionary is passed on as null; otherwise
        /// each key becomes its enum name, as in SetAdditionalParam.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<_eKodyTypuProjektuAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            Dictionary<String, String> _mapping = GetMDASQLSelectColumnMapping(typeof(_eKodyTypuProjektuAgendaP2O));
            String _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, _mapping);
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(procedureName: "_eKodyTypuProjektuAgenda", sessionId: sId, where: _where,
                parameters: CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

        /// <summary>
        /// True exactly when GetRecordsCount returns more than zero for the same expression and
        /// parameters.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<_eKodyTypuProjektuAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        } 

        /// <summary>
        /// Requests SelectSingleOrNull handling from the loader, then applies SingleOrDefault,
        /// which yields null for an empty list and throws InvalidOperationException if the list
        /// holds more than one row.
        /// </summary>
        public static _eKodyTypuProjektuAgendaP2O GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<_eKodyTypuProjektuAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, loadToListDefinition: SmallBaseObjectUtils.LoadToListDefinitionEnum.SelectSingleOrNull, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        /// <summary>
        /// Same path as GetSingleOrNull but with SelectSingle and Single, which throws
        /// InvalidOperationException for an empty list as well as for several rows.
        /// </summary>
        public static _eKodyTypuProjektuAgendaP2O GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<_eKodyTypuProjektuAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, loadToListDefinition: SmallBaseObjectUtils.LoadToListDefinitionEnum.SelectSingle, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException: textProNullOnlyMessageBoxException).Single();
        }
        #endregion  
	    
	    /*************************REGION OVERRIDE*************************/
	    #region OVERRIDE

	    /// <summary>
	    /// override metoda 
	    /// </summary>
	    public override bool UkladatPrimoPresSQL
	    {
	        get
	        {
		        // Fixed to false for this type, whatever the instance holds; the two overrides
		        // below likewise return constant false.
		        return false;
	        }
	    }

	    /// <summary>
	    /// override metoda 
	    /// </summary>
	    public override bool GetCYVETOUseUcetniRok()
	    {
            return false;
	    }

	    /// <summary>
	    /// override metoda 
	    /// </summary>
	    public override bool GetCYVETOUseSelectDistinct()
	    {
            return false;
	    }

        /// <summary>
        /// Exposes the inherited cyvetoWhereParams field typed as the nested CYVETOWhereParamsDef.
        /// </summary>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                // Created lazily, so the getter never returns null and callers can set Id on it
                // directly.
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new CYVETOWhereParamsDef();
                // The setter accepts only CYVETOWhereParamsDef, so any value stored through this
                // property passes the cast.
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set
            {
                cyvetoWhereParams = value;
            }
        }

        /// <summary>
        /// Stays null until something sets it or the property getter runs; GetOrderByString reads
        /// this field, not the property.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                // Lazy creation lets callers add entries directly; once this getter has run, the
                // field is an empty dictionary rather than null.
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }
            set
            {
                cyvetoOrderByColumns = value;
            }
        }

        /// <summary>
        /// Stores the translated filter in the inherited whereFromExpression field and also returns
        /// it. It reads sessionId, so sessionId must be assigned first. A null expression is passed
        /// to the visitor as is.
        /// </summary>
        protected String SetWhereStringFromExpressinTree(System.Linq.Expressions.Expression<Func<_eKodyTypuProjektuAgendaP2O, bool>> expression)
        {
            Dictionary<String, String> _mapping = GetMDASQLSelectColumnMapping(typeof(_eKodyTypuProjektuAgendaP2O));
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, _mapping);
            return whereFromExpression;
        }

        /// <summary>
        /// Returns null when no order-by dictionary was ever assigned or created.
        /// </summary>
        protected override String GetOrderByString()
        {
            String orderString = null;
            if (cyvetoOrderByColumns != null)
            {
                // Entries keyed None are dropped and the rest become text pairs; for example, a
                // popis key becomes "popis", and its direction value becomes its own ToString
                // text. Duplicate keys cannot occur because the source dictionary keys are already
                // unique.
                orderString = getOrderByString(cyvetoOrderByColumns
                    .Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None)
                    .ToDictionary(k => k.Key.ToString(), v => v.Value.ToString()));
            }

            return orderString;
        }

        /// <summary>
        /// Builds a new list on every call, in the same order as the fields. Plain columns use
        /// ColumnName. dotaceLong and typLong use ColumnAlias, because their value is the result of
        /// dbo.fnc_nazevZkratky over dotace or typ rather than a stored column. The doubled single
        /// quotes inside those expressions are T-SQL's escape for one quote within a string
        /// literal.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        { 
            return new List<SSWSQLSelectColumnDetails>()
            { 
    
                new SSWSQLSelectColumnDetails() { ColumnName = "id", ColumnExpression = "HL.[id]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "kodTypProjektu", ColumnExpression = "HL.[kodTypProjektu]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "popis", ColumnExpression = "HL.[popis]" },
                new SSWSQLSelectColumnDetails() { ColumnAlias = "dotaceLong", ColumnExpression = "dbo.fnc_nazevZkratky(''isp_eKodyTypuProjektu'',''dotace'', HL.[dotace])" },
                new SSWSQLSelectColumnDetails() { ColumnName = "dotace", ColumnExpression = "HL.[dotace]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "uzivatelsky", ColumnExpression = "HL.[uzivatelsky]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "limitka", ColumnExpression = "HL.[limitka]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "prikaz", ColumnExpression = "HL.[prikaz]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "statniRozpocet", ColumnExpression = "HL.[statniRozpocet]" },
                new SSWSQLSelectColumnDetails() { ColumnAlias = "typLong", ColumnExpression = "dbo.fnc_nazevZkratky(''isp_eKodyTypuProjektu'',''typ'', HL.[typ])" },
                new SSWSQLSelectColumnDetails() { ColumnName = "typ", ColumnExpression = "HL.[typ]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "platnostOd", ColumnExpression = "HL.[platnostOd]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "platnostDo", ColumnExpression = "HL.[platnostDo]" } 
            };
        }


        /// <summary>
        /// Gives only the FROM table, with no joins. Its alias HL matches the HL prefix used in the
        /// column expressions, the mapping attributes and the id filter of CYVETOWhereParamsDef.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins() 
        { 
            return new SSWSQLFromAndJoinsDetails() { 

                FromDetails = { TableName = "isp_eKodyTypuProjektu", Alias = "HL" }

            };
        }

        /// <summary>
        /// No fixed condition is supplied for this type, so only the caller's WHERE string,
        /// expression or where-params restrict the rows.
        /// </summary>
        public override String GetCYVETOFixedWhereCondition()
        {
            return null;
        }

        /// <summary>
        /// This SQL column is what the mapping built by GetMDASQLSelectColumnMapping pairs with the
        /// property when a lambda filter refers to it.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion
        {
            get { return _lastVersion; }
            set { _lastVersion = value; }
        }

        [MDASQLSelectColumnMapping("HL.kodTypProjektu")]
        public DBString KodTypProjektu
        {
            get { return _kodTypProjektu; }
            set { _kodTypProjektu = value; }
        }

        [MDASQLSelectColumnMapping("HL.popis")]
        public DBString Popis
        {
            get { return _popis; }
            set { _popis = value; }
        }

        /// <summary>
        /// Carries no column-mapping attribute, since its value comes from the computed dotaceLong
        /// expression rather than a column of HL.
        /// </summary>
        public DBString DotaceLong
        {
            get { return _dotaceLong; }
            set { _dotaceLong = value; }
        }

        [MDASQLSelectColumnMapping("HL.dotace")]
        public DBString Dotace
        {
            get { return _dotace; }
            set { _dotace = value; }
        }

        [MDASQLSelectColumnMapping("HL.uzivatelsky")]
        public DBBool Uzivatelsky
        {
            get { return _uzivatelsky; }
            set { _uzivatelsky = value; }
        }

        [MDASQLSelectColumnMapping("HL.limitka")]
        public DBBool Limitka
        {
            get { return _limitka; }
            set { _limitka = value; }
        }

        [MDASQLSelectColumnMapping("HL.prikaz")]
        public DBBool Prikaz
        {
            get { return _prikaz; }
            set { _prikaz = value; }
        }

        [MDASQLSelectColumnMapping("HL.statniRozpocet")]
        public DBString StatniRozpocet
        {
            get { return _statniRozpocet; }
            set { _statniRozpocet = value; }
        }

        /// <summary>
        /// Likewise unmapped; it holds the typLong value computed from typ.
        /// </summary>
        public DBString TypLong
        {
            get { return _typLong; }
            set { _typLong = value; }
        }

        [MDASQLSelectColumnMapping("HL.typ")]
        public DBString Typ
        {
            get { return _typ; }
            set { _typ = value; }
        }

        [MDASQLSelectColumnMapping("HL.platnostOd")]
        public DBDateTime PlatnostOd
        {
            get { return _platnostOd; }
            set { _platnostOd = value; }
        }

        [MDASQLSelectColumnMapping("HL.platnostDo")]
        public DBDateTime PlatnostDo
        {
            get { return _platnostDo; }
            set { _platnostDo = value; }
        }


        /// <summary>
        /// Optional structured filter that GetListFromDBStoreNew assigns through the
        /// CYVETOWhereParams property.
        /// </summary>
        [Serializable()]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            private String id_expression { get { return "HL.[id] = @id"; } }
            /// <summary>
            /// Builds the condition only from Id; when Id is null, nothing is added and null is
            /// returned.
            /// </summary>
            public override string GetComposedWhere()
            {
                String whereCondition = null;
  
                if (!Id.IsNull)
                {
                    // Wraps the id text in single quotes as a SQL string literal, so an Id whose
                    // text is X becomes 'X'. It passes that value with the @id placeholder of
                    // id_expression to addWhereParamToWhere, starting from the null condition.
                    whereCondition = addWhereParamToWhere(whereCondition, this.id_expression, "@id", "'" + Id.ToString() + "'");
                }
          
                return whereCondition;
            }
        }

        /// <summary>
        /// Returns constant true, independent of any expression or instance state.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }

        #endregion
    }
}
