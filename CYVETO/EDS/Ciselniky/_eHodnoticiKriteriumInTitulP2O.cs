/*
 * Loads rows of isp_eHodnoticiKriteriumTitul (alias HL), inner-joined to
 * isp_eKodyHodnoticiKriterium (alias KHK) for its nazev, into instances of this class through
 * Base4P2O. Each static loader builds a throwaway instance, copies additional parameters and a
 * where string onto it, calls LoadDataFromDataStore and returns GetList. A LINQ predicate is first
 * turned into SQL text using the column mapping for this type. The select, from/join, fixed-where
 * and order-by overrides supply the query parts. GetRecordsCount skips loading and asks the data
 * store only for a row count under the same procedure name.
 */
namespace CYVETO.EDS.Ciselniky
{
    using CYVETO.MileRio;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    [Serializable]
    public class _eHodnoticiKriteriumInTitulP2O: Base4P2O<_eHodnoticiKriteriumInTitulP2O, SmallBaseObject>
    {
        /// <summary>
        /// Keys for additional parameters. SetAdditionalParam, GetAdditionalParam and
        /// GetRecordsCount pass each key on as its ToString name, so the member name is what is
        /// stored, not its number (id becomes "id").
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None = 0,
            
            orderby = 1, 
            
            join = 2, 
            
            id = 3, 
        }

        // Members
        private DBGuid m_Id;
        private DBInt m_LastVersion;
        private DBInt m_Vaha;
        private DBDateTime m_PlatnostOd;
        private DBDateTime m_PlatnostDo;
        private DBGuid m_EKodyHodnoticiKriterium_id;
        private DBGuid m_EKodyFunkceStatu_id;
        private DBString m_Nazev;
        /// <summary>
        /// Stays null until CYVETOOrderByColumns is read or assigned, or GetListFromDBStoreNew sets
        /// it. While it is null, GetOrderByString returns null.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        /// <summary>
        /// GetRecordsCount passes the same literal as its procedure name, so the two strings must
        /// be changed together.
        /// </summary>
        protected override string ProcedureName
        {
            get
            {
                return "_eHodnoticiKriteriumInTitul";
            }
        }

        /// <summary>
        /// Loads with the MoreRows definition and no custom message texts.
        /// </summary>
        public static List<_eHodnoticiKriteriumInTitulP2O> GetListFromDBStore(DBGuid sId, Dictionary<_eHodnoticiKriteriumInTitulP2O.AdditionalParamsEnum, Object> _addParams = null, String _where = null)
        {
            return getListFromDBStore(sId, _addParams, _where);
        }

        /// <summary>
        /// A fresh instance per call keeps parameters and where text from carrying over between
        /// calls. loadToListDefinition and the two message texts go straight to the base load;
        /// GetSingle and GetSingleOrNull use them to ask for exactly one row or at most one row.
        /// </summary>
        private static List<_eHodnoticiKriteriumInTitulP2O> getListFromDBStore(DBGuid sId, Dictionary<_eHodnoticiKriteriumInTitulP2O.AdditionalParamsEnum, Object> _addParams = null, String _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.MoreRows, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            _eHodnoticiKriteriumInTitulP2O rozhraniObj = new _eHodnoticiKriteriumInTitulP2O();
            // A null dictionary skips this step. Otherwise each key goes through the enum
            // overload, so it reaches the base as its name string.
            if (_addParams != null) foreach (_eHodnoticiKriteriumInTitulP2O.AdditionalParamsEnum key in _addParams.Keys) rozhraniObj.SetAdditionalParam(key, _addParams[key]);
            // A null _where is assigned as it is.
            rozhraniObj.Where = _where;
            rozhraniObj.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return rozhraniObj.GetList();
        }

