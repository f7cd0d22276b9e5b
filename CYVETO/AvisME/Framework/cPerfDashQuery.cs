/*
 * Maps one row of the cPerfDashQuery table, which holds per-query execution statistics, onto an
 * object whose public properties check read and write rights. The statistics are timings, read and
 * write figures, a query text and a database name. Static factories turn a lambda into SQL where
 * text through CYVETOExpressionVisitorForLoadToList, build a temporary instance from sId, and pass
 * the work to the generic LoadToList, GetSingle and GetSingleOrNull called on that instance. The
 * two DataRow overrides copy values between the row and private fields in both directions. The
 * properties stand between callers and those same fields, checking IsAccessRead and IsAccessWrite
 * by column name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq.Expressions;

using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using static CYVETO.MileRio.CYVETODataCommunication;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.AvisME.Framework
{
/// <summary>
/// Jedna konkrétní trida cPerfDashQuery slouzici pro komunikaci s DB tabulkou "cPerfDashQuery". 
/// </summary>
/// <remarks>
/// Export dat query z Perf dashboardu.
/// </remarks>
[Serializable()] 
public class cPerfDashQuery : SmallBaseObject
{
    /// <summary>
    /// Names the columns that SetPropertiesFromDataRow can be asked to fill. Each member matches a
    /// property of this class by name, except ID, which has no field or property declared in this
    /// class.
    /// </summary>
    public enum Properties
    {
        ID,
        Datum,
        Query,
        Executes,
        Plan_generation,
        Plan_cached,
        CPU_total,
        CPU_max_ms,
        CPU_min_ms,
        CPU_last_ms,
        Duration_total_ms,
        Duration_max_ms,
        Duration_min_ms,
        Duration_last_ms,
        PhysicalReads_total_ms,
        PhysicalReads_max_ms,
        PhysicalReads_min_ms,
        PhysicalReads_last_ms,
        LogicalReads_total_ms,
        LogicalReads_max_ms,
        LogicalReads_min_ms,
        LogicalReads_last_ms,
        LogicalWrites_total_ms,
        LogicalWrites_max_ms,
        LogicalWrites_min_ms,
        LogicalWrites_last_ms,
        CLRTime_total_ms,
        CLRTime_max_ms,
        CLRTime_min_ms,
        CLRTime_last_ms,
        DBname,
        Last_executed,
    };

#region  Definice  - property (datum : DateTime , query : nText , executes : Int64 , plan_generation : Int64 , plan_cached : DateTime , cPU_total : Numeric , cPU_max_ms : Numeric , cPU_min_ms : Numeric , cPU_last_ms : Numeric , duration_total_ms : Numeric , duration_max_ms : Numeric , duration_min_ms : Numeric , duration_last_ms : Numeric , physicalReads_total_ms : Numeric , physicalReads_max_ms : Numeric , physicalReads_min_ms : Numeric , physicalReads_last_ms : Numeric , logicalReads_total_ms : Numeric , logicalReads_max_ms : Numeric , logicalReads_min_ms : Numeric , logicalReads_last_ms : Numeric , logicalWrites_total_ms : Numeric , logicalWrites_max_ms : Numeric , logicalWrites_min_ms : Numeric , logicalWrites_last_ms : Numeric , cLRTime_total_ms : Numeric , cLRTime_max_ms : Numeric , cLRTime_min_ms : Numeric , cLRTime_last_ms : Numeric , dBname : String , last_executed : DateTime)

    /// <summary>
    /// Backing fields, one per table column. The two DataRow methods read and write them directly,
    /// so they bypass the IsAccessRead and IsAccessWrite checks made by the public properties. A
    /// field's name, its column name and the string passed to the access checks are spelled the
    /// same way, for example cPU_total.
    /// </summary>
    private DBDateTime datum;
    private DBString query;
    private DBLong executes;
    private DBLong plan_generation;
    private DBDateTime plan_cached;
    private DBDecimal cPU_total;
    private DBDecimal cPU_max_ms;
    private DBDecimal cPU_min_ms;
    private DBDecimal cPU_last_ms;
    private DBDecimal duration_total_ms;
    private DBDecimal duration_max_ms;
    private DBDecimal duration_min_ms;
    private DBDecimal duration_last_ms;
    private DBDecimal physicalReads_total_ms;
    private DBDecimal physicalReads_max_ms;
    private DBDecimal physicalReads_min_ms;
    private DBDecimal physicalReads_last_ms;
    private DBDecimal logicalReads_total_ms;
    private DBDecimal logicalReads_max_ms;
    private DBDecimal logicalReads_min_ms;
    private DBDecimal logicalReads_last_ms;
    private DBDecimal logicalWrites_total_ms;
    private DBDecimal logicalWrites_max_ms;
    private DBDecimal logicalWrites_min_ms;
    private DBDecimal logicalWrites_last_ms;
    private DBDecimal cLRTime_total_ms;
    private DBDecimal cLRTime_max_ms;
    private DBDecimal cLRTime_min_ms;
    private DBDecimal cLRTime_last_ms;
    private DBString dBname;
    private DBDateTime last_executed;

#endregion

/// <summary>Konstruktor pro NEW definici objektu ve tride cPerfDashQuery. 
/// </summary>
/// <remarks>Jednotlivé properties mají definovaný datový typ a konkrétní rozsah.
/// Konstruktor je private z důvodů: [1] nepovolené dynamické vytváření instancí "new" v kódu, [2] vynucení
/// korektních hodnot a testování dat při továrních metodách, které volají konkrétní správný 
/// konstruktor "new cPerfDashQuery(sId)".
/// </remarks> 
private cPerfDashQuery ()
{
}

/// <summary>Konstruktor 
/// </summary>
/// <remarks>Jednotlivé properties mají definovaný datový typ a konkrétní rozsah.
/// V aplikačním kódu jsou objekty vytvářeny pomocí továrních statických metod třídy
/// (LoadToList, GetSingle, GetSingleOrNull).
/// </remarks> 
public cPerfDashQuery (DBGuid sId): base (sId)
{
}

/// <summary>Čtení SQL názvu databázového objektu.
/// Override metody hlavní abstraktní třídy.
/// </summary>
public override String SQLObjectName
{
  // Table name used by GetRecordsCount for the row-count query, so it must match the table's name
  // in the database.
  get { return "cPerfDashQuery"; }
}


/// <remarks> Definuje z datového rádku (z RS) - vlastnosti objektu (mapování - property objektu).
/// Jmena datových sloupců datum, query, executes, plan_generation, plan_cached, cPU_total, cPU_max_ms, cPU_min_ms, cPU_last_ms, duration_total_ms, duration_max_ms, duration_min_ms, duration_last_ms, physicalReads_total_ms, physicalReads_max_ms, physicalReads_min_ms, physicalReads_last_ms, logicalReads_total_ms, logicalReads_max_ms, logicalReads_min_ms, logicalReads_last_ms, logicalWrites_total_ms, logicalWrites_max_ms, logicalWrites_min_ms, logicalWrites_last_ms, cLRTime_total_ms, cLRTime_max_ms, cLRTime_min_ms, cLRTime_last_ms, dBname a last_executed jsou
/// vstupnimi hodnotami ovlivnujici algoritmus.
/// </remarks>
public void SetPropertiesFromDataRow (DataRow dr, params Properties[] propertiesToSet)
{
  // Forwards to the generic SetPropertiesFromDataRow with this class's Properties enum as the type
  // argument, so only names from that enum can be chosen. The params array lets callers list them
  // inline, for example SetPropertiesFromDataRow(dr, Properties.Query, Properties.Executes).
  this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
}

 #region Specificka nastaveni vlastnosti tridy pri zobrazovani, vkladani a editaci 
 #region Setovani objektu s pomoci converze property


 /// <summary>
 /// Metoda nastavi z datového rádku (z RS) - vlastnosti objektu (mapování - property objektu).
 /// </summary>
  protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
  {
    // Each column is turned into text with ToString and then converted by the target DB type's
    // explicit conversion from string, so every value passes through its string form. An unknown
    // column name makes the DataRow indexer throw ArgumentException. A database NULL arrives as
    // DBNull, whose ToString gives an empty string to the conversion.
    datum = (DBDateTime)(dr["datum"].ToString());
    // query and dBname become DBString from that text.
    query = (DBString)(dr["query"].ToString());
    // executes and plan_generation convert to DBLong, the measures to DBDecimal and the date
    // columns to DBDateTime, matching the declared field types.
    executes = (DBLong)(dr["executes"].ToString());
    plan_generation = (DBLong)(dr["plan_generation"].ToString());
    plan_cached = (DBDateTime)(dr["plan_cached"].ToString());
    // cPU_total is the only CPU column without the _ms suffix, so this column name must keep that
    // spelling to match the table.
    cPU_total = (DBDecimal)(dr["cPU_total"].ToString());
    cPU_max_ms = (DBDecimal)(dr["cPU_max_ms"].ToString());
    cPU_min_ms = (DBDecimal)(dr["cPU_min_ms"].ToString());
    cPU_last_ms = (DBDecimal)(dr["cPU_last_ms"].ToString());
    duration_total_ms = (DBDecimal)(dr["duration_total_ms"].ToString());
    duration_max_ms = (DBDecimal)(dr["duration_max_ms"].ToString());
    duration_min_ms = (DBDecimal)(dr["duration_min_ms"].ToString());
    duration_last_ms = (DBDecimal)(dr["duration_last_ms"].ToString());
    physicalReads_total_ms = (DBDecimal)(dr["physicalReads_total_ms"].ToString());
    physicalReads_max_ms = (DBDecimal)(dr["physicalReads_max_ms"].ToString());
    physicalReads_min_ms = (DBDecimal)(dr["physicalReads_min_ms"].ToString());
    physicalReads_last_ms = (DBDecimal)(dr["physicalReads_last_ms"].ToString());
    logicalReads_total_ms = (DBDecimal)(dr["logicalReads_total_ms"].ToString());
    logicalReads_max_ms = (DBDecimal)(dr["logicalReads_max_ms"].ToString());
    logicalReads_min_ms = (DBDecimal)(dr["logicalReads_min_ms"].ToString());
    logicalReads_last_ms = (DBDecimal)(dr["logicalReads_last_ms"].ToString());
    logicalWrites_total_ms = (DBDecimal)(dr["logicalWrites_total_ms"].ToString());
    logicalWrites_max_ms = (DBDecimal)(dr["logicalWrites_max_ms"].ToString());
    logicalWrites_min_ms = (DBDecimal)(dr["logicalWrites_min_ms"].ToString());
    logicalWrites_last_ms = (DBDecimal)(dr["logicalWrites_last_ms"].ToString());
    // The CLR columns start with a lowercase c here, just as they do in the access-check keys used
    // by the properties.
    cLRTime_total_ms = (DBDecimal)(dr["cLRTime_total_ms"].ToString());
    cLRTime_max_ms = (DBDecimal)(dr["cLRTime_max_ms"].ToString());
    cLRTime_min_ms = (DBDecimal)(dr["cLRTime_min_ms"].ToString());
    cLRTime_last_ms = (DBDecimal)(dr["cLRTime_last_ms"].ToString());
    dBname = (DBString)(dr["dBname"].ToString());
    // Every field is assigned directly rather than through its property, so a load fills all
    // columns whatever IsAccessWrite would report.
    last_executed = (DBDateTime)(dr["last_executed"].ToString());
 }

    /// <summary>
    /// Reverse of the load mapping: copies each field's Value into the row column of the same name.
    /// It reads fields rather than properties, so no access check applies. No ID column is written
    /// here, and a column missing from the row makes the DataRow indexer throw.
    /// </summary>
    protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
    {
        // Values are stored as each wrapper's Value rather than as strings, so the DataRow column
        // types decide how they are held.
        dr["datum"] = this.datum.Value;
        dr["query"] = this.query.Value;
        dr["executes"] = this.executes.Value;
        dr["plan_generation"] = this.plan_generation.Value;
        dr["plan_cached"] = this.plan_cached.Value;
        dr["cPU_total"] = this.cPU_total.Value;
        dr["cPU_max_ms"] = this.cPU_max_ms.Value;
        dr["cPU_min_ms"] = this.cPU_min_ms.Value;
        dr["cPU_last_ms"] = this.cPU_last_ms.Value;
        dr["duration_total_ms"] = this.duration_total_ms.Value;
        dr["duration_max_ms"] = this.duration_max_ms.Value;
        dr["duration_min_ms"] = this.duration_min_ms.Value;
        dr["duration_last_ms"] = this.duration_last_ms.Value;
        dr["physicalReads_total_ms"] = this.physicalReads_total_ms.Value;
        dr["physicalReads_max_ms"] = this.physicalReads_max_ms.Value;
        dr["physicalReads_min_ms"] = this.physicalReads_min_ms.Value;
        dr["physicalReads_last_ms"] = this.physicalReads_last_ms.Value;
        dr["logicalReads_total_ms"] = this.logicalReads_total_ms.Value;
        dr["logicalReads_max_ms"] = this.logicalReads_max_ms.Value;
        dr["logicalReads_min_ms"] = this.logicalReads_min_ms.Value;
        dr["logicalReads_last_ms"] = this.logicalReads_last_ms.Value;
        dr["logicalWrites_total_ms"] = this.logicalWrites_total_ms.Value;
        dr["logicalWrites_max_ms"] = this.logicalWrites_max_ms.Value;
        dr["logicalWrites_min_ms"] = this.logicalWrites_min_ms.Value;
        dr["logicalWrites_last_ms"] = this.logicalWrites_last_ms.Value;
        dr["cLRTime_total_ms"] = this.cLRTime_total_ms.Value;
        dr["cLRTime_max_ms"] = this.cLRTime_max_ms.Value;
        dr["cLRTime_min_ms"] = this.cLRTime_min_ms.Value;
        dr["cLRTime_last_ms"] = this.cLRTime_last_ms.Value;
        dr["dBname"] = this.dBname.Value;
        dr["last_executed"] = this.last_executed.Value;
    }



 #endregion 
#endregion 


/// <summary>  
/// Zmena zákazu editace MO v aplikační vrstvě.
/// </summary>
#region NoEditDisable
  public override Boolean JeToModelovanyObjekt
  {
    // Returns true unconditionally for this class.
    get { return true;}
  }
#endregion NoEditDisable


/// <summary> Nacitani do Listu v aplikační vrstve .LoadToList(sId)
/// </summary>
/// <param name="sId"></param>
/// <param name="_where">WHERE nebo WHERE clause</param>
/// <param name="_addp"></param>
/// <returns>Seznam objektů.</returns>
  public static List<cPerfDashQuery> LoadToList(DBGuid sId, String _where = null, CYVETODataProviderParameters _addp = null)
  {
    // A temporary instance carries sId into the generic loader. _where and _addp are passed
    // through unchanged, null included, since both default to null.
    return new cPerfDashQuery(sId).LoadToList<cPerfDashQuery>( _where, _addp);
  }

  /// <summary>
  /// Returns the same list type as the string overload and differs only in where the where text
  /// comes from.
  /// </summary>
  public static List<cPerfDashQuery> LoadToList(DBGuid sId, Expression<Func<cPerfDashQuery, Boolean>> expression, CYVETODataProviderParameters _addp = null)
  {
    // The lambda is turned into SQL text together with sId before loading. Only expressions that
    // CYVETOExpressionVisitorForLoadToList can translate are usable here.
    String where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
    // The translated text takes the place of _where, so from here on both LoadToList overloads
    // follow the same path.
    return new cPerfDashQuery(sId).LoadToList<cPerfDashQuery>(where, _addp);
  }


  /// <summary>
  /// Nacteni pocet vsech zaznamu (casto pouzivane ve spojeni s metodou ExistsRecords)
  /// </summary>
  /// <param name="sId"></param>
  /// <param name="expression"></param>
  /// <param name="parameters"></param>
  /// <returns></returns>
  public static Int32 GetRecordsCount(DBGuid sId, Expression<Func<cPerfDashQuery, Boolean>> expression, CYVETODataProviderParameters parameters = null)
  {
    // Translates the lambda together with sId in the same way the loading factories do, so one
    // filter selects the same rows for counting as for LoadToList.
    String where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
    // The instance is built only to read SQLObjectName, and no row is loaded into it. The count
    // comes from the data-communication helper, which receives the table name, sId, the where text
    // and the extra parameters.
    return  CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cPerfDashQuery(sId).SQLObjectName, sId, where, parameters);
  }

  /// <summary>
  /// Nacte true pokud je v tabulce existuje aspon jeden zaznam. 
  /// </summary>
  public static Boolean ExistsRecords(DBGuid sId, Expression<Func<cPerfDashQuery, Boolean>> expression, CYVETODataProviderParameters parameters = null)
  {
    // Any count above zero gives true: zero rows gives false, while one or three rows give true.
    // The full count is fetched first, because GetRecordsCount does not stop at the first match.
    return GetRecordsCount(sId, expression, parameters) > 0;
  }

/// <summary> Factory metoda vracejici jeden objekt nebo null.
/// </summary>
/// <param name="sId"></param>
/// <param name="expression"></param>
/// <param name="parameters"></param>
/// <param name="textProViceZaznamuOnlyMessageBoxException"></param>
/// <returns>Objekt nebo Null.</returns>
  public static cPerfDashQuery GetSingleOrNull(DBGuid sId, Expression<Func<cPerfDashQuery, Boolean>> expression, CYVETODataProviderParameters parameters = null, String textProViceZaznamuOnlyMessageBoxException = null)
  {
    // Filter text is produced the same way as in GetRecordsCount, so a lambda that counts one row
    // here selects that same row.
    String where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
    
    // Named arguments pass the filter, the parameters and the message text for the several-rows
    // case to the generic GetSingleOrNull. That method decides what happens when no row or more
    // than one row matches.
    return new cPerfDashQuery(sId).GetSingleOrNull<cPerfDashQuery>( _where: where, _addp: parameters, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException);
  }

/// <summary> Factory metoda vracejici jeden objekt.
/// </summary>
/// <param name="sId"></param>
/// <param name="expression"></param>
/// <param name="parameters"></param>
/// <param name="textProViceZaznamuOnlyMessageBoxException"></param>
/// <param name="textProNullOnlyMessageBoxException"></param>
  public static cPerfDashQuery GetSingle(DBGuid sId, Expression<Func<cPerfDashQuery, Boolean>> expression, CYVETODataProviderParameters parameters = null, String textProViceZaznamuOnlyMessageBoxException = null, String textProNullOnlyMessageBoxException = null)
  {
    // Same translation step as the other lambda-based factories, bound to the sId that the
    // instance is built with.
    String where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

    // Like GetSingleOrNull, but it also forwards textProNullOnlyMessageBoxException, the message
    // text for the no-row case. Both texts default to null and are passed on unchanged.
    return new cPerfDashQuery(sId).GetSingle<cPerfDashQuery>( _where: where, _addp: parameters, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException: textProNullOnlyMessageBoxException);
  }



#region  Definice  - property (datum : DateTime , query : nText , executes : Int64 , plan_generation : Int64 , plan_cached : DateTime , cPU_total : Numeric , cPU_max_ms : Numeric , cPU_min_ms : Numeric , cPU_last_ms : Numeric , duration_total_ms : Numeric , duration_max_ms : Numeric , duration_min_ms : Numeric , duration_last_ms : Numeric , physicalReads_total_ms : Numeric , physicalReads_max_ms : Numeric , physicalReads_min_ms : Numeric , physicalReads_last_ms : Numeric , logicalReads_total_ms : Numeric , logicalReads_max_ms : Numeric , logicalReads_min_ms : Numeric , logicalReads_last_ms : Numeric , logicalWrites_total_ms : Numeric , logicalWrites_max_ms : Numeric , logicalWrites_min_ms : Numeric , logicalWrites_last_ms : Numeric , cLRTime_total_ms : Numeric , cLRTime_max_ms : Numeric , cLRTime_min_ms : Numeric , cLRTime_last_ms : Numeric , dBname : String , last_executed : DateTime)

  /// <summary>
  /// Every property below follows this same pattern around one field and one key string. The key
  /// passed to IsAccessRead and IsAccessWrite is the field and column name, not the property name.
  /// </summary>
  public DBDateTime Datum
  {
      set
      {
        // Throws only when all three conditions hold: no write right, a value other than the
        // AccessDeny marker, and a value that differs from the stored field. For example, without
        // write right, assigning the date already stored, or DBDateTime.AccessDeny, passes this
        // check and is silently ignored below.
        if((DBBool)!IsAccessWrite("datum") && value != DBDateTime.AccessDeny && (DBBool)!this.datum.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/datum)");
        }
        // With write right the value is stored as given, even the AccessDeny marker. Without it
        // nothing changes, so a marker read from a denied getter can be written back without an
        // exception.
        if(IsAccessWrite("datum")){
            this.datum = value;
        }
      }
      // Without read right callers get DBDateTime.AccessDeny instead of the stored date, so code
      // reading this property must compare against that marker before using the value.
      get{return IsAccessRead("datum") ? this.datum : DBDateTime.AccessDeny;}
  }

  /// <summary>
  /// Query text column, guarded as Datum is but using the DBString AccessDeny marker.
  /// </summary>
  public DBString Query
  {
      set
      {
        // Unchanged text is detected by Equals on the current field, so assigning the same string
        // without write right raises no exception.
        if((DBBool)!IsAccessWrite("query") && value != DBString.AccessDeny && (DBBool)!this.query.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/query)");
        }
        if(IsAccessWrite("query")){
            this.query = value;
        }
      }
      get{return IsAccessRead("query") ? this.query : DBString.AccessDeny;}
  }

  /// <summary>
  /// Count held as DBLong, with DBLong.AccessDeny as the marker for both denied reads and tolerated
  /// writes.
  /// </summary>
  public DBLong Executes
  {
      set
      {
        if((DBBool)!IsAccessWrite("executes") && value != DBLong.AccessDeny && (DBBool)!this.executes.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/executes)");
        }
        if(IsAccessWrite("executes")){
            this.executes = value;
        }
      }
      get{return IsAccessRead("executes") ? this.executes : DBLong.AccessDeny;}
  }

  /// <summary>
  /// Same DBLong handling as Executes, checked under the key plan_generation.
  /// </summary>
  public DBLong Plan_generation
  {
      set
      {
        if((DBBool)!IsAccessWrite("plan_generation") && value != DBLong.AccessDeny && (DBBool)!this.plan_generation.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/plan_generation)");
        }
        if(IsAccessWrite("plan_generation")){
            this.plan_generation = value;
        }
      }
      get{return IsAccessRead("plan_generation") ? this.plan_generation : DBLong.AccessDeny;}
  }

  /// <summary>
  /// Date column handled exactly like Datum, checked under the key plan_cached.
  /// </summary>
  public DBDateTime Plan_cached
  {
      set
      {
        if((DBBool)!IsAccessWrite("plan_cached") && value != DBDateTime.AccessDeny && (DBBool)!this.plan_cached.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/plan_cached)");
        }
        if(IsAccessWrite("plan_cached")){
            this.plan_cached = value;
        }
      }
      get{return IsAccessRead("plan_cached") ? this.plan_cached : DBDateTime.AccessDeny;}
  }

  /// <summary>
  /// The access key is cPU_total with a lowercase c, matching the field rather than the property
  /// name CPU_total.
  /// </summary>
  public DBDecimal CPU_total
  {
      set
      {
        if((DBBool)!IsAccessWrite("cPU_total") && value != DBDecimal.AccessDeny && (DBBool)!this.cPU_total.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/cPU_total)");
        }
        if(IsAccessWrite("cPU_total")){
            this.cPU_total = value;
        }
      }
      get{return IsAccessRead("cPU_total") ? this.cPU_total : DBDecimal.AccessDeny;}
  }

  /// <summary>
  /// Renaming this property would leave the right that applies unchanged, but editing the key
  /// string would not.
  /// </summary>
  public DBDecimal CPU_max_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("cPU_max_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.cPU_max_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/cPU_max_ms)");
        }
        if(IsAccessWrite("cPU_max_ms")){
            this.cPU_max_ms = value;
        }
      }
      get{return IsAccessRead("cPU_max_ms") ? this.cPU_max_ms : DBDecimal.AccessDeny;}
  }

  public DBDecimal CPU_min_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("cPU_min_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.cPU_min_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/cPU_min_ms)");
        }
        if(IsAccessWrite("cPU_min_ms")){
            this.cPU_min_ms = value;
        }
      }
      get{return IsAccessRead("cPU_min_ms") ? this.cPU_min_ms : DBDecimal.AccessDeny;}
  }

  public DBDecimal CPU_last_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("cPU_last_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.cPU_last_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/cPU_last_ms)");
        }
        if(IsAccessWrite("cPU_last_ms")){
            this.cPU_last_ms = value;
        }
      }
      get{return IsAccessRead("cPU_last_ms") ? this.cPU_last_ms : DBDecimal.AccessDeny;}
  }

  /// <summary>
  /// Each Duration property checks its own key, so rights can differ between duration_total_ms and
  /// duration_max_ms.
  /// </summary>
  public DBDecimal Duration_total_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("duration_total_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.duration_total_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/duration_total_ms)");
        }
        if(IsAccessWrite("duration_total_ms")){
            this.duration_total_ms = value;
        }
      }
      get{return IsAccessRead("duration_total_ms") ? this.duration_total_ms : DBDecimal.AccessDeny;}
  }

  public DBDecimal Duration_max_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("duration_max_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.duration_max_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/duration_max_ms)");
        }
        if(IsAccessWrite("duration_max_ms")){
            this.duration_max_ms = value;
        }
      }
      get{return IsAccessRead("duration_max_ms") ? this.duration_max_ms : DBDecimal.AccessDeny;}
  }

  public DBDecimal Duration_min_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("duration_min_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.duration_min_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/duration_min_ms)");
        }
        if(IsAccessWrite("duration_min_ms")){
            this.duration_min_ms = value;
        }
      }
      get{return IsAccessRead("duration_min_ms") ? this.duration_min_ms : DBDecimal.AccessDeny;}
  }

  public DBDecimal Duration_last_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("duration_last_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.duration_last_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/duration_last_ms)");
        }
        if(IsAccessWrite("duration_last_ms")){
            this.duration_last_ms = value;
        }
      }
      get{return IsAccessRead("duration_last_ms") ? this.duration_last_ms : DBDecimal.AccessDeny;}
  }

  /// <summary>
  /// PhysicalReads properties use DBDecimal like the timings and have the same throw, ignore and
  /// store outcomes as Datum.
  /// </summary>
  public DBDecimal PhysicalReads_total_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("physicalReads_total_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.physicalReads_total_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/physicalReads_total_ms)");
        }
        if(IsAccessWrite("physicalReads_total_ms")){
            this.physicalReads_total_ms = value;
        }
      }
      get{return IsAccessRead("physicalReads_total_ms") ? this.physicalReads_total_ms : DBDecimal.AccessDeny;}
  }

  public DBDecimal PhysicalReads_max_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("physicalReads_max_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.physicalReads_max_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/physicalReads_max_ms)");
        }
        if(IsAccessWrite("physicalReads_max_ms")){
            this.physicalReads_max_ms = value;
        }
      }
      get{return IsAccessRead("physicalReads_max_ms") ? this.physicalReads_max_ms : DBDecimal.AccessDeny;}
  }

  public DBDecimal PhysicalReads_min_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("physicalReads_min_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.physicalReads_min_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/physicalReads_min_ms)");
        }
        if(IsAccessWrite("physicalReads_min_ms")){
            this.physicalReads_min_ms = value;
        }
      }
      get{return IsAccessRead("physicalReads_min_ms") ? this.physicalReads_min_ms : DBDecimal.AccessDeny;}
  }

  public DBDecimal PhysicalReads_last_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("physicalReads_last_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.physicalReads_last_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/physicalReads_last_ms)");
        }
        if(IsAccessWrite("physicalReads_last_ms")){
            this.physicalReads_last_ms = value;
        }
      }
      get{return IsAccessRead("physicalReads_last_ms") ? this.physicalReads_last_ms : DBDecimal.AccessDeny;}
  }

  /// <summary>
  /// LogicalReads properties follow the same pattern, each under its own key, for example
  /// logicalReads_total_ms.
  /// </summary>
  public DBDecimal LogicalReads_total_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("logicalReads_total_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.logicalReads_total_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/logicalReads_total_ms)");
        }
        if(IsAccessWrite("logicalReads_total_ms")){
            this.logicalReads_total_ms = value;
        }
      }
      get{return IsAccessRead("logicalReads_total_ms") ? this.logicalReads_total_ms : DBDecimal.AccessDeny;}
  }

  public DBDecimal LogicalReads_max_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("logicalReads_max_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.logicalReads_max_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/logicalReads_max_ms)");
        }
        if(IsAccessWrite("logicalReads_max_ms")){
            this.logicalReads_max_ms = value;
        }
      }
      get{return IsAccessRead("logicalReads_max_ms") ? this.logicalReads_max_ms : DBDecimal.AccessDeny;}
  }

  public DBDecimal LogicalReads_min_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("logicalReads_min_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.logicalReads_min_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/logicalReads_min_ms)");
        }
        if(IsAccessWrite("logicalReads_min_ms")){
            this.logicalReads_min_ms = value;
        }
      }
      get{return IsAccessRead("logicalReads_min_ms") ? this.logicalReads_min_ms : DBDecimal.AccessDeny;}
  }

  public DBDecimal LogicalReads_last_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("logicalReads_last_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.logicalReads_last_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/logicalReads_last_ms)");
        }
        if(IsAccessWrite("logicalReads_last_ms")){
            this.logicalReads_last_ms = value;
        }
      }
      get{return IsAccessRead("logicalReads_last_ms") ? this.logicalReads_last_ms : DBDecimal.AccessDeny;}
  }

  /// <summary>
  /// LogicalWrites properties: a denied read returns DBDecimal.AccessDeny, which can be assigned
  /// back without error.
  /// </summary>
  public DBDecimal LogicalWrites_total_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("logicalWrites_total_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.logicalWrites_total_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/logicalWrites_total_ms)");
        }
        if(IsAccessWrite("logicalWrites_total_ms")){
            this.logicalWrites_total_ms = value;
        }
      }
      get{return IsAccessRead("logicalWrites_total_ms") ? this.logicalWrites_total_ms : DBDecimal.AccessDeny;}
  }

  public DBDecimal LogicalWrites_max_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("logicalWrites_max_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.logicalWrites_max_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/logicalWrites_max_ms)");
        }
        if(IsAccessWrite("logicalWrites_max_ms")){
            this.logicalWrites_max_ms = value;
        }
      }
      get{return IsAccessRead("logicalWrites_max_ms") ? this.logicalWrites_max_ms : DBDecimal.AccessDeny;}
  }

  public DBDecimal LogicalWrites_min_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("logicalWrites_min_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.logicalWrites_min_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/logicalWrites_min_ms)");
        }
        if(IsAccessWrite("logicalWrites_min_ms")){
            this.logicalWrites_min_ms = value;
        }
      }
      get{return IsAccessRead("logicalWrites_min_ms") ? this.logicalWrites_min_ms : DBDecimal.AccessDeny;}
  }

  public DBDecimal LogicalWrites_last_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("logicalWrites_last_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.logicalWrites_last_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/logicalWrites_last_ms)");
        }
        if(IsAccessWrite("logicalWrites_last_ms")){
            this.logicalWrites_last_ms = value;
        }
      }
      get{return IsAccessRead("logicalWrites_last_ms") ? this.logicalWrites_last_ms : DBDecimal.AccessDeny;}
  }

  /// <summary>
  /// CLRTime keys start with a lowercase c, for example cLRTime_total_ms, so the key must be
  /// spelled exactly as the field is.
  /// </summary>
  public DBDecimal CLRTime_total_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("cLRTime_total_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.cLRTime_total_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/cLRTime_total_ms)");
        }
        if(IsAccessWrite("cLRTime_total_ms")){
            this.cLRTime_total_ms = value;
        }
      }
      get{return IsAccessRead("cLRTime_total_ms") ? this.cLRTime_total_ms : DBDecimal.AccessDeny;}
  }

  public DBDecimal CLRTime_max_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("cLRTime_max_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.cLRTime_max_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/cLRTime_max_ms)");
        }
        if(IsAccessWrite("cLRTime_max_ms")){
            this.cLRTime_max_ms = value;
        }
      }
      get{return IsAccessRead("cLRTime_max_ms") ? this.cLRTime_max_ms : DBDecimal.AccessDeny;}
  }

  public DBDecimal CLRTime_min_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("cLRTime_min_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.cLRTime_min_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/cLRTime_min_ms)");
        }
        if(IsAccessWrite("cLRTime_min_ms")){
            this.cLRTime_min_ms = value;
        }
      }
      get{return IsAccessRead("cLRTime_min_ms") ? this.cLRTime_min_ms : DBDecimal.AccessDeny;}
  }

  public DBDecimal CLRTime_last_ms
  {
      set
      {
        if((DBBool)!IsAccessWrite("cLRTime_last_ms") && value != DBDecimal.AccessDeny && (DBBool)!this.cLRTime_last_ms.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/cLRTime_last_ms)");
        }
        if(IsAccessWrite("cLRTime_last_ms")){
            this.cLRTime_last_ms = value;
        }
      }
      get{return IsAccessRead("cLRTime_last_ms") ? this.cLRTime_last_ms : DBDecimal.AccessDeny;}
  }

  /// <summary>
  /// The key for DBname is dBname, and DBString.AccessDeny is returned in place of the database
  /// name when reading is denied.
  /// </summary>
  public DBString DBname
  {
      set
      {
        if((DBBool)!IsAccessWrite("dBname") && value != DBString.AccessDeny && (DBBool)!this.dBname.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/dBname)");
        }
        if(IsAccessWrite("dBname")){
            this.dBname = value;
        }
      }
      get{return IsAccessRead("dBname") ? this.dBname : DBString.AccessDeny;}
  }

  /// <summary>
  /// Last mapped column, which returns DBDateTime.AccessDeny when the caller has no read right,
  /// like the other date columns.
  /// </summary>
  public DBDateTime Last_executed
  {
      set
      {
        if((DBBool)!IsAccessWrite("last_executed") && value != DBDateTime.AccessDeny && (DBBool)!this.last_executed.Equals(value)){
            throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashQuery/last_executed)");
        }
        if(IsAccessWrite("last_executed")){
            this.last_executed = value;
        }
      }
      get{return IsAccessRead("last_executed") ? this.last_executed : DBDateTime.AccessDeny;}
  }

#endregion
}
}
