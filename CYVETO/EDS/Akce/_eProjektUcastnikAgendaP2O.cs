/*
 * Loads participant rows for a project from the table isp_eProjektUcastnik (alias HL), left-joined
 * with four code tables, into typed objects through the Base4P2O data layer. Callers pass a
 * session id plus a filter, either as a raw SQL where string or as a lambda expression. The
 * expression is turned into SQL using the column mapping read from the MDASQLSelectColumnMapping
 * attributes on the properties. Optional named parameters are stored on the instance before
 * LoadDataFromDataStore runs, and GetList then returns the loaded rows. Count, exists and
 * single-row helpers build on the same where translation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.MileRio;
using System.Data;
using CYVETO.Sys.SQLUtils;
using System.Linq.Expressions;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// One object is both the loader that runs the query and the row type returned by GetList.
    /// </summary>
    [Serializable]
public class _eProjektUcastnikAgendaP2O : Base4P2O<_eProjektUcastnikAgendaP2O, SmallBaseObject>
{
/// <summary>
/// The same name is passed as a literal in GetRecordsCount, so both must change together.
/// </summary>
protected override string ProcedureName
{
    get { return "_eProjektUcastnikAgenda"; }
}


/// <summary>
/// Public entry for a raw SQL where string; the text goes to the data store as given.
/// </summary>
public static List<_eProjektUcastnikAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
{
    return getListFromDBStore(sId, _addParams, _where);
}


/// <summary>
/// All loading paths except GetListFromDBStoreNew end here, and the call order is fixed. Parameters
/// are set first, then Where, then the load, so the query sees both. The two message texts are
/// handed to the load, which uses them for the too-many-rows and null-result cases of
/// loadToListDefinition.
/// </summary>
private static List<_eProjektUcastnikAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.FirstOrDefault, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
{
    _eProjektUcastnikAgendaP2O _myObject = new _eProjektUcastnikAgendaP2O();
    // A null dictionary means no extra parameters; an empty one adds nothing either.
    if (_addParams != null)
    {
        foreach (AdditionalParamsEnum parametr in _addParams.Keys)
        {
            // Each enum key is stored under its member name, so the eProjekt_id key is sent as
            // "eProjekt_id".
            _myObject.SetAdditionalParam(parametr, _addParams[parametr]);
        }
    }
    _myObject.Where = _where;
    _myObject.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    return _myObject.GetList();
}


/// <summary>
/// Public entry for a lambda filter over this class's properties.
/// </summary>
public static List<_eProjektUcastnikAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum,object> _addParams = null, Expression<Func<_eProjektUcastnikAgendaP2O, bool>> expression = null)
{
    return getListFromDBStore(sId, _addParams, expression);
}


private static List<_eProjektUcastnikAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum,object> _addParams = null, Expression<Func<_eProjektUcastnikAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.FirstOrDefault, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
{
    // Builds a property-to-SQL map from the attributes, for example EProjekt_id to
    // "HL.eProjekt_id". The translator then writes the lambda in table-column terms.
    Dictionary<string, string> mdaSQLMapping = Base4P2O<_eProjektUcastnikAgendaP2O,SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eProjektUcastnikAgendaP2O));
    string whereExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaSQLMapping);
    // After translation, the expression path reuses the string path unchanged.
    return getListFromDBStore(sId, _addParams, whereExpression, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
}





//additionalParameters
public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
{
    // Enum member names become the stored parameter keys, so renaming a member changes the name
    // sent to the data store.
    string _parametr = _param.ToString();
    base.SetAdditionalParam(_parametr, _value);
}

public object GetAdditionalParam(AdditionalParamsEnum _param)
{
    string _parametr = _param.ToString();
    return base.GetAdditionalParam(_parametr);
}


/// <summary>
/// Allowed keys for the extra parameters, each sent by its member name.
/// </summary>
public enum AdditionalParamsEnum
{
    None
    , orderby    , join    , eProjekt_id     }
/// <summary>
/// An alternative load driven by CYVETOWhereParams and the order-by columns instead of a raw where
/// string; its result policy is fixed at FirstOrDefault.
/// </summary>
private static List<_eProjektUcastnikAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eProjektUcastnikAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
{
    var mySqlWrapper = new _eProjektUcastnikAgendaP2O();
    // sessionId must be set before SetWhereStringFromExpressinTree, because that method reads it
    // when translating the expression.
    mySqlWrapper.sessionId = sId;
            // Writes the field directly, so a null argument leaves it null and GetOrderByString
            // then returns null.
            mySqlWrapper.cyvetoOrderByColumns = orderByColumns;
    mySqlWrapper.SetWhereStringFromExpressinTree(expression);
mySqlWrapper.CYVETOWhereParams = whereParams;
    mySqlWrapper.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.FirstOrDefault);
    return mySqlWrapper.GetList();
}


/// <summary>
/// Counts rows without loading them, using the same expression translation as the loaders. The
/// parameter dictionary is re-keyed from enum values to their names, and a null dictionary is
/// passed on as null.
/// </summary>
public static int GetRecordsCount(DBGuid sId, Expression<Func<_eProjektUcastnikAgendaP2O, bool>> expression = null, Dictionary<_eProjektUcastnikAgendaP2O.AdditionalParamsEnum,object> parameters = null)
{
    Dictionary<string, string> mdaSQLMapping = Base4P2O<_eProjektUcastnikAgendaP2O,SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eProjektUcastnikAgendaP2O));
string whereExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaSQLMapping);
return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eProjektUcastnikAgenda", sId, whereExpression, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
}

/// <summary>
/// True when the count is one or more; this costs a full count query.
/// </summary>
public static bool ExistsRecords(DBGuid sId, Expression<Func<_eProjektUcastnikAgendaP2O, bool>> expression, Dictionary<_eProjektUcastnikAgendaP2O.AdditionalParamsEnum, object> parameters = null)
{
    return (GetRecordsCount(sId, expression, parameters) > 0);
}

/// <summary>
/// Asks the loader for SingleOrDefault and then applies LINQ SingleOrDefault to the list. An empty
/// result gives null, and a list with two or more entries throws InvalidOperationException.
/// </summary>
public static _eProjektUcastnikAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eProjektUcastnikAgendaP2O, bool>> expression, Dictionary<_eProjektUcastnikAgendaP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
{
    return getListFromDBStore(sId: sId, _addParams: parameters, expression: expression, loadToListDefinition: SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrDefault, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
}

/// <summary>
/// Like GetSingleOrNull, but LINQ Single also throws when the list is empty, so a caller always
/// gets an object or an exception.
/// </summary>
public static _eProjektUcastnikAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eProjektUcastnikAgendaP2O, bool>> expression, Dictionary<_eProjektUcastnikAgendaP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
{
    return getListFromDBStore(sId: sId, _addParams: parameters, expression: expression, loadToListDefinition: SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException: textProNullOnlyMessageBoxException).Single();
}


/// <summary>
/// Returns false for the base option with this name.
/// </summary>
public override bool UkladatPrimoPresSQL
{
    get { return false; }
}

/// <summary>
/// Returns false, so the base accounting-year option is off for this query.
/// </summary>
public override bool GetCYVETOUseUcetniRok()
{
    return false;
}

/// <summary>
/// Returns false, so DISTINCT is not requested and duplicate joined rows are kept.
/// </summary>
public override bool GetCYVETOUseSelectDistinct()
{
    return false;
}
private DBGuid _id;
/// <summary>
/// The attribute text is what the expression translator writes for this property; it must match a
/// column or alias in the FROM and joins.
/// </summary>
[MDASQLSelectColumnMapping("HL.id")]
public DBGuid Id
	{
		get { return _id; }
		set { _id = value;}
	}
private DBInt _lastVersion;
[MDASQLSelectColumnMapping("HL.lastVersion")]
public DBInt LastVersion
	{
		get { return _lastVersion; }
		set { _lastVersion = value;}
	}
private DBString _obchodniJmeno;
[MDASQLSelectColumnMapping("HL.obchodniJmeno")]
public DBString ObchodniJmeno
	{
		get { return _obchodniJmeno; }
		set { _obchodniJmeno = value;}
	}
private DBString _ulice;
[MDASQLSelectColumnMapping("HL.ulice")]
public DBString Ulice
	{
		get { return _ulice; }
		set { _ulice = value;}
	}
private DBString _cisloEvidencni;
[MDASQLSelectColumnMapping("HL.cisloEvidencni")]
public DBString CisloEvidencni
	{
		get { return _cisloEvidencni; }
		set { _cisloEvidencni = value;}
	}
private DBString _cisloPopisne;
[MDASQLSelectColumnMapping("HL.cisloPopisne")]
public DBString CisloPopisne
	{
		get { return _cisloPopisne; }
		set { _cisloPopisne = value;}
	}
private DBString _cisloOrientacni;
[MDASQLSelectColumnMapping("HL.cisloOrientacni")]
public DBString CisloOrientacni
	{
		get { return _cisloOrientacni; }
		set { _cisloOrientacni = value;}
	}
private DBString _psc;
[MDASQLSelectColumnMapping("HL.psc")]
public DBString Psc
	{
		get { return _psc; }
		set { _psc = value;}
	}
private DBString _obec;
[MDASQLSelectColumnMapping("HL.obec")]
public DBString Obec
	{
		get { return _obec; }
		set { _obec = value;}
	}
private DBString _dorucovaciPosta;
[MDASQLSelectColumnMapping("HL.dorucovaciPosta")]
public DBString DorucovaciPosta
	{
		get { return _dorucovaciPosta; }
		set { _dorucovaciPosta = value;}
	}
private DBString _iC;
[MDASQLSelectColumnMapping("HL.iC")]
public DBString IC
	{
		get { return _iC; }
		set { _iC = value;}
	}
private DBString _dIC;
[MDASQLSelectColumnMapping("HL.dIC")]
public DBString DIC
	{
		get { return _dIC; }
		set { _dIC = value;}
	}
private DBString _iCZahranici;
[MDASQLSelectColumnMapping("HL.iCZahranici")]
public DBString ICZahranici
	{
		get { return _iCZahranici; }
		set { _iCZahranici = value;}
	}
private DBString _rodneCislo;
[MDASQLSelectColumnMapping("HL.rodneCislo")]
public DBString RodneCislo
	{
		get { return _rodneCislo; }
		set { _rodneCislo = value;}
	}
private DBString _prijmeni;
[MDASQLSelectColumnMapping("HL.prijmeni")]
public DBString Prijmeni
	{
		get { return _prijmeni; }
		set { _prijmeni = value;}
	}
private DBString _jmeno;
[MDASQLSelectColumnMapping("HL.jmeno")]
public DBString Jmeno
	{
		get { return _jmeno; }
		set { _jmeno = value;}
	}
private DBString _titulPred;
[MDASQLSelectColumnMapping("HL.titulPred")]
public DBString TitulPred
	{
		get { return _titulPred; }
		set { _titulPred = value;}
	}
private DBString _titulZa;
[MDASQLSelectColumnMapping("HL.titulZa")]
public DBString TitulZa
	{
		get { return _titulZa; }
		set { _titulZa = value;}
	}
private DBString _statutar;
[MDASQLSelectColumnMapping("HL.statutar")]
public DBString Statutar
	{
		get { return _statutar; }
		set { _statutar = value;}
	}
private DBString _statutarEmail;
[MDASQLSelectColumnMapping("HL.statutarEmail")]
public DBString StatutarEmail
	{
		get { return _statutarEmail; }
		set { _statutarEmail = value;}
	}
private DBDateTime _datumZapisu;
[MDASQLSelectColumnMapping("HL.datumZapisu")]
public DBDateTime DatumZapisu
	{
		get { return _datumZapisu; }
		set { _datumZapisu = value;}
	}
/// <summary>
/// This property and the eProjekt_id filter in CYVETOWhereParamsDef point at the same column
/// HL.eProjekt_id.
/// </summary>
private DBGuid _eProjekt_id;
[MDASQLSelectColumnMapping("HL.eProjekt_id")]
public DBGuid EProjekt_id
	{
		get { return _eProjekt_id; }
		set { _eProjekt_id = value;}
	}
private DBString _kodKapitola;
/// <summary>
/// Comes from the left-joined KK table, so the value is null when a participant has no matching
/// code row; the same holds for the next three properties.
/// </summary>
[MDASQLSelectColumnMapping("KK.kodKapitola")]
public DBString KodKapitola
	{
		get { return _kodKapitola; }
		set { _kodKapitola = value;}
	}
private DBString _kodPravniForma;
[MDASQLSelectColumnMapping("KPF.kodPravniForma")]
public DBString KodPravniForma
	{
		get { return _kodPravniForma; }
		set { _kodPravniForma = value;}
	}
private DBString _kodUzemi;
[MDASQLSelectColumnMapping("KU.kodUzemi")]
public DBString KodUzemi
	{
		get { return _kodUzemi; }
		set { _kodUzemi = value;}
	}
private DBString _kodStatuZkraceny;
[MDASQLSelectColumnMapping("ST.kodStatuZkraceny")]
public DBString KodStatuZkraceny
	{
		get { return _kodStatuZkraceny; }
		set { _kodStatuZkraceny = value;}
	}

/// <summary>
/// Holds typed filters that become a parameterised where text for the New loading path.
/// </summary>
[Serializable]
public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
{
	/// <summary>
	/// Starts EProjekt_id as a DBGuid converted from null, which GetComposedWhere tests through
	/// IsNull.
	/// </summary>
	public CYVETOWhereParamsDef()
	{
		EProjekt_id = (DBGuid)null;
	}

	string eProjekt_id_expression
	{
		get { return "HL.[eProjekt_id]=@eProjekt_id"; }
	}

    [System.ComponentModel.DefaultValue(null)]
	public DBGuid EProjekt_id { get; set; }

	string id_expression
	{
		get { return "HL.[id] = @id"; }
	}


    public override string GetComposedWhere()
    {
        string _strWhere = null;
	// The value is wrapped in single quotes before it is passed as the value for the placeholder.
	if (!Id.IsNull) _strWhere = addWhereParamToWhere(_strWhere, id_expression, "@id", "'" + Id.ToString() + "'");
		else
		{
			if(!EProjekt_id.IsNull) _strWhere = addWhereParamToWhere(_strWhere, eProjekt_id_expression, "@eProjekt_id", "'" + EProjekt_id.ToString() + "'");
		}
        return _strWhere;
    }
}


/// <summary>
/// Nullable backing field read directly by GetOrderByString; the public property creates an empty
/// dictionary on first read.
/// </summary>
private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
	/// <summary>
	/// Use this for data filtering.
			/// </summary>
			public _eProjektUcastnikAgendaP2O.CYVETOWhereParamsDef CYVETOWhereParams
	{
		// Creates the filter object on first read and stores it in the base field
		// cyvetoWhereParams, so later reads and the loader share one instance.
		get {
					if(cyvetoWhereParams == null) cyvetoWhereParams = new _eProjektUcastnikAgendaP2O.CYVETOWhereParamsDef();
			// The cast holds because the setter only accepts this nested type.
			return (_eProjektUcastnikAgendaP2O.CYVETOWhereParamsDef)cyvetoWhereParams;
			
				}
		set { cyvetoWhereParams = value; }
	}

	/// <summary>
	/// Key = column name. Value = order direction (ascending or descending).
				/// </summary>
	public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
	{
		// Reading this property makes the field non-null, after which GetOrderByString passes an
		// empty dictionary instead of returning null.
		get { if (cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
				return cyvetoOrderByColumns;
		}
			set { cyvetoOrderByColumns = value; }
	}

	/// <summary>
	/// Translates the lambda with the current sessionId and also stores the result in
	/// whereFromExpression for the loader.
	/// </summary>
	protected string SetWhereStringFromExpressinTree(Expression<Func<_eProjektUcastnikAgendaP2O, bool>> expression)
        {
		Dictionary<string, string> mdaSQLMapping = Base4P2O<_eProjektUcastnikAgendaP2O,SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eProjektUcastnikAgendaP2O));
	    whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mdaSQLMapping);
		return whereFromExpression;
        }

	/// <summary>
	/// Drops None keys and turns the rest into column names. For example, {prijmeni: asc, None:
	/// desc} becomes {"prijmeni": asc}. It returns null when the field was never set.
	/// </summary>
	protected override string GetOrderByString()
	{
				string cyvetoOrderBy = null;
		if (cyvetoOrderByColumns != null) cyvetoOrderBy = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value));
				return cyvetoOrderBy;
	}

/// <summary>
/// Member names must match the ColumnName values in GetSSWSQLSelectColumns, because order-by keys
/// are sent as these names.
/// </summary>
public enum SSWSQLSelectColumnNamesEnum
{
    None
	, id, lastVersion, obchodniJmeno, ulice, cisloEvidencni, cisloPopisne, cisloOrientacni, psc, obec, dorucovaciPosta, iC, dIC, iCZahranici, rodneCislo, prijmeni, jmeno, titulPred, titulZa, statutar, statutarEmail, datumZapisu, eProjekt_id, kodKapitola, kodPravniForma, kodUzemi, kodStatuZkraceny
}
/// <summary>
/// The select list of 26 columns; HL columns are bracketed, and the joined code columns come from
/// their join aliases. A new property needs an entry here, a mapping attribute and an enum member.
/// </summary>
public override List<CYVETO.MileRio.SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
{
    return new List<CYVETO.MileRio.SSWSQLSelectColumnDetails>() {
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "id", ColumnExpression = "HL.[id]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "obchodniJmeno", ColumnExpression = "HL.[obchodniJmeno]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "ulice", ColumnExpression = "HL.[ulice]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "cisloEvidencni", ColumnExpression = "HL.[cisloEvidencni]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "cisloPopisne", ColumnExpression = "HL.[cisloPopisne]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "cisloOrientacni", ColumnExpression = "HL.[cisloOrientacni]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "psc", ColumnExpression = "HL.[psc]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "obec", ColumnExpression = "HL.[obec]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "dorucovaciPosta", ColumnExpression = "HL.[dorucovaciPosta]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "iC", ColumnExpression = "HL.[iC]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "dIC", ColumnExpression = "HL.[dIC]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "iCZahranici", ColumnExpression = "HL.[iCZahranici]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "rodneCislo", ColumnExpression = "HL.[rodneCislo]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "prijmeni", ColumnExpression = "HL.[prijmeni]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "jmeno", ColumnExpression = "HL.[jmeno]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "titulPred", ColumnExpression = "HL.[titulPred]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "titulZa", ColumnExpression = "HL.[titulZa]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "statutar", ColumnExpression = "HL.[statutar]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "statutarEmail", ColumnExpression = "HL.[statutarEmail]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "datumZapisu", ColumnExpression = "HL.[datumZapisu]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "eProjekt_id", ColumnExpression = "HL.[eProjekt_id]"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "kodKapitola", ColumnExpression = "KK.kodKapitola"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "kodPravniForma", ColumnExpression = "KPF.kodPravniForma"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "kodUzemi", ColumnExpression = "KU.kodUzemi"},
		new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "kodStatuZkraceny", ColumnExpression = "ST.kodStatuZkraceny"}
		
	};
}
/// <summary>
/// The four joins are left joins, so a participant without a code row is still returned with null
/// code columns. The dictionary keys repeat the aliases used in the select list and attributes.
/// </summary>
public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
{
	return new SSWSQLFromAndJoinsDetails() {
	FromDetails =
	{
        TableName = "isp_eProjektUcastnik",
        Alias = "HL"
	},
	JoinsDetails =
	{
		{"KK", 
            new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()
	{
		IsLeftJoin = true,
        TableName = "isp_eKodyKapitola",
        Alias = "KK",
		Conditions = "HL.eKodyKapitola_id = KK.id"
}
},
{"KPF", 
            new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()
	{
		IsLeftJoin = true,
        TableName = "isp_eKodyPravniForma",
        Alias = "KPF",
		Conditions = "HL.eKodyPravniForma_id = KPF.id"
}
},
{"KU", 
            new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()
	{
		IsLeftJoin = true,
        TableName = "isp_eKodyUzemi",
        Alias = "KU",
		Conditions = "HL.eKodyUzemi_id = KU.id"
}
},
{"ST", 
            new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()
	{
		IsLeftJoin = true,
        TableName = "cStat",
        Alias = "ST",
		Conditions = "HL.cStat_id = ST.id"
}
}
        }};
}

/// <summary>
/// Null means no fixed condition is added to any query from this class.
/// </summary>
public override string GetCYVETOFixedWhereCondition()
{
    return null;
}
/// <summary>
/// Always returns true.
/// </summary>
public bool CYVETOExpressionIsAktual()
{
return true;
}
}
}