        public static List<_eHodnoticiKriteriumInTitulP2O> GetListFromDBStore(DBGuid sId, Dictionary<_eHodnoticiKriteriumInTitulP2O.AdditionalParamsEnum, Object> _addParams = null, Expression<Func<_eHodnoticiKriteriumInTitulP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression);
        }

        /// <summary>
        /// The predicate is translated against the column mapping for this type (the properties
        /// carry MDASQLSelectColumnMapping attributes, e.g. Nazev to KHK.nazev). The work then
        /// continues in the string overload with the same definition and message texts.
        /// </summary>
        private static List<_eHodnoticiKriteriumInTitulP2O> getListFromDBStore(DBGuid sId, Dictionary<_eHodnoticiKriteriumInTitulP2O.AdditionalParamsEnum, Object> _addParams = null, Expression<Func<_eHodnoticiKriteriumInTitulP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.MoreRows, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            Dictionary<String, String> mapping = Base4P2O<_eHodnoticiKriteriumInTitulP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eHodnoticiKriteriumInTitulP2O));
            String _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mapping);
            return getListFromDBStore(sId, _addParams, _where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Hands the base the member name, so AdditionalParamsEnum.orderby arrives as "orderby".
        /// </summary>
        public void SetAdditionalParam(_eHodnoticiKriteriumInTitulP2O.AdditionalParamsEnum _param, Object _value)
        {
            string param = _param.ToString();
            base.SetAdditionalParam(param, _value);
        }

        public Object GetAdditionalParam(_eHodnoticiKriteriumInTitulP2O.AdditionalParamsEnum _param)
        {
            string param = _param.ToString();
            return base.GetAdditionalParam(param);
        }

        // ------------- new methods 
        private static List<_eHodnoticiKriteriumInTitulP2O> GetListFromDBStoreNew(DBGuid sId, _eHodnoticiKriteriumInTitulP2O.CYVETOWhereParamsDef whereParams = null, Expression<Func<_eHodnoticiKriteriumInTitulP2O, bool>> expression = null, Dictionary<_eHodnoticiKriteriumInTitulP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            // sessionId must be set before SetWhereStringFromExpressinTree, because that method
            // reads it to build the where text. The where params and order-by dictionary are kept
            // on the instance for GetComposedWhere and GetOrderByString during the load.
            _eHodnoticiKriteriumInTitulP2O rozhraniObj = new _eHodnoticiKriteriumInTitulP2O();
            rozhraniObj.sessionId = sId;
            rozhraniObj.cyvetoOrderByColumns = orderByColumns;
            rozhraniObj.SetWhereStringFromExpressinTree(expression);
            rozhraniObj.CYVETOWhereParams = whereParams;

            rozhraniObj.LoadDataFromDataStore(sId);
            return rozhraniObj.GetList();
        }

        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eHodnoticiKriteriumInTitulP2O, bool>> expression = null, Dictionary<_eHodnoticiKriteriumInTitulP2O.AdditionalParamsEnum, object> parameters = null)
        {
            // Builds the where text the same way as the list loaders, but no rows are
            // materialized.
            Dictionary<String, String> mapping = Base4P2O<_eHodnoticiKriteriumInTitulP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eHodnoticiKriteriumInTitulP2O));
            string whereString = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mapping);

            // Parameters are rekeyed by enum name (id becomes "id"). When none are given, null is
            // passed instead of an empty dictionary.
            return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(procedureName: "_eHodnoticiKriteriumInTitul", sessionId: sId, where: whereString, parameters: CYVETO.MileRio.CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<_eHodnoticiKriteriumInTitulP2O, bool>> expression, Dictionary<_eHodnoticiKriteriumInTitulP2O.AdditionalParamsEnum, object> parameters = null)
        {
            // One count query decides the result: true for a count of 1 or more, false for 0.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        public static _eHodnoticiKriteriumInTitulP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eHodnoticiKriteriumInTitulP2O, bool>> expression, Dictionary<_eHodnoticiKriteriumInTitulP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // LoadSingleOrNull asks the load for zero or one row, and the custom text is the
            // message for more than one. SingleOrDefault then gives null on an empty list and
            // throws if the list holds more than one item.
            return getListFromDBStore(sId, parameters, expression, loadToListDefinition: SmallBaseObjectUtils.LoadToListDefinitionEnum.LoadSingleOrNull, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        public static _eHodnoticiKriteriumInTitulP2O GetSingle(DBGuid sId, Expression<Func<_eHodnoticiKriteriumInTitulP2O, bool>> expression, Dictionary<_eHodnoticiKriteriumInTitulP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // LoadSingle asks for exactly one row and carries both message texts. Single throws on
            // an empty list or on more than one item.
            return getListFromDBStore(sId, parameters, expression, loadToListDefinition: SmallBaseObjectUtils.LoadToListDefinitionEnum.LoadSingle, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException: textProNullOnlyMessageBoxException).Single();
        }

        #region sswsql 
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            private string id_expression
            {
                get
                {
                    return "HL.[id] = @id";
                }
            }

            public CYVETOWhereParamsDef()
                : base()
            {
            }

            public override string GetComposedWhere()
            {
                string returnString = null;

                // Id is inherited from SSWSQLWhereParamsBase. When it is null nothing is added and
                // the method returns null.
                if (!Id.IsNull)
                {
                    // The value is Id's text wrapped in single quotes and handed to
                    // addWhereParamToWhere together with the placeholder name "@id".
                    returnString = addWhereParamToWhere(returnString, id_expression, "@id", "'" + Id.ToString() + "'");
                }
                                
                return returnString;
            }
        }
        
        /// <summary>
        /// Member names match the ColumnName strings in GetSSWSQLSelectColumns. GetOrderByString
        /// sends members onward by name, so spelling must stay in step with those columns; None is
        /// filtered out.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None = 0,
            
            id = 1,
            lastVersion = 2,
            vaha = 3,
            platnostOd = 4,
            platnostDo = 5,
            eKodyHodnoticiKriterium_id = 6,
            eKodyFunkceStatu_id = 7,
            nazev = 8
        }
        
        public override bool UkladatPrimoPresSQL { get { return false; } }
        
        // zamezime pouzity funkcnosti vociGetCYVETOUseUcetniRok (nastaveni pouze pres P2O) 
         public override bool GetCYVETOUseUcetniRok() { return false; } // tady urcite true nebude 
         
         // zamezime pouzity funkcnosti 
         public override bool GetCYVETOUseSelectDistinct() { return false; } // tady urcite true nebude 

        // VychoziWhere
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                // Creates an empty definition on the first read, so callers can set fields without
                // a null check. The cast throws InvalidCastException if the base field holds
                // another SSWSQLWhereParamsBase subtype.
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new CYVETOWhereParamsDef();
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set
            {
                // Assigning null makes the next read create a fresh empty definition.
                cyvetoWhereParams = value;
            }
        }

        public Dictionary<_eHodnoticiKriteriumInTitulP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                // Reading this property leaves the field non-null, so GetOrderByString then passes
                // an empty dictionary on instead of returning null.
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }
            set
            {
                cyvetoOrderByColumns = value;
            }
        }

        protected string SetWhereStringFromExpressinTree(System.Linq.Expressions.Expression<System.Func<_eHodnoticiKriteriumInTitulP2O, bool>> expression)
        {
            Dictionary<String, String> mapping = GetMDASQLSelectColumnMapping(typeof(_eHodnoticiKriteriumInTitulP2O));
            // Reads sessionId from the instance, stores the text in whereFromExpression and
            // returns it.
            whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mapping);
            return whereFromExpression;
        }

        protected override string GetOrderByString()
        {
            string retVal = null;
            // Drops None entries, keys each remaining entry by member name and maps each direction
            // through getAscDescOrderBy. For example, {None: x, vaha: y} becomes one entry keyed
            // "vaha".
            if (cyvetoOrderByColumns != null)
                retVal = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => getAscDescOrderBy(v.Value)));
            return retVal;
        }

        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            // Seven columns come from HL and nazev from the joined KHK. The names here, the enum
            // members and the property attributes describe the same set.
            return new List<SSWSQLSelectColumnDetails>()
                    {  
                        new SSWSQLSelectColumnDetails(){ColumnName="id",ColumnExpression="HL.[id]"},
                        new SSWSQLSelectColumnDetails(){ColumnName="lastVersion",ColumnExpression="HL.[lastVersion]"},
                        new SSWSQLSelectColumnDetails(){ColumnName="vaha",ColumnExpression="HL.[vaha]"},
                        new SSWSQLSelectColumnDetails(){ColumnName="platnostOd",ColumnExpression="HL.[platnostOd]"},
                        new SSWSQLSelectColumnDetails(){ColumnName="platnostDo",ColumnExpression="HL.[platnostDo]"},
                        new SSWSQLSelectColumnDetails(){ColumnName="eKodyHodnoticiKriterium_id",ColumnExpression="HL.[eKodyHodnoticiKriterium_id]"},
                        new SSWSQLSelectColumnDetails(){ColumnName="eKodyFunkceStatu_id",ColumnExpression="HL.[eKodyFunkceStatu_id]"},
                        new SSWSQLSelectColumnDetails(){ColumnName="nazev",ColumnExpression="KHK.nazev"}
                    };
        }

        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            // With IsLeftJoin false the join is not a left join, so HL rows without a KHK row
            // matching eKodyHodnoticiKriterium_id drop out of every result.
            SSWSQLFromAndJoinsDetails fd = new SSWSQLFromAndJoinsDetails()
            {
                FromDetails = { TableName = "isp_eHodnoticiKriteriumTitul", Alias = "HL" },
                JoinsDetails = {
                                    { "KHK", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails(){IsLeftJoin=false, TableName="isp_eKodyHodnoticiKriterium",Alias="KHK",Conditions="HL.eKodyHodnoticiKriterium_id = KHK.id"} }
                                }
            };
                return fd;
        }

        public override string GetCYVETOFixedWhereCondition()
        {
            // Here @id is compared with eKodyFunkceStatu_id, not with HL.id. This class never
            // binds it directly; AdditionalParamsEnum.id shares the name. Only rows whose
            // platnostDo is null pass.
            return "HL.eKodyFunkceStatu_id = @id and HL.platnostDo is null";
        }

        // sloupec Id
        [Sys.SQLUtils.MDASQLSelectColumnMappingAttribute("HL.id")]
        public DBGuid Id
        {
            // Each property's attribute names the SQL column the expression visitor writes when
            // the property appears in a predicate.
            get { return m_Id; }
            set { m_Id = value; }
        }
        
        // sloupec LastVersion
        [Sys.SQLUtils.MDASQLSelectColumnMappingAttribute("HL.lastVersion")]
        public DBInt LastVersion
        {
            get { return m_LastVersion; }
            set { m_LastVersion = value; }
        }
        
        // sloupec Vaha
        [Sys.SQLUtils.MDASQLSelectColumnMappingAttribute("HL.vaha")]
        public DBInt Vaha
        {
            get { return m_Vaha; }
            set { m_Vaha = value; }
        }
        
        // sloupec PlatnostOd
        [Sys.SQLUtils.MDASQLSelectColumnMappingAttribute("HL.platnostOd")]
        public DBDateTime PlatnostOd
        {
            get { return m_PlatnostOd; }
            set { m_PlatnostOd = value; }
        }
        
        // sloupec PlatnostDo
        [Sys.SQLUtils.MDASQLSelectColumnMappingAttribute("HL.platnostDo")]
        public DBDateTime PlatnostDo
        {
            get { return m_PlatnostDo; }
            set { m_PlatnostDo = value; }
        }
        
        // sloupec EKodyHodnoticiKriterium_id
        [Sys.SQLUtils.MDASQLSelectColumnMappingAttribute("HL.eKodyHodnoticiKriterium_id")]
        public DBGuid EKodyHodnoticiKriterium_id
        {
            get { return m_EKodyHodnoticiKriterium_id; }
            set { m_EKodyHodnoticiKriterium_id = value; }
        }
        
        // sloupec EKodyFunkceStatu_id
        [Sys.SQLUtils.MDASQLSelectColumnMappingAttribute("HL.eKodyFunkceStatu_id")]
        public DBGuid EKodyFunkceStatu_id
        {
            get { return m_EKodyFunkceStatu_id; }
            set { m_EKodyFunkceStatu_id = value; }
        }
        
        // sloupec Nazev
        [Sys.SQLUtils.MDASQLSelectColumnMappingAttribute("KHK.nazev")]
        public DBString Nazev
        {
            // Maps to KHK.nazev, so a predicate on Nazev filters on the joined table rather than
            // on HL.
            get { return m_Nazev; }
            set { m_Nazev = value; }
        }
        

        public bool CYVETOExpressionIsAktual()
        {
            // Returns true for every instance, with no condition.
            return true;
        }
        
        #endregion

        // Constructors
        public _eHodnoticiKriteriumInTitulP2O()
            : base()
        {
        }
    }
}
