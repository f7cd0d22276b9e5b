//------------------------------------------------------------------------ 
// 
// CYVETO pro .NET 3.5 
// třída cPrekladAplikaceAgendaP2O persistentního objektu (Mda objekt: cPrekladAplikaceAgenda (id=461)) 
//  
// Generováno:
//  		Datum: 12.7.2019 12:27:46
// 		Generátorem: "cGeneratorP2OCs" verze 1.00.003 build 31.5.2019 15:52:00
//
// Tento soubor je automaticky generován - neměňte ho !!! 
//
// Všechny drobné úpravy (přejmenování proměnné a pod.) co se v kódu udělají ručně, 
// budou přepsány při příším generování. Takže se vám to vrátí do původního stavu. 
//   
// To je záměr - všechny objekty co jsou vygenerovány by měli mít stejný zápis.  
//  						 
//------------------------------------------------------------------------ 

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Třída (dědící ze třídy Base4P2O) persistentního objektu (cPrekladAplikaceAgenda (id=461)).
    /// </summary>
    [Serializable]
  public class cPrekladAplikaceAgendaP2O : Base4P2O<cPrekladAplikaceAgendaP2O, SmallBaseObject> 
  {
    /// <summary>
    /// The literal returned here is the same one GetRecordsCount passes as its procedure name, so a
    /// change to one must be made to the other as well.
    /// </summary>
    protected override string ProcedureName
    {
	get { return "cPrekladAplikaceAgenda"; }
    }

    #region Methods (general to P2O)
    
    /// <summary>
    /// Loads with a raw SQL where string and always uses the All definition, so no single-row check
    /// is asked for and both message texts stay null.
    /// </summary>
    public static List<cPrekladAplikaceAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
    {
    	SmallBaseObjectUtils.LoadToListDefinitionEnum _loadDefin = SmallBaseObjectUtils.LoadToListDefinitionEnum.All;
    	return getListFromDBStore(sId, _addParams, _where, _loadDefin);
    }
    
   	/// <summary>
   	/// Builds a fresh instance that carries the query settings (additional params, Where), loads
   	/// rows into it from the data store and returns that instance's list. The load definition and
   	/// the two message texts are passed unchanged to LoadDataFromDataStore.
   	/// </summary>
   	private static List<cPrekladAplikaceAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
	    cPrekladAplikaceAgendaP2O cPrekladAplikaceAgendaP2Os = new cPrekladAplikaceAgendaP2O();
	    // A null dictionary skips the copy loop, and an empty one copies nothing; either way the
	    // load runs without additional params.
	    if (_addParams != null)
	    	{
                // Each key goes through the enum overload of SetAdditionalParam, which stores it
                // under the member's name; for example AdditionalParamsEnum.join is stored as
                // "join".
                foreach (AdditionalParamsEnum _key in _addParams.Keys) cPrekladAplikaceAgendaP2Os.SetAdditionalParam(_key, _addParams[_key]);
	    	}
	    // A null _where is assigned as it is.
	    cPrekladAplikaceAgendaP2Os.Where = _where;
	    
        // Params and Where are set first, on the same instance that is loaded here.
        cPrekladAplikaceAgendaP2Os.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
	    return cPrekladAplikaceAgendaP2Os.GetList();
    }
    
    #region transitional methods (jenom pro zajištění zpětné kompatibility)
    
    /// <summary>
    /// The expression overload turns the lambda into a SQL where string through the private worker
    /// below, using the All definition.
    /// </summary>
    public static List<cPrekladAplikaceAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<cPrekladAplikaceAgendaP2O, bool>> expression = null)
    {
        return getListFromDBStore(sId, _addParams, expression);
    }
    
    /// <summary>
    /// Gets the column mapping for this type and has CYVETOExpressionVisitorForLoadToList build SQL
    /// text from the expression. That text then goes to the string-based worker, so both public
    /// paths end in the same load.
    /// </summary>
    private static List<cPrekladAplikaceAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<cPrekladAplikaceAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
        // The properties below carry MDASQLSelectColumnMapping attributes such as "HL.id" and
        // "MO.kodModulu", which are the column expressions that appear in this type's SQL.
        Dictionary<string, string> mdaSQLSelectColumnMapping =
            GetMDASQLSelectColumnMapping(typeof(cPrekladAplikaceAgendaP2O));
        string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaSQLSelectColumnMapping);
    	return getListFromDBStore(sId, _addParams, _where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    }

    #endregion
    
    /// <summary>
    /// Converts the enum member to its name and stores the value under that name; for example
    /// AdditionalParamsEnum.orderby becomes "orderby".
    /// </summary>
    public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
    {
        string _paramName = _param.ToString();
        SetAdditionalParam(_paramName, _value);
    }

    /// <summary>
    /// Reads back under the same name string that the setter above uses.
    /// </summary>
    public object GetAdditionalParam(AdditionalParamsEnum _param)
    {
        string _paramName = _param.ToString();
        return GetAdditionalParam(_paramName);
    }
       /// <summary>
       /// The member names are used as parameter names through ToString, both here and in
       /// GetRecordsCount, so renaming a member changes the key that is sent. None is not filtered
       /// out anywhere in this class.
       /// </summary>
       public enum AdditionalParamsEnum {
            None,
            orderby,
            join,
            id
        }
        
    #endregion
    
    
    #region Methods (general - specific to cPrekladAplikaceAgendaP2O)
    
    /// <summary>
    /// Configures a new instance with session, order-by columns, an expression-built where and
    /// where params, then loads with All and no message texts. It sets neither Where nor additional
    /// params.
    /// </summary>
    private static List<cPrekladAplikaceAgendaP2O> GetListFromDBStoreNew(DBGuid sId, cPrekladAplikaceAgendaP2O.CYVETOWhereParamsDef whereParams = null, Expression<Func<cPrekladAplikaceAgendaP2O, bool>> expression = null, Dictionary<cPrekladAplikaceAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null) 
    { 
	    cPrekladAplikaceAgendaP2O cPrekladAplikaceAgendaP2O = new cPrekladAplikaceAgendaP2O();
	    // This must come before SetWhereStringFromExpressinTree, which reads sessionId when it
	    // builds the where text.
	    cPrekladAplikaceAgendaP2O.sessionId = sId;
	    // Assigns the backing field directly, so a null argument stays null and GetOrderByString
	    // then returns null.
	    cPrekladAplikaceAgendaP2O.cyvetoOrderByColumns = orderByColumns;
	    cPrekladAplikaceAgendaP2O.SetWhereStringFromExpressinTree(expression);
	    // A null here is stored as null; the CYVETOWhereParams getter later replaces it with an
	    // empty CYVETOWhereParamsDef.
	    cPrekladAplikaceAgendaP2O.CYVETOWhereParams = whereParams;
	    
	    cPrekladAplikaceAgendaP2O.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.All, null, null);
	    return cPrekladAplikaceAgendaP2O.GetList();
    } 
    
    /// <summary>
    /// Counts matching rows without loading them. It builds the where text from the expression the
    /// same way the list loader does, and converts the param keys to their enum names; a null
    /// dictionary is passed on as null.
    /// </summary>
    public static int GetRecordsCount(DBGuid sId, Expression<Func<cPrekladAplikaceAgendaP2O, bool>> expression = null, Dictionary<cPrekladAplikaceAgendaP2O.AdditionalParamsEnum, object> parameters = null)
    {
        Dictionary<string, string> mdaSQLSelectColumnMapping =
            GetMDASQLSelectColumnMapping(typeof(cPrekladAplikaceAgendaP2O));
        string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaSQLSelectColumnMapping);
        
    	// Must match ProcedureName, which returns the same literal.
    	string _procedureNameString = "cPrekladAplikaceAgenda";
    	return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(_procedureNameString, sId, _where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k=>k.Key.ToString(),v=>v.Value)));
    }		
    
    /// <summary>
    /// Returns true only when the count is at least one, so a count of 0 gives false.
    /// </summary>
    public static bool ExistsRecords(DBGuid sId, Expression<Func<cPrekladAplikaceAgendaP2O, bool>> expression, Dictionary<cPrekladAplikaceAgendaP2O.AdditionalParamsEnum, object> parameters = null)
    {
    	return GetRecordsCount(sId, expression, parameters) > 0;
    }
    
    /// <summary>
    /// Loads with the SingleOrNull definition and the text for more than one record.
    /// SingleOrDefault then gives null for an empty list and the only element for a one-item list.
    /// If the list has more than one item, LINQ throws InvalidOperationException.
    /// </summary>
    public static cPrekladAplikaceAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<cPrekladAplikaceAgendaP2O, bool>> expression, Dictionary<cPrekladAplikaceAgendaP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
    { 
        return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException).SingleOrDefault(); 
    } 
    
    /// <summary>
    /// Loads with the Single definition and both message texts. LINQ's Single then throws
    /// InvalidOperationException when the list is empty or holds more than one item.
    /// </summary>
    public static cPrekladAplikaceAgendaP2O GetSingle(DBGuid sId, Expression<Func<cPrekladAplikaceAgendaP2O, bool>> expression, Dictionary<cPrekladAplikaceAgendaP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    { 
        return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single(); 
    } 
    
    #endregion


    #region CYVETO...

    
    public override bool UkladatPrimoPresSQL
    {
      get { return false; }
    }

    public override bool GetCYVETOUseUcetniRok()
	{
		return false;
	}   		
    
    public override bool GetCYVETOUseSelectDistinct()
	{
		return false;
	}
    
    /// <summary>
    /// The getter never returns null: when the backing field is null, it first stores a new empty
    /// CYVETOWhereParamsDef. The setter casts on assignment, so only CYVETOWhereParamsDef values
    /// (or null) can be stored.
    /// </summary>
    public CYVETOWhereParamsDef CYVETOWhereParams
    {
        get 
        {
            if (cyvetoWhereParams == null) cyvetoWhereParams = new CYVETOWhereParamsDef();
            return (CYVETOWhereParamsDef)cyvetoWhereParams;
        }
        set { cyvetoWhereParams = (CYVETOWhereParamsDef)value; } 
    }   
    
    #region WHERE params
    
    /// <summary>
    /// Obsahuje parametry WHERE.
    /// </summary>
    [Serializable]
    public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
    {
        public CYVETOWhereParamsDef() : base() {}

        private string id_expression = "HL.[id] = @id";

        public override string GetComposedWhere()
        {
            string where = null;

            if (!this.Id.IsNull) { where = addWhereParamToWhere(where, this.id_expression, "@id", "'" + this.Id.ToString() + "'"); }
            
            return where;
        }
    }
    
    #endregion
    
    #region ORDER BY params
    
    /// <summary>
    /// The member names (apart from None) match the ColumnName values in GetSSWSQLSelectColumns.
    /// GetOrderByString sends them as text through ToString and drops None.
    /// </summary>
    public enum SSWSQLSelectColumnNamesEnum { 
    	None,
    	id,
    	lastVersion,
    	enumIdentifikator,
    	cProjekt_id,
    	cModul_id,
    	mdaObjektID,
    	cPrevodniTabulka_id,
    	chybovaHlaska,
    	cZ,
    	eN,
    	errorCode,
    	kodModulu,
    	kodProjektu,
    	objekt,
    	polozka
    	}
    
    /// <summary>
    /// Null means no ORDER BY string. GetOrderByString reads this field directly, so it does not
    /// trigger the lazy getter below.
    /// </summary>
    private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
    
    /// <summary>
    /// The first read of this property replaces a null field with an empty dictionary.
    /// </summary>
    public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
    {
        get 
        {
            if (cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
            return cyvetoOrderByColumns;
        }
        set { cyvetoOrderByColumns = value; }
    }
    
    #endregion
    
    #region WHERE string from expression
	
    /// <summary>
    /// Builds the where text from the expression with this instance's sessionId, stores it in
    /// whereFromExpression and also returns it.
    /// </summary>
    protected string SetWhereStringFromExpressinTree(Expression<Func<cPrekladAplikaceAgendaP2O, bool>> expression)
	{
        Dictionary<string, string> mdaSQLSelectColumnMapping =
            GetMDASQLSelectColumnMapping(typeof(cPrekladAplikaceAgendaP2O));
        whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mdaSQLSelectColumnMapping);
	    return whereFromExpression;
	}
	
    #endregion
    
    /// <summary>
    /// Skips None keys and maps Ascending to "asc" and Descending to "desc"; any other enum value
    /// is sent as its name. For example, {kodModulu: Ascending, None: Descending, id: Descending}
    /// becomes {"kodModulu": "asc", "id": "desc"} before getOrderByString receives it.
    /// </summary>
    protected override string GetOrderByString()
    {
        string orderByString = null;
        if (cyvetoOrderByColumns != null) orderByString = getOrderByString(cyvetoOrderByColumns.Where(p=>p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Ascending ? "asc" : (v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc" : v.Value.ToString())));
        return orderByString;
    }
    
    #endregion
    
    #region P2O jednotlivých persistentních atributů

	/// <summary>
	/// Identifikator persistentniho objektu (typ Guid). Je v P2O objektu - mdaVlastnost(id=206) identifikator persistentního objektu/Obj_id
	/// </summary>
    [MDASQLSelectColumnMapping("HL.id")]
    public DBGuid Id { get; set; }
    
				
	/// <summary>
	/// poradi zaznamu v tabulce Atributu
	/// </summary>
    [MDASQLSelectColumnMapping("HL.lastVersion")]
    public DBInt LastVersion { get; set; }
    
				
    /// <summary>
    /// HL.* attributes name columns of the main cPrekladAplikace table; the query exposes the same
    /// columns through GetSSWSQLSelectColumns.
    /// </summary>
    [MDASQLSelectColumnMapping("HL.enumIdentifikator")]
    public DBString EnumIdentifikator { get; set; }
    
				
    [MDASQLSelectColumnMapping("HL.cProjekt_id")]
    public DBGuid CProjekt_id { get; set; }
    
				
    [MDASQLSelectColumnMapping("HL.cModul_id")]
    public DBGuid CModul_id { get; set; }
    
				
    [MDASQLSelectColumnMapping("HL.mdaObjektID")]
    public DBString MdaObjektID { get; set; }
    
				
    [MDASQLSelectColumnMapping("HL.cPrevodniTabulka_id")]
    public DBGuid CPrevodniTabulka_id { get; set; }
    
				
    [MDASQLSelectColumnMapping("HL.chybovaHlaska")]
    public DBBool ChybovaHlaska { get; set; }
    
				
    [MDASQLSelectColumnMapping("HL.cZ")]
    public DBString CZ { get; set; }
    
				
    [MDASQLSelectColumnMapping("HL.eN")]
    public DBString EN { get; set; }
    
				
    [MDASQLSelectColumnMapping("HL.errorCode")]
    public DBInt ErrorCode { get; set; }
    
				
    /// <summary>
    /// MO comes from a left join to cModul on cModul_id, so this value is null when no module row
    /// matches.
    /// </summary>
    [MDASQLSelectColumnMapping("MO.kodModulu")]
    public DBString KodModulu { get; set; }
    
				
    /// <summary>
    /// PR comes from a left join to cProjekt on cProjekt_id, so this value is null when no project
    /// row matches.
    /// </summary>
    [MDASQLSelectColumnMapping("PR.kodProjektu")]
    public DBString KodProjektu { get; set; }
    
				
    /// <summary>
    /// PT comes from a left join to cPrevodniTabulka on cPrevodniTabulka_id; a row without a match
    /// leaves Objekt and Polozka null.
    /// </summary>
    [MDASQLSelectColumnMapping("PT.objekt")]
    public DBString Objekt { get; set; }
    
				
    [MDASQLSelectColumnMapping("PT.polozka")]
    public DBString Polozka { get; set; }
    
	#endregion
	
  /// <summary>
  /// Lists the selected columns with the names under which they appear in results. HL columns are
  /// bracketed, while joined columns are referenced through their join alias. When a column is
  /// added, this list, the enum above and the property attributes need to change together.
  /// </summary>
  public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
  {
    return new List<SSWSQLSelectColumnDetails>
    {new SSWSQLSelectColumnDetails() {ColumnName = "id", ColumnExpression = "HL.[id]"},
     new SSWSQLSelectColumnDetails() {ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"},
     new SSWSQLSelectColumnDetails() {ColumnName = "enumIdentifikator", ColumnExpression = "HL.[enumIdentifikator]"},
     new SSWSQLSelectColumnDetails() {ColumnName = "cProjekt_id", ColumnExpression = "HL.[cProjekt_id]"},
     new SSWSQLSelectColumnDetails() {ColumnName = "cModul_id", ColumnExpression = "HL.[cModul_id]"},
     new SSWSQLSelectColumnDetails() {ColumnName = "mdaObjektID", ColumnExpression = "HL.[mdaObjektID]"},
     new SSWSQLSelectColumnDetails() {ColumnName = "cPrevodniTabulka_id", ColumnExpression = "HL.[cPrevodniTabulka_id]"},
     new SSWSQLSelectColumnDetails() {ColumnName = "chybovaHlaska", ColumnExpression = "HL.[chybovaHlaska]"},
     new SSWSQLSelectColumnDetails() {ColumnName = "cZ", ColumnExpression = "HL.[cZ]"},
     new SSWSQLSelectColumnDetails() {ColumnName = "eN", ColumnExpression = "HL.[eN]"},
     new SSWSQLSelectColumnDetails() {ColumnName = "errorCode", ColumnExpression = "HL.[errorCode]"},
     new SSWSQLSelectColumnDetails() {ColumnName = "kodModulu", ColumnExpression = "MO.kodModulu"},
     new SSWSQLSelectColumnDetails() {ColumnName = "kodProjektu", ColumnExpression = "PR.kodProjektu"},
     new SSWSQLSelectColumnDetails() {ColumnName = "objekt", ColumnExpression = "PT.objekt"},
     new SSWSQLSelectColumnDetails() {ColumnName = "polozka", ColumnExpression = "PT.polozka"}};
  }

  /// <summary>
  /// Selects from cPrekladAplikace as HL and adds three left joins, keyed by their aliases MO, PR
  /// and PT. Because the joins are left joins, HL rows without a matching module, project or
  /// conversion table still appear, and their joined columns are null.
  /// </summary>
  public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
  {
    return new SSWSQLFromAndJoinsDetails
    {
      FromDetails = {TableName = "cPrekladAplikace", Alias = "HL"},
      JoinsDetails =
      {
        {
          "MO",
          new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails
          {
            IsLeftJoin = true,
            TableName = "cModul",
            Alias = "MO",
            Conditions = "HL.cModul_id = MO.id"
          }
        },
        {
          "PR",
          new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails
          {
            IsLeftJoin = true,
            TableName = "cProjekt",
            Alias = "PR",
            Conditions = "HL.cProjekt_id = PR.id"
          }
        },
        {
          "PT",
          new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails
          {
            IsLeftJoin = true,
            TableName = "cPrevodniTabulka",
            Alias = "PT",
            Conditions = "HL.cPrevodniTabulka_id = PT.id"
          }
        }
      }
    };
  }

  /// <summary>
  /// Returns null, so no fixed condition is supplied for this object.
  /// </summary>
  public override string GetCYVETOFixedWhereCondition()
  {
    return null;
  }
  }
}
