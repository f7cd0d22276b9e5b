/*
 * Loads rows of isp_eProjektUcastnik, under the alias HL, with the columns id, lastVersion and
 * obchodniJmeno, and counts them under the name _eProjektUcastnikPaged. The static entry points
 * each build a new instance and copy the caller's additional parameters onto it under their enum
 * names. They then set a where string, given directly or translated from an expression with the HL
 * mappings on the properties, call LoadDataFromDataStore and return GetList. Ordering is read from
 * the CYVETOOrderByColumns dictionary, and id or eProjekt_id filters are composed by the nested
 * CYVETOWhereParamsDef. GetListFromDBStoreNew sets both, together with the session id, before it
 * loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio;
using CYVETO.EDS.Base;
using CYVETO.MileRio.Exceptions;
using System.Data;


namespace CYVETO.EDS.Akce
{
    [System.Serializable]
    public class _eProjektUcastnikPagedP2O : Base4P2O<_eProjektUcastnikPagedP2O, SmallBaseObject>
    {
        /// <summary>
        /// SetAdditionalParam and GetAdditionalParam use each member's name as the key, so
        /// pageNumber is stored as "pageNumber"; renaming a member changes the key.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
            orderby,
            join,
		pageNumber,
		rowsPerPage,
		eProjekt_id
        }
        /// <summary>
        /// GetRecordsCount passes this same name as a literal, so the two have to match.
        /// </summary>
        protected override string ProcedureName {
            get {return "_eProjektUcastnikPaged";}
        }

        public static List<_eProjektUcastnikPagedP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            return getListFromDBStore(sId, _addParams, _where);
        }
     
        private static List<_eProjektUcastnikPagedP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.OnlyLoadToList, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
                // A new instance per call, so parameters and where never carry over from one call
                // to the next.
                var p = new _eProjektUcastnikPagedP2O();
                if (_addParams != null)
                {
                    foreach (var key in _addParams.Keys)
                    {
                        p.SetAdditionalParam(key, _addParams[key]);
                    }
                }
                // Where is assigned even when null, and it is set together with the parameters
                // before LoadDataFromDataStore; the load definition and both message texts go
                // straight to that call.
                p.Where = _where;
                p.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
                return p.GetList();
        }
        public static List<_eProjektUcastnikPagedP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, System.Linq.Expressions.Expression<Func<_eProjektUcastnikPagedP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression);
        }
     
        private static List<_eProjektUcastnikPagedP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, System.Linq.Expressions.Expression<Func<_eProjektUcastnikPagedP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.OnlyLoadToList, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
                // The mapping read from this type's attributes is given to the visitor, so the
                // expression is translated against the HL columns; the resulting string then goes
                // through the string overload.
                var mda = GetMDASQLSelectColumnMapping(typeof(_eProjektUcastnikPagedP2O));
                var sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mda);
                return getListFromDBStore(sId, _addParams, sqlWhere, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        public void SetAdditionalParam(AdditionalParamsEnum _param, Object _value)
        {
            var _key = _param.ToString();
            SetAdditionalParam(_key, _value);
        }

        public Object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            var _key = _param.ToString();
            return GetAdditionalParam(_key);
        }

	    private static List<_eProjektUcastnikPagedP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, System.Linq.Expressions.Expression<Func<_eProjektUcastnikPagedP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            {
                var p = new _eProjektUcastnikPagedP2O();

                // sessionId has to be set before SetWhereStringFromExpressinTree, which reads it
                // for the translation.
                p.sessionId = sId;
                p.cyvetoOrderByColumns = orderByColumns;

				// The return value is ignored here; the method also stores its result in
				// whereFromExpression on the instance.
				p.SetWhereStringFromExpressinTree(expression);
                p.CYVETOWhereParams = whereParams;


                p.LoadDataFromDataStore(sId);
                return p.GetList();
            }
         }

        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<_eProjektUcastnikPagedP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
               var mda = GetMDASQLSelectColumnMapping(typeof(_eProjektUcastnikPagedP2O));
                var sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mda);              
                // The enum-keyed dictionary is re-keyed by member name, so eProjekt_id becomes
                // "eProjekt_id"; a null dictionary stays null.
                return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eProjektUcastnikPaged", sId, sqlWhere, 
                    CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<_eProjektUcastnikPagedP2O, bool>> expression , Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // True when the count is above zero.
            return GetRecordsCount(sId, expression , parameters) > 0;
        }

 		public static _eProjektUcastnikPagedP2O GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<_eProjektUcastnikPagedP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // The loader gets the SingleOrDefault definition, and the list is then reduced with
            // LINQ SingleOrDefault, which returns null for no rows and throws for more than one.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrDefault, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        public static _eProjektUcastnikPagedP2O GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<_eProjektUcastnikPagedP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Single throws on an empty list as well as on more than one row.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleRow, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

        public override bool UkladatPrimoPresSQL
        {
            get { return false; }
        }

 		DataPaging paging;
 		public DataPaging Paging { get { return paging; } set { paging = value; } }
      

      
     
        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
        }

         	
  public override bool GetCYVETOUseSelectDistinct()
  {
      return false;  
  }
  


/// <summary>
/// Created on first read, so callers can set fields without a null check. A stored value that is
/// not a CYVETOWhereParamsDef makes the cast throw.
/// </summary>
public CYVETOWhereParamsDef CYVETOWhereParams { get { if (cyvetoWhereParams == null) { cyvetoWhereParams = new CYVETOWhereParamsDef(); } return (CYVETOWhereParamsDef)cyvetoWhereParams; } set { cyvetoWhereParams = value; } }



        /// <summary>
        /// Member names become the column names in GetSSWSQLSelectColumns and the order-by keys;
        /// None is dropped from ordering.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
        	None,

	id,
	lastVersion,
	obchodniJmeno
        }

        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
        /// <summary>
        /// Created empty on first read, so entries can be added straight through the property;
        /// GetOrderByString reads the field, so it never creates one there.
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns { get { if (cyvetoOrderByColumns == null) { cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>(); } return cyvetoOrderByColumns; } set { cyvetoOrderByColumns = value; } }


        /// <summary>
        /// Stores the translated where in whereFromExpression and also returns it; sessionId must
        /// already be set.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<_eProjektUcastnikPagedP2O, bool>> expression)
        {
           var mda = GetMDASQLSelectColumnMapping(typeof(_eProjektUcastnikPagedP2O));
           whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mda);
           return whereFromExpression;                        
        }
		
        protected override string GetOrderByString()
        {
            string orderByStr = null;
            if (cyvetoOrderByColumns != null)
            {
                // Entries keyed None are removed and the rest are re-keyed by name, so an entry
                // for obchodniJmeno is passed under "obchodniJmeno". When no dictionary was ever
                // assigned or created, the result stays null.
                orderByStr = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value));
            }
            return orderByStr;
        }

        public override System.Collections.Generic.List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            // Each ColumnName comes from an enum member name, and each expression uses the HL
            // alias set in GetSSWSQLFromAndJoins.
            return new System.Collections.Generic.List<SSWSQLSelectColumnDetails>{
			                                                                          new SSWSQLSelectColumnDetails{ ColumnName = SSWSQLSelectColumnNamesEnum.id.ToString(), ColumnExpression = "HL.[id]" },
			                                                                          new SSWSQLSelectColumnDetails{ ColumnName = SSWSQLSelectColumnNamesEnum.lastVersion.ToString(), ColumnExpression = "HL.[lastVersion]" },
			                                                                          new SSWSQLSelectColumnDetails{ ColumnName = SSWSQLSelectColumnNamesEnum.obchodniJmeno.ToString(), ColumnExpression = "HL.[obchodniJmeno]" }
			                                                                      };
    }

        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            // HL is the alias that every column expression, mapping attribute and where expression
            // in this file refers to.
            return new SSWSQLFromAndJoinsDetails{ FromDetails = { TableName = "isp_eProjektUcastnik", Alias = "HL" } };
        }

        public override string GetCYVETOFixedWhereCondition()
        {
			return null;
        }

        /// <summary>
        /// The attribute text is read through GetMDASQLSelectColumnMapping when expressions over
        /// this type are translated.
        /// </summary>
        [MDASQLSelectColumnMappingAttribute("HL.id")]
public CYVETO.MileRio.DBGuid Id { get; set; }

        [MDASQLSelectColumnMappingAttribute("HL.lastVersion")]
public CYVETO.MileRio.DBInt LastVersion { get; set; }

        [MDASQLSelectColumnMappingAttribute("HL.obchodniJmeno")]
public CYVETO.MileRio.DBString ObchodniJmeno { get; set; }




		public bool CYVETOExpressionIsAktual()
        {
			return true;
        }


     

[Serializable]
public class CYVETOWhereParamsDef : CYVETO.MileRio.SSWSQLWhereParamsBase
{
    public CYVETOWhereParamsDef()
    {
        // These defaults match the DefaultValue attributes on the properties below.
        PageNumber = -1;
        RowsPerPage = -1;
        EProjekt_id = null;
    }
    //
    // Parametry where
    //
		[System.ComponentModel.DefaultValue(-1)]
public CYVETO.MileRio.DBInt PageNumber { get; set; }

		[System.ComponentModel.DefaultValue(-1)]
public CYVETO.MileRio.DBInt RowsPerPage { get; set; }

        private const string eProjekt_id_expression = "HL.[eProjekt_id]=@eProjekt_id";
		[System.ComponentModel.DefaultValue(null)]
public CYVETO.MileRio.DBGuid EProjekt_id { get; set; }


private const string id_expression = @"HL.[id] = @id";        public override string GetComposedWhere()
        {
            // Id takes precedence: when it is set, only the id condition is added and EProjekt_id
            // is ignored. With both null, the result is null.
            string sWhere = null;
            if (!Id.IsNull)
            {
                sWhere = addWhereParamToWhere(sWhere, id_expression, "@id", "'"+Id+"'");
            }
            else {
if (!EProjekt_id.IsNull)
{
	sWhere = addWhereParamToWhere(sWhere, eProjekt_id_expression, "@eProjekt_id", "'"+EProjekt_id+"'");
}
            }
            return sWhere;
        }
}
    }        
}
