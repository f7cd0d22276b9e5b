/*
 * Reads rows of the isp_eKodyUzemi table, aliased HL, into lists of _eKodyUzemiAgendaP2O through
 * the Base4P2O base class. Static entry points take either a raw SQL where string or a LINQ
 * expression. An expression is first turned into SQL by CYVETOExpressionVisitorForLoadToList,
 * using the HL column mappings on the properties. The string path then builds an instance, copies
 * the additional parameters and where text onto it, loads data and returns its list. Counting goes
 * through CYVETODataCommunication without loading rows, and the overrides at the end describe the
 * select columns, FROM table and ordering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio;
using System.Resources;
using System.Linq.Expressions;
using System.Transactions;
namespace CYVETO.EDS.Ciselniky
{
[Serializable]
public class _eKodyUzemiAgendaP2O : Base4P2O<_eKodyUzemiAgendaP2O, SmallBaseObject>
{
	public _eKodyUzemiAgendaP2O() : base() { }




	#region CYVETODataProvider_Methods

	/// <summary>
	/// The same literal is written out again in GetRecordsCount, which does not read this property,
	/// so renaming it means changing both.
	/// </summary>
	protected override string ProcedureName
	{
		get
		{
			return "_eKodyUzemiAgenda";
		}
	}

	/// <summary>
	/// Members are handed on by their names via ToString, so renaming a member changes the
	/// parameter name the base class receives.
	/// </summary>
	public enum AdditionalParamsEnum
	{
		None = 0,
		orderby,
		join,
		id,

	}





	public static List<_eKodyUzemiAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
	{
		return getListFromDBStore(sId, _addParams, _where );
	}

	/// <summary>
	/// Each additional parameter and the where text are set on a fresh instance before
	/// LoadDataFromDataStore, because the load is the step that uses them. A null _addParams skips
	/// the copy, while a null _where is assigned as is. The load definition and both message texts
	/// go straight to the load call.
	/// </summary>
	private static List<_eKodyUzemiAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.LoadAll, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null )
	{
		var t = new _eKodyUzemiAgendaP2O();
		if (_addParams != null)
		{
			foreach (AdditionalParamsEnum param in _addParams.Keys)
				t.SetAdditionalParam(param, _addParams[param]);
		}
		t.Where = _where;
		
		t.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);

		return t.GetList();
	}

	public static List<_eKodyUzemiAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyUzemiAgendaP2O, bool>> expression = null)
	{
		return getListFromDBStore(sId, _addParams, expression);
	}

	/// <summary>
	/// Converts the expression to a SQL where string from this type's HL mappings and the session,
	/// then delegates. The local copies only carry arguments across; because _where is typed
	/// string, the call resolves to the string overload and not back to this one.
	/// </summary>
	private static List<_eKodyUzemiAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyUzemiAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.LoadAll, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
	{
		var mdaSelectMappings = GetMDASQLSelectColumnMapping(typeof(_eKodyUzemiAgendaP2O));
		string whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaSelectMappings);
		DBGuid sessionId = sId;
		Dictionary<AdditionalParamsEnum, object> _addParams1 = _addParams;
		string _where = whereFromExpression;
		SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition1 = loadToListDefinition;
		string textProViceZaznamuOnlyMessageBoxException1 = textProViceZaznamuOnlyMessageBoxException;
		string textProNullOnlyMessageBoxException1 = textProNullOnlyMessageBoxException;
		return getListFromDBStore(sessionId, _addParams1, _where, loadToListDefinition1, textProViceZaznamuOnlyMessageBoxException1, textProNullOnlyMessageBoxException1);
	}
	/// <summary>
	/// Stores the value under the member's name, e.g. AdditionalParamsEnum.orderby becomes the key
	/// "orderby".
	/// </summary>
	public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
	{
		var paramSTR = _param.ToString();
		base.SetAdditionalParam(paramSTR, _value);
	}

	/// <summary>
	/// Looks the value up under the same name-based key that SetAdditionalParam writes.
	/// </summary>
	public object GetAdditionalParam(AdditionalParamsEnum _param)
	{
		var paramSTR = _param.ToString();
		return GetAdditionalParam(paramSTR);
	}

	/// <summary>
	/// Builds the where text exactly as the list loader does and re-keys the parameters by member
	/// name, leaving null as null. It then asks the data store for a row count without loading any
	/// rows.
	/// </summary>
	public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyUzemiAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
	{
		var mdaSelectMappings = GetMDASQLSelectColumnMapping(typeof(_eKodyUzemiAgendaP2O));
		string whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaSelectMappings);
		var providerParameters = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value));
		return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodyUzemiAgenda", sId, whereFromExpression, providerParameters);
	}

	/// <summary>
	/// True only when the count is at least one.
	/// </summary>
	public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyUzemiAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
	{
		return GetRecordsCount(sId, expression, parameters) > 0;
	}

	/// <summary>
	/// Loads with LoadSingleOrNull and then applies SingleOrDefault. An empty list gives null,
	/// while two or more rows make SingleOrDefault throw.
	/// </summary>
	public static _eKodyUzemiAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyUzemiAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
	{
		return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.LoadSingleOrNull, textProViceZaznamuOnlyMessageBoxException, null).SingleOrDefault();
	}

	/// <summary>
	/// Single throws on an empty list as well as on more than one row, so a successful call never
	/// returns null.
	/// </summary>
	public static _eKodyUzemiAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eKodyUzemiAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
	{
		return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.LoadSingle, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
	}

	#endregion

	#region SSWSQLWhereParams

	[Serializable]
	public  class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
	{
		public CYVETOWhereParamsDef() 
		{ }

        /// <summary>
        /// Uses the HL alias set in GetSSWSQLFromAndJoins, so the two must change together.
        /// </summary>
        private string id_expression
        {
            get
            {
                return $"HL.[id] = @id";
            }
        }

		public override string GetComposedWhere()
		{
			string where = null;
			if (!Id.IsNull)
			{
				where = base.addWhereParamToWhere(where, id_expression, "@id", $"'{Id.ToString()}'");
			}

			return where;
		}

	}

	#endregion

	public CYVETOWhereParamsDef CYVETOWhereParams
	{
		get
		{
			// The field is created on first read. The cast assumes that anything stored in the
			// field is a CYVETOWhereParamsDef.
			if (cyvetoWhereParams == null)
				cyvetoWhereParams = new CYVETOWhereParamsDef();
			return (CYVETOWhereParamsDef)cyvetoWhereParams;
		}
		set
		{
			cyvetoWhereParams = value;
		}

	}

	#region SSWSQLOrderBy

	/// <summary>
	/// Member names match the ColumnName or ColumnAlias values in GetSSWSQLSelectColumns, because
	/// GetOrderByString passes them on as strings.
	/// </summary>
	public enum SSWSQLSelectColumnNamesEnum
	{
        None,
        id,
        lastVersion,
        treeViewText,
        kodUzemi,
        nazev,
        uroven,
        eKodyUzemi_id,
        platnostOd,
        platnostDo,

	}

	/// <summary>
	/// Stays null until the property below is read or assigned. GetOrderByString reads this field
	/// directly, so null means no ordering.
	/// </summary>
	Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

	public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
	{
		get
		{
			if (cyvetoOrderByColumns == null)
				cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
			return cyvetoOrderByColumns;
		}
		set
		{
			cyvetoOrderByColumns = value;
		}

	}
	#endregion




	#region MDA SQL
	/// <summary>
	/// Reads the instance sessionId, so that field has to be set first. The result is kept in
	/// whereFromExpression as well as returned.
	/// </summary>
	protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyUzemiAgendaP2O, bool>> expression)
	{
		var mdaSelectMappings = GetMDASQLSelectColumnMapping(typeof(_eKodyUzemiAgendaP2O));
		whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mdaSelectMappings);
		return whereFromExpression;
	}


	/// <summary>
	/// Sets sessionId before converting the expression because the conversion reads it. The order
	/// columns go into the field without creating a default dictionary.
	/// </summary>
	private static List<_eKodyUzemiAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eKodyUzemiAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
    {
        var p = new _eKodyUzemiAgendaP2O();
        p.sessionId = sId;
        p.cyvetoOrderByColumns = orderByColumns;
        p.SetWhereStringFromExpressinTree(expression);
        p.CYVETOWhereParams = whereParams;
        p.LoadDataFromDataStore(sId);
        return p.GetList();
    }





    /// <summary>
    /// Drops None keys and re-keys the rest by name. For example, {nazev: Asc, None: Desc} is
    /// passed on as {"nazev": Asc}. With no dictionary the result is null.
    /// </summary>
    protected override string GetOrderByString()
	{
		string orderBy = null;
		if(cyvetoOrderByColumns != null)
		{
			orderBy = base.getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value));
		}
		return orderBy;
	}

	/// <summary>
	///  Vsechny column odpovidajici sloupcum v <param name="GetSSWSQLSelectColumns">
	/// </summary>
    [MDASQLSelectColumnMapping("HL.id")]
    public DBGuid Id { get; set; }

	[MDASQLSelectColumnMapping("HL.lastVersion")]
	public DBInt LastVersion { get; set; }

	/// <summary>
	/// Unlike the other properties, this one carries no mapping attribute; its column is the
	/// computed treeViewText in GetSSWSQLSelectColumns.
	/// </summary>
	public DBString TreeViewText { get; set; }

	[MDASQLSelectColumnMapping("HL.kodUzemi")]
	public DBString KodUzemi { get; set; }

	[MDASQLSelectColumnMapping("HL.nazev")]
	public DBString Nazev { get; set; }

	[MDASQLSelectColumnMapping("HL.uroven")]
	public DBInt Uroven { get; set; }

	[MDASQLSelectColumnMapping("HL.eKodyUzemi_id")]
	public DBGuid EKodyUzemi_id { get; set; }

	[MDASQLSelectColumnMapping("HL.platnostOd")]
	public DBDateTime PlatnostOd { get; set; }

	[MDASQLSelectColumnMapping("HL.platnostDo")]
	public DBDateTime PlatnostDo { get; set; }

	/// <summary>
	/// Returns true regardless of state.
	/// </summary>
	public bool CYVETOExpressionIsAktual()
	{
		return true;
	}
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
	/// The treeViewText entry is computed, so it has a ColumnAlias instead of a ColumnName. Its
	/// quotes are doubled as T-SQL needs inside a string literal. Read singly, it joins kodUzemi
	/// with ' - ' + nazev, and ISNULL drops the separator when nazev is null: "01" and "X" give "01
	/// - X", "01" and null give "01".
	/// </summary>
	public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
	{
		var list =  new List<SSWSQLSelectColumnDetails>()
		{
			new SSWSQLSelectColumnDetails() { ColumnName = "id", ColumnExpression = "HL.[id]" },
			new SSWSQLSelectColumnDetails() { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" },
			new SSWSQLSelectColumnDetails() { ColumnAlias = "treeViewText", ColumnExpression = "HL.kodUzemi + isNull('' - '' + HL.nazev, '''')" },
			new SSWSQLSelectColumnDetails() { ColumnName = "kodUzemi", ColumnExpression = "HL.[kodUzemi]" },
			new SSWSQLSelectColumnDetails() { ColumnName = "nazev", ColumnExpression = "HL.[nazev]" },
			new SSWSQLSelectColumnDetails() { ColumnName = "uroven", ColumnExpression = "HL.[uroven]" },
			new SSWSQLSelectColumnDetails() { ColumnName = "eKodyUzemi_id", ColumnExpression = "HL.[eKodyUzemi_id]" },
			new SSWSQLSelectColumnDetails() { ColumnName = "platnostOd", ColumnExpression = "HL.[platnostOd]" },
			new SSWSQLSelectColumnDetails() { ColumnName = "platnostDo", ColumnExpression = "HL.[platnostDo]" },

		};
		return list;
	}

	/// <summary>
	/// Sets the single source table with alias HL, which every column expression and mapping
	/// attribute in this class assumes.
	/// </summary>
	public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
	{
		SSWSQLFromAndJoinsDetails fromAndJoins = new SSWSQLFromAndJoinsDetails();
		fromAndJoins.FromDetails.TableName = "isp_eKodyUzemi";
		fromAndJoins.FromDetails.Alias = "HL";
		return fromAndJoins;
	}

	/// <summary>
	/// Returns null, so this type adds no fixed condition of its own.
	/// </summary>
	public override string GetCYVETOFixedWhereCondition()
	{
		return null;
	}

	#endregion


}

}
