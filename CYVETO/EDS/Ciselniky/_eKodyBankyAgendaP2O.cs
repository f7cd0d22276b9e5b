/*
 * Maps rows of the table isp_eKodyBanky (alias HL), left-joined to cStat (alias ST) for one extra
 * column, onto typed properties, and offers static helpers that load lists, single records, counts
 * and existence checks. Each loader builds a throwaway instance, puts additional parameters and a
 * WHERE string on it, calls the base LoadDataFromDataStore and returns GetList. A WHERE can be
 * given as raw SQL or as a LINQ expression, which is turned into SQL through the column mappings
 * declared by the MDASQLSelectColumnMapping attributes on the properties. The base class reads the
 * column list, FROM/JOIN details, ORDER BY string and flags from the overrides here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Serializable, so every field, including the where-parameter and order-by state, must stay
	/// serializable.
	/// </summary>
	[Serializable]
	public class _eKodyBankyAgendaP2O : Base4P2O<_eKodyBankyAgendaP2O, SmallBaseObject>
	{
    /// <summary>
    /// Backing fields for the public properties below. Each one holds a nullable DB wrapper, so a
    /// missing value is kept as a null wrapper and not as a CLR null.
    /// </summary>
    private DBGuid _id;
    private DBInt _lastVersion;
    private DBString _kodBanky;
    private DBString _swift;
    private DBString _nazev;
    private DBString _zkratka;
    private DBDateTime _platnostOd;
    private DBDateTime _platnostDo;
    private DBGuid _cStat_id;
    private DBBool _smvs;
    /// <summary>
    /// Filled from ST, the left-joined cStat table, so it is null for bank rows whose cStat_id has
    /// no match.
    /// </summary>
    private DBString _kodStatuZkraceny;

	/// <summary>
	/// The same name is passed as a literal to the count query in GetRecordsCount, so the two must
	/// be changed together.
	/// </summary>
	protected override string ProcedureName {
        get {
            return "_eKodyBankyAgenda";
        }
    }

    #region GetListFromDBStore

    /// <summary>
    /// Raw-SQL overload: the where text is passed on as it is and always uses Standard loading with
    /// no custom exception texts.
    /// </summary>
    public static List<_eKodyBankyAgendaP2O> GetListFromDBStore(
      DBGuid sId,
      Dictionary<AdditionalParamsEnum, object> _addParams = null,
      string _where = null)
    {
      return _eKodyBankyAgendaP2O.getListFromDBStore(sId, _addParams, _where, SmallBaseObjectUtils.LoadToListDefinitionEnum.Standard, (string) null, (string) null);
    }

    /// <summary>
    /// Shared loader behind both public list overloads and the single-record helpers.
    /// </summary>
    private static List<_eKodyBankyAgendaP2O> getListFromDBStore(
      DBGuid sId,
      Dictionary<AdditionalParamsEnum, object> _addParams = null,
      string _where = null,
      SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.Standard,
      string textProViceZaznamuOnlyMessageBoxException = null,
      string textProNullOnlyMessageBoxException = null)
    {
      // A new instance per call keeps the Where and parameter state of one query apart from every
      // other query.
      _eKodyBankyAgendaP2O _eKodyBankyAgendaP2O = new _eKodyBankyAgendaP2O();
      if (_addParams != null)
      {
        // Each enum key is stored under its name through the overload at SetAdditionalParam, e.g.
        // AdditionalParamsEnum.id becomes "id".
        foreach (AdditionalParamsEnum key in _addParams.Keys)
          _eKodyBankyAgendaP2O.SetAdditionalParam(key, _addParams[key]);
      }
      // Where must be set before LoadDataFromDataStore, which runs the query.
      _eKodyBankyAgendaP2O.Where = _where;
      _eKodyBankyAgendaP2O.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
      return _eKodyBankyAgendaP2O.GetList();
    }

    /// <summary>
    /// Expression overload: the predicate is translated to SQL and then follows the raw-SQL path.
    /// </summary>
    public static List<_eKodyBankyAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyBankyAgendaP2O, bool>> expression = null)
    {
      return _eKodyBankyAgendaP2O.getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Standard, (string) null, (string) null);
    }

    private static List<_eKodyBankyAgendaP2O> getListFromDBStore(
      DBGuid sId,
      Dictionary<AdditionalParamsEnum, object> _addParams = null,
      Expression<Func<_eKodyBankyAgendaP2O, bool>> expression = null,
      SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.Standard,
      string textProViceZaznamuOnlyMessageBoxException = null,
      string textProNullOnlyMessageBoxException = null)
    {
      // Property-to-column map gathered from the MDASQLSelectColumnMapping attributes of this
      // type.
      Dictionary<string, string> sqlSelectColumnMapping = Base4P2O<_eKodyBankyAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof (_eKodyBankyAgendaP2O));
      string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere((Expression) expression, sId, sqlSelectColumnMapping);
      // Passing the translated string reuses the string-based loader, so both paths load in the
      // same way.
      return _eKodyBankyAgendaP2O.getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    }

    #endregion

    #region AdditionalParams

    /// <summary>
    /// Converts the enum to its name before handing it to the string-keyed base storage, so callers
    /// cannot mistype a key.
    /// </summary>
    public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
    {
      string _key = _param.ToString();
      base.SetAdditionalParam(_key, _value);
    }

    public object GetAdditionalParam(AdditionalParamsEnum _param)
    {
      string _key = _param.ToString();
      return base.GetAdditionalParam(_key);
    }

    #endregion

    #region new filter

    /// <summary>
    /// Unlike getListFromDBStore, this path uses typed where parameters and an order-by map instead
    /// of additional parameters and a raw Where.
    /// </summary>
    private static List<_eKodyBankyAgendaP2O> GetListFromDBStoreNew(
      DBGuid sId,
      CYVETOWhereParamsDef whereParams = null,
      Expression<Func<_eKodyBankyAgendaP2O, bool>> expression = null,
      Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
    {
      _eKodyBankyAgendaP2O _eKodyBankyAgendaP2O = new _eKodyBankyAgendaP2O();
      // sessionId must be set before SetWhereStringFromExpressinTree, which passes this.sessionId
      // to the expression translator.
      _eKodyBankyAgendaP2O.sessionId = sId;
      _eKodyBankyAgendaP2O.cyvetoOrderByColumns = orderByColumns;
      _eKodyBankyAgendaP2O.SetWhereStringFromExpressinTree(expression);
      // Passing null here leaves the field null; the CYVETOWhereParams getter then creates an
      // empty set on its next read.
      _eKodyBankyAgendaP2O.CYVETOWhereParams = whereParams;
      _eKodyBankyAgendaP2O.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.Standard, (string) null, (string) null);
      return _eKodyBankyAgendaP2O.GetList();
    }

    #endregion

    #region GetRecordsCount

    /// <summary>
    /// Runs a count query against the data store instead of loading rows, using the same expression
    /// translation as the list loaders.
    /// </summary>
    public static int GetRecordsCount(
      DBGuid sId,
      Expression<Func<_eKodyBankyAgendaP2O, bool>> expression = null,
      Dictionary<AdditionalParamsEnum, object> parameters = null)
    {
      Dictionary<string, string> sqlSelectColumnMapping = Base4P2O<_eKodyBankyAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof (_eKodyBankyAgendaP2O));
      string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere((Expression) expression, sId, sqlSelectColumnMapping);
      // Parameter keys become their enum names, matching what SetAdditionalParam stores; a null
      // dictionary stays null.
      return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodyBankyAgenda", sId, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? (Dictionary<string, object>) null : parameters.ToDictionary<KeyValuePair<AdditionalParamsEnum, object>, string, object>((Func<KeyValuePair<AdditionalParamsEnum, object>, string>) (k => k.Key.ToString()), (Func<KeyValuePair<AdditionalParamsEnum, object>, object>) (v => v.Value))));
    }
    #endregion

    #region Helper Methods

    public static bool ExistsRecords(
      DBGuid sId,
      Expression<Func<_eKodyBankyAgendaP2O, bool>> expression,
      Dictionary<AdditionalParamsEnum, object> parameters = null)
    {
      // True when the count is at least one; no records are loaded.
      return _eKodyBankyAgendaP2O.GetRecordsCount(sId, expression, parameters) > 0;
    }

    public static _eKodyBankyAgendaP2O GetSingleOrNull(
      DBGuid sId,
      Expression<Func<_eKodyBankyAgendaP2O, bool>> expression,
      Dictionary<AdditionalParamsEnum, object> parameters = null,
      string textProViceZaznamuOnlyMessageBoxException = null)
    {
      // The loader runs in SingleOrDefault mode; LINQ SingleOrDefault then returns null for an
      // empty list and throws InvalidOperationException when more than one record comes back.
      return _eKodyBankyAgendaP2O.getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrDefault, textProViceZaznamuOnlyMessageBoxException, (string) null).SingleOrDefault<_eKodyBankyAgendaP2O>();
    }

    public static _eKodyBankyAgendaP2O GetSingle(
      DBGuid sId,
      Expression<Func<_eKodyBankyAgendaP2O, bool>> expression,
      Dictionary<AdditionalParamsEnum, object> parameters = null,
      string textProViceZaznamuOnlyMessageBoxException = null,
      string textProNullOnlyMessageBoxException = null)
    {
      // LINQ Single throws InvalidOperationException when the list is empty or holds more than one
      // record.
      return _eKodyBankyAgendaP2O.getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single<_eKodyBankyAgendaP2O>();
    }

    #endregion

    #region Override Members

    /// <summary>
    /// These three overrides return constant false, so the base class gets the same answer for
    /// every instance.
    /// </summary>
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

    #endregion
		
    #region Pouziti side effectu

    /// <summary>
    /// Typed where-parameter set; the base class asks it for a WHERE fragment through
    /// GetComposedWhere.
    /// </summary>
    [Serializable]
		 public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
		{
    /// <summary>
    /// client can inherit this method and do what it wants
    /// recommendation: don't forget to use inherited method from base class
    /// </summary>
    public override string GetComposedWhere()
    {
      // Starts as null, so with no parameter set the composed where stays null.
      string composedWhere = null;
      // { Vygenerovaný kód - nemazat tento komentář
							//pokud tato where podminka neni NULL
					 if (!this.Id.IsNull)  
					 {
						 // For a set Id, the fragment "HL.[id] = @id" is added with the Id text
						 // wrapped in single quotes as the value for @id.
						 composedWhere = this.addWhereParamToWhere(composedWhere,id_expression,"@id", "'" + this.Id.ToString() + "'");
					 }
				// konec vygenerovaneho kodu }

      return composedWhere;
    }

			/// <summary>
			/// Uses the HL alias defined in GetSSWSQLFromAndJoins; renaming that alias means
			/// changing this text too.
			/// </summary>
			private string id_expression
			{
					get {
							return @"HL.[id] = @id";
					}
			}
}

	public _eKodyBankyAgendaP2O.CYVETOWhereParamsDef CYVETOWhereParams
{
  get
  {
    // Lazy creation means the getter never returns null, so callers can set Id straight away.
    if (this.cyvetoWhereParams == null)
      this.cyvetoWhereParams = (CYVETOWhereParamsDef) new _eKodyBankyAgendaP2O.CYVETOWhereParamsDef();
    return (_eKodyBankyAgendaP2O.CYVETOWhereParamsDef) this.cyvetoWhereParams;
  }
  set
  {
    this.cyvetoWhereParams = value;
  }
}


    #endregion

		#region Vyrazy v GetWhere (pouze pro WHERE na dane DB Store!!)

    /// <summary>
    /// Stores the translated WHERE in whereFromExpression and also returns it; it relies on
    /// sessionId already being set.
    /// </summary>
    protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyBankyAgendaP2O,bool>> expression)
		{
      Dictionary<string, string> sqlSelectColumnMapping = Base4P2O<_eKodyBankyAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodyBankyAgendaP2O));
      this.whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere((Expression)expression, this.sessionId, sqlSelectColumnMapping);
      return this.whereFromExpression;
		}

    #endregion

    /// <summary>
    /// Null by default; GetOrderByString then returns null, and no ORDER BY string is built.
    /// </summary>
    private Dictionary<_eKodyBankyAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = (Dictionary<_eKodyBankyAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>) null;

    public Dictionary<_eKodyBankyAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
    {
      get
      {
        if (this.cyvetoOrderByColumns == null)
          this.cyvetoOrderByColumns = new Dictionary<_eKodyBankyAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
        return this.cyvetoOrderByColumns;
      }
      set
      {
        this.cyvetoOrderByColumns = value;
      }
    }
    /// <summary>
    /// Builds the ORDER BY from the column-to-direction map: each entry becomes a
    /// GetOrderByStringItem from the enum name and " ASC" or " DESC". For example, {nazev: DESC}
    /// gives the item for ("nazev", " DESC"), and the items are joined by getOrderByString.
    /// </summary>
    protected override string GetOrderByString()
    {
      string GetOrderByString = (string) null;
      if (this.cyvetoOrderByColumns != null)
      {
        // Entries keyed None are dropped, so None can be used as a placeholder without reaching
        // SQL.
        IEnumerable<KeyValuePair<_eKodyBankyAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>> temp = this.cyvetoOrderByColumns.Where<KeyValuePair<_eKodyBankyAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>>((Func<KeyValuePair<_eKodyBankyAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>, bool>) (p => p.Key != _eKodyBankyAgendaP2O.SSWSQLSelectColumnNamesEnum.None));
        Func<KeyValuePair<_eKodyBankyAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>, string> keySelector = (Func<KeyValuePair<_eKodyBankyAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>, string>) (k => k.Key.ToString());
        Func<KeyValuePair<_eKodyBankyAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>, string> elementSelector = (Func<KeyValuePair<_eKodyBankyAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>, string>) (p =>
          {
            _eKodyBankyAgendaP2O.SSWSQLSelectColumnNamesEnum _columnName = p.Key;
            string _relation = _columnName.ToString();
            CYVETOOrderByAscDescEnum ascDescEnum = p.Value;
            string str;
            switch (ascDescEnum)
            {
              case CYVETOOrderByAscDescEnum.ASC:
                str = " ASC";
                break;
              case CYVETOOrderByAscDescEnum.DESC:
                str = " DESC";
                break;
              // Any value other than ASC or DESC, e.g. an integer cast to the enum, stops the
              // build with ArgumentOutOfRangeException.
              default:
                throw new ArgumentOutOfRangeException("cyvetoOrderByAscDescMode", string.Concat(new object[4]
                {
              "Invalid ",
              ascDescEnum.GetType(),
              " value: ",
              ascDescEnum
                }));
            }
            string direction = str;
            return Base4P2O<_eKodyBankyAgendaP2O, SmallBaseObject>.GetOrderByStringItem(_relation, direction);
          });
        // Keys cannot clash here because the source dictionary already has unique enum keys.
        GetOrderByString = this.getOrderByString(temp.ToDictionary<KeyValuePair<_eKodyBankyAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>, string, string>(keySelector, elementSelector));
      }

      return GetOrderByString;
}

		/// <summary>
		/// Column list for the SELECT; ColumnName is the plain result name and ColumnExpression is
		/// the aliased source. Only kodStatuZkraceny comes from the joined ST table.
		/// </summary>
		public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
{
  return new List<SSWSQLSelectColumnDetails>()
  {
    new SSWSQLSelectColumnDetails()
    {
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
      ColumnName = "kodBanky",
      ColumnExpression = "HL.[kodBanky]"
    },
    new SSWSQLSelectColumnDetails()
    {
      ColumnName = "swift",
      ColumnExpression = "HL.[swift]"
    },
    new SSWSQLSelectColumnDetails()
    {
      ColumnName = "nazev",
      ColumnExpression = "HL.[nazev]"
    },
    new SSWSQLSelectColumnDetails()
    {
      ColumnName = "zkratka",
      ColumnExpression = "HL.[zkratka]"
    },
    new SSWSQLSelectColumnDetails()
    {
      ColumnName = "platnostOd",
      ColumnExpression = "HL.[platnostOd]"
    },
    new SSWSQLSelectColumnDetails()
    {
      ColumnName = "platnostDo",
      ColumnExpression = "HL.[platnostDo]"
    },
    new SSWSQLSelectColumnDetails()
    {
      ColumnName = "cStat_id",
      ColumnExpression = "HL.[cStat_id]"
    },
    new SSWSQLSelectColumnDetails()
    {
      ColumnName = "smvs",
      ColumnExpression = "HL.[smvs]"
    },
    new SSWSQLSelectColumnDetails()
    {
      ColumnName = "kodStatuZkraceny",
      ColumnExpression = "ST.kodStatuZkraceny"
    }
  };
}

/// <summary>
/// FROM isp_eKodyBanky as HL with a LEFT JOIN to cStat as ST on HL.cStat_id = ST.id. Being a left
/// join, bank rows without a matching state are still returned.
/// </summary>
public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
{
  return new SSWSQLFromAndJoinsDetails()
  {
    FromDetails = {
      TableName = "isp_eKodyBanky",
      Alias = "HL"
    },
    JoinsDetails = {
      {
        "ST",
        new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()
        {
          IsLeftJoin = true,
          TableName = "cStat",
          Alias = "ST",
          Conditions = "HL.cStat_id = ST.id"
        }
      }
    }
  };
}

    /// <summary>
    /// Returning null supplies no fixed condition of its own to the base class.
    /// </summary>
    public override string GetCYVETOFixedWhereCondition()
    {
        return null;
    }


	/// <summary>
	/// Names of these values become the string keys of additional parameters.
	/// </summary>
	public enum AdditionalParamsEnum
{
	None,
	orderby,
	join,
	id,
}

/// <summary>
/// Enum names double as ORDER BY column names in GetOrderByString, so they must stay spelled like
/// the ColumnName entries in GetSSWSQLSelectColumns; None is filtered out.
/// </summary>
public enum SSWSQLSelectColumnNamesEnum
{
	None,
	id,
	lastVersion,
	kodBanky,
	swift,
	nazev,
	zkratka,
	platnostOd,
	platnostDo,
	cStat_id,
	smvs,
	kodStatuZkraceny,
}

/// <summary>
/// Each attribute names the aliased SQL column for its property, matching the ColumnExpression in
/// GetSSWSQLSelectColumns apart from brackets.
/// </summary>
[MDASQLSelectColumnMapping("HL.id")]
public DBGuid Id
{
	get => _id;
	set => _id = value;
}

[MDASQLSelectColumnMapping("HL.lastVersion")]
public DBInt LastVersion
{
	get => _lastVersion;
	set => _lastVersion = value;
}

[MDASQLSelectColumnMapping("HL.kodBanky")]
public DBString KodBanky
{
	get => _kodBanky;
	set => _kodBanky = value;
}

[MDASQLSelectColumnMapping("HL.swift")]
public DBString Swift
{
	get => _swift;
	set => _swift = value;
}

[MDASQLSelectColumnMapping("HL.nazev")]
public DBString Nazev
{
	get => _nazev;
	set => _nazev = value;
}

[MDASQLSelectColumnMapping("HL.zkratka")]
public DBString Zkratka
{
	get => _zkratka;
	set => _zkratka = value;
}

[MDASQLSelectColumnMapping("HL.platnostOd")]
public DBDateTime PlatnostOd
{
	get => _platnostOd;
	set => _platnostOd = value;
}

[MDASQLSelectColumnMapping("HL.platnostDo")]
public DBDateTime PlatnostDo
{
	get => _platnostDo;
	set => _platnostDo = value;
}

[MDASQLSelectColumnMapping("HL.cStat_id")]
public DBGuid CStat_id
{
	get => _cStat_id;
	set => _cStat_id = value;
}

[MDASQLSelectColumnMapping("HL.smvs")]
public DBBool Smvs
{
	get => _smvs;
	set => _smvs = value;
}

/// <summary>
/// Mapped to the joined ST table, not HL, so a predicate on this property filters on the cStat side
/// of the join.
/// </summary>
[MDASQLSelectColumnMapping("ST.kodStatuZkraceny")]
public DBString KodStatuZkraceny
{
	get => _kodStatuZkraceny;
	set => _kodStatuZkraceny = value;
}

/// <summary>
/// Returns constant true with no check of the instance.
/// </summary>
public bool CYVETOExpressionIsAktual()
  {
    return true;
  }
}
}
