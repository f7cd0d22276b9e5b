/*
 * Represents one cUcetniRok record: the platiOd/platiDo range, a stav code, three DBBool flags, a
 * transfer date, a note, and the cUzivatel_id and cOrganizacniStruktura_id links. Loading and
 * saving go through the base class's MDA hooks, which copy the ten fields to and from a DataRow by
 * column name. ServerSave first normalises both dates. Static helpers turn a LINQ expression into
 * an SQL where clause and run the query on a new instance created with the caller's session ID.
 * Setters throw when a write is denied and the value would change. PrepniNaUcetniRokClientOnly
 * switches the running client to another year.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;

using static CYVETO.MileRio.CYVETODataCommunication;

namespace CYVETO.MileRio {
  /// <summary>
  /// Třída reprezentující jednu databázovou tabulku.
  /// </summary>
  [Serializable()]
  public class cUcetniRok : SmallBaseObject {

    private DBDateTime platiOd;
    private DBDateTime platiDo;
    private DBString stav;
    /// <summary>
    /// The three flags start as false, so a new object writes false for them unless they are set.
    /// </summary>
    private DBBool prenesen = false;
    private DBGuid cUzivatel_id;
    private DBDateTime datumPrenosu;
    private DBString poznamka;
    private DBBool prenesenaUcOsnova = false;
    private DBBool schvalenaRocniUzaverka = false;
    private DBGuid cOrganizacniStruktura_id;

    /// <summary>
    /// Musí se volat v maině, nemělo by se to pak volat ve vaj.
    /// Načte nové nastavení pro účetní rok a naplní seesion nastavačí novými hodnotami.
    /// </summary>
    /// <param name="cUcetniRok_id_new"></param>
    public static void PrepniNaUcetniRokClientOnly(DBGuid cUcetniRok_id_new) {
      // Only the client may run this method; on the server it throws before any state changes.
      if (!Session.IsClient) {
        throw new Exception("Metodu PrepniNaUcetniRok lze pouzit pouze na klientu.");
      }
      // The year is switched first through cUcetniRokSingl_Proxy for the current session ID. The
      // session is then re-created with that same ID, and only after these two steps does the
      // comparison below read Session.Current.UcetniRok.
      cUcetniRokSingl_Proxy.PrepnoutNa(cUcetniRok_id_new, Session.Current.ID);

      // Provede znovuvytvoření session
      Session.Current.NastavSiNoveSessionID(Session.Current.ID, "CYVETO.Client.MainMdiContainer.PrepniNaUcetniRok");

      // probere se jestli se userovi uložilo, že chce spadnout do kurrent roku, nebo následujícího ??
      string uloz_hodnotu = "";

      // Both sides are compared as text, so this matches only when UcetniRok renders as the bare
      // year number. When it equals the server's current year, the empty string is stored.
      // Otherwise the chosen year's ID is stored, so the setting keeps only a choice that differs
      // from the current year.
      if (Session.Current.UcetniRok.ToString() != (Enviroment.ServerInfo.Now.Year.ToString())) {
        // chce jít do účetního roku kterým není kurrent
        uloz_hodnotu = cUcetniRok_id_new.ToString();
      }
      // The value is set in the user config first and is written out by UlozNastaveni on the next
      // line.
      TransparentProxy.AvClientUserConfigSingl.SetProperty("ApplicationSettings\\UcetniRok", uloz_hodnotu);
      TransparentProxy.cXmlConfigClientCache.UlozNastaveni();

      // vyčisti cache se všema ciselnikama, protozeze jsou uz stara data
      CiselnikCacheTabulky.SmazCache();

      // The status bar is refreshed last, after the session, the stored setting and the cache have
      // all been updated.
      CYVETO.Prizpusobeni.CYVETOAplication.Instance.GetMainAppFormObject().RefreshUcetniObdobiStatusBar();
    }

    protected override SmallBaseObject.CheckRightsEnum checkRights {
      get {
        // All four rights are checked for this object: read, write, delete and new.
        return CheckRightsEnum.crRead | CheckRightsEnum.crWrite | CheckRightsEnum.crDelete | CheckRightsEnum.crNew;
      }
    }



    /// <summary>
    /// Vrací vlastnosti ve formě key-value, které jsou připraveny na export.
    /// </summary>
    public override Dictionary<string, object> GetValuesForExportImport(int aktualniOpakovaniSynchronizaceObjektu = 1, string skupina = null) {
      Dictionary<string, object> slovnikValues = base.GetValuesForExportImport(aktualniOpakovaniSynchronizaceObjektu, skupina);
      // On the first pass only (1 is also the default), the CUzivatel_id key is removed, so the
      // exported values carry no user link; later passes keep it. Dictionary.Remove does not throw
      // if the key is absent.
      if (aktualniOpakovaniSynchronizaceObjektu == 1) {
        // pri prvni synchronizaci ucetniho roku vymazu relaci na skutecneho uzivatele
        slovnikValues.Remove("CUzivatel_id");
      }
      return slovnikValues;
    }

    protected override void SetReadonlyColumns(DataSet ObjDataSet) {
      base.SetReadonlyColumns(ObjDataSet);
      // The data set must contain the stavLong and login columns, otherwise Columns[...] returns
      // null and this line throws. Neither column is written by
      // FillDataRowFromPropertiesBeforeSaveMDA.
      ObjDataSet.Tables[0].Columns["stavLong"].ReadOnly = true;
      ObjDataSet.Tables[0].Columns["login"].ReadOnly = true;
    }

    public override void ServerSave() {

      // The new values are assigned through the properties, so the write check applies. If writing
      // is denied and the normalised value differs from the stored one, OnlyInformationException
      // is thrown.
      if (!platiOd.IsNull) {
        // prevede datum na pocatek dne
        DateTime mejd = platiOd.ToDateTime();
        // Example: 14:30 on a given day becomes 00:00:00 of that same day.
        PlatiOd = mejd.Date;
      }
      if (!platiDo.IsNull) {
        // prevede datum na konce dne.
        DateTime mejd = platiDo.ToDateTime();
        mejd = mejd.Date;
        mejd = mejd.AddDays(1.0);
        // Example: 09:15 on a given day goes to midnight, then one day is added and one second
        // subtracted, giving 23:59:59 of the same day. A null date is left as it is.
        PlatiDo = mejd.AddSeconds(-1.0);
      }

      // Normalisation runs before base.ServerSave, so the adjusted dates are the ones that get
      // saved.
      base.ServerSave();
    }

    #region Construktor

    /// <summary>
    /// Unlike the public constructor, this one does not set stav, so stav keeps its field default.
    /// </summary>
    cUcetniRok() {

    }

    /// <summary>
    /// Konstruktor tabulky
    /// </summary>
    /// <param name="sId">Před voláním se musí povinně nastavit</param>
    public cUcetniRok(DBGuid sId)
      : base(sId) {

      // A new record starts with stav "N".
      stav = "N";
      schvalenaRocniUzaverka = false; // defaultní hodnota je false
    }
    #endregion

    /// <summary>
    /// Jméno tabulky
    /// </summary>
    public override string SQLObjectName {
      get {
        return "cUcetniRok";
      }
    }
    #region Nastaveni hodnot
    /// <summary>
    /// Nastaví vlastnosti ze vstupního datarow
    /// </summary>
    /// <param name="dr">Vstupní datarow</param>
    public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet) {
      // Forwards to the generic base method with Properties as the type argument, so callers name
      // the fields to set with that enum.
      base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
    }
    /// <summary>
    /// Naplní vlastnosti ze vstupního data rowu
    /// </summary>
    /// <param name="dr">Vstupní datarow</param>
    protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr) {
      // Each column is read as text through ToString(), and a database null arrives as an empty
      // string. A missing column name makes the DataRow indexer throw.
      platiOd = dr["platiOd"].ToString();
      platiDo = dr["platiDo"].ToString();
      stav = dr["stav"].ToString();
      prenesen = dr["prenesen"].ToString();
      cUzivatel_id = dr["cUzivatel_id"].ToString();
      datumPrenosu = dr["datumPrenosu"].ToString();
      poznamka = dr["poznamka"].ToString();
      prenesenaUcOsnova = dr["prenesenaUcOsnova"].ToString();
      schvalenaRocniUzaverka = dr["schvalenaRocniUzaverka"].ToString();
      cOrganizacniStruktura_id = dr["cOrganizacniStruktura_id"].ToString();
    }
    /// <summary>
    /// Naplní datarow ze třídy před uložením
    /// </summary>
    /// <param name="dr">Datarow pro naplnění</param>
    protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr) {
      // The column names must match the ones read in FillPropertiesFromDataRowAfterLoadMDA. ID is
      // not written here.
      dr["platiOd"] = platiOd.Value;
      dr["platiDo"] = platiDo.Value;
      dr["stav"] = stav.Value;
      dr["prenesen"] = prenesen.Value;
      dr["cUzivatel_id"] = cUzivatel_id.Value;
      dr["datumPrenosu"] = datumPrenosu.Value;
      dr["poznamka"] = poznamka.Value;
      dr["prenesenaUcOsnova"] = prenesenaUcOsnova.Value;
      dr["schvalenaRocniUzaverka"] = schvalenaRocniUzaverka.Value;
      dr["cOrganizacniStruktura_id"] = cOrganizacniStruktura_id.Value;
    }
    #endregion // Nastaveni hodnot

    #region MDA
    public override bool JeToModelovanyObjekt {
      get {
        return true;
      }
    }
    #endregion

    #region LoadToList
    /// <summary>
    /// Each static helper builds a throwaway cUcetniRok with the caller's sId only to run the
    /// instance query; _where and _addp are passed through unchanged.
    /// </summary>
    public static List<cUcetniRok> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null) {
      return new cUcetniRok(sId).LoadToList<cUcetniRok>(_where, _addp);
    }

    public static List<cUcetniRok> LoadToList(DBGuid sId, DataTable dataTable) {
      return new cUcetniRok(sId).LoadToList<cUcetniRok>(dataTable);
    }

    /// <summary>
    /// The expression is converted into an SQL where string by GetSQLWhere, which also receives
    /// sId, and is then used as in the string overload.
    /// </summary>
    public static List<cUcetniRok> LoadToList(DBGuid sId, Expression<Func<cUcetniRok, bool>> expression, CYVETODataProviderParameters _addp = null) {
      String _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
      return new cUcetniRok(sId).LoadToList<cUcetniRok>(_where, _addp);
    }
    #endregion

    #region GetRecordsCount
    public static int GetRecordsCount(DBGuid sId, Expression<Func<cUcetniRok, bool>> expression, CYVETODataProviderParameters parameters = null) {
      String _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
      // The count is run against the object name "cUcetniRok", taken from a new instance's
      // SQLObjectName.
      String selectCountObjektName = new cUcetniRok(sId).SQLObjectName;

      return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(selectCountObjektName, sId, _where, parameters);
    }
    #endregion

    #region ExistsRecords

    public static bool ExistsRecords(DBGuid sId, Expression<Func<cUcetniRok, bool>> expression, CYVETODataProviderParameters parameters = null) {
      // True when the count is at least one. Only a count is run; no rows are loaded.
      return GetRecordsCount(sId, expression, parameters) > 0;
    }

    #endregion
 
    #region GetSingle
    public static cUcetniRok GetSingleOrNull(DBGuid sId, Expression<Func<cUcetniRok, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null) {
      String _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
      return new cUcetniRok(sId).GetSingleOrNull<cUcetniRok>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
    }

    /// <summary>
    /// Translates the expression the same way as GetSingleOrNull and additionally forwards
    /// textProNullOnlyMessageBoxException to the base method.
    /// </summary>
    public static cUcetniRok GetSingle(DBGuid sId, Expression<Func<cUcetniRok, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
      String _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
      return new cUcetniRok(sId).GetSingle<cUcetniRok>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    }
    #endregion 

    /// <summary>
    /// Each member except ID matches a public property name below; SetPropertiesFromDataRow takes
    /// these values.
    /// </summary>
    public enum Properties {
      ID,
      PlatiOd,
      PlatiDo,
      Stav,
      Prenesen,
      CUzivatel_id,
      DatumPrenosu,
      Poznamka,
      PrenesenaUcOsnova,
      SchvalenaRocniUzaverka,
      COrganizacniStruktura_id
    };

    #region Properties

    public DBDateTime PlatiOd {
      set {
         // Throws only when all three conditions hold: writing is denied, the value is not the
         // AccessDeny marker, and it differs from the stored field. Writing back an unchanged
         // value, or the AccessDeny that a denied read returned, passes silently and changes
         // nothing.
         if (!IsAccessWrite("platiOd") && value != DBDateTime.AccessDeny && platiOd != value) {
          throw new Exceptions.OnlyInformationException(@"Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUcetniRok/platiOd)");
         }
        // The value is stored only when writing is allowed.
        if (IsAccessWrite("platiOd"))  platiOd = value;
      }
      get {
        // A denied read returns DBDateTime.AccessDeny instead of throwing.
        if (IsAccessRead("platiOd")) return platiOd; else return DBDateTime.AccessDeny;
      }
    }

    public DBDateTime PlatiDo {
      set {
         // Same rule as PlatiOd: throws only if the write is denied and would change a value other
         // than AccessDeny.
         if (!IsAccessWrite("platiDo") && value != DBDateTime.AccessDeny && platiDo != value) {
          throw new Exceptions.OnlyInformationException(@"Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUcetniRok/platiDo)");
         }
        if (IsAccessWrite("platiDo"))  platiDo = value;
      }
      get {
        if (IsAccessRead("platiDo")) return platiDo; else return DBDateTime.AccessDeny;
      }
    }

    public DBString Stav {
      set {
         // Same guard; ServerSave and the constructor depend on stav having a value such as "N".
         if (!IsAccessWrite("stav") && value != DBString.AccessDeny && stav != value) {
          throw new Exceptions.OnlyInformationException(@"Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUcetniRok/stav)");
         }
        if (IsAccessWrite("stav"))  stav = value;
      }
      get {
        if (IsAccessRead("stav")) return stav; else return DBString.AccessDeny;
      }

    }

    public DBBool Prenesen {
      set {
         if (!IsAccessWrite("prenesen") && value != DBBool.AccessDeny && prenesen != value) {
          throw new Exceptions.OnlyInformationException(@"Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUcetniRok/prenesen)");
         }
        if (IsAccessWrite("prenesen"))  prenesen = value;
      }
      get {
        if (IsAccessRead("prenesen")) return prenesen; else return DBBool.AccessDeny;
      }
    }

    public DBGuid CUzivatel_id {
      set {
         // cUcetniRokSingl.KopirovatAgendu assigns this setter, so a denied write of a different
         // user ID throws there.
         if (!IsAccessWrite("cUzivatel_id") && value != DBGuid.AccessDeny && cUzivatel_id != value) {
          throw new Exceptions.OnlyInformationException(@"Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUcetniRok/cUzivatel_id)");
         }
        if (IsAccessWrite("cUzivatel_id"))  cUzivatel_id = value;
      }
      get {
        if (IsAccessRead("cUzivatel_id")) return cUzivatel_id; else return DBGuid.AccessDeny;
      }
    }

    public DBDateTime DatumPrenosu {
      set {
         if (!IsAccessWrite("datumPrenosu") && value != DBDateTime.AccessDeny && datumPrenosu != value) {
          throw new Exceptions.OnlyInformationException(@"Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUcetniRok/datumPrenosu)");
         }
        if (IsAccessWrite("datumPrenosu"))  datumPrenosu = value;
      }
      get {
        if (IsAccessRead("datumPrenosu")) return datumPrenosu; else return DBDateTime.AccessDeny;
      }
    }

    public DBString Poznamka {
      set {
         if (!IsAccessWrite("poznamka") && value != DBString.AccessDeny && poznamka != value) {
          throw new Exceptions.OnlyInformationException(@"Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUcetniRok/poznamka)");
         }
        if (IsAccessWrite("poznamka"))  poznamka = value;
      }
      get {
        if (IsAccessRead("poznamka")) return poznamka; else return DBString.AccessDeny;
      }
    }

    public DBBool PrenesenaUcOsnova {
      set {
         if (!IsAccessWrite("prenesenaUcOsnova") && value != DBBool.AccessDeny && prenesenaUcOsnova != value) {
          throw new Exceptions.OnlyInformationException(@"Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUcetniRok/prenesenaUcOsnova)");
         }
        if (IsAccessWrite("prenesenaUcOsnova"))  prenesenaUcOsnova = value;
      }
      get {
        if (IsAccessRead("prenesenaUcOsnova")) return prenesenaUcOsnova; else return DBBool.AccessDeny;
      }
    }

    public DBBool SchvalenaRocniUzaverka {
      set {
         // cUcetniRokSingl.SchvalitUzaverku sets this to DBBool.True, so if writing is denied and
         // the flag is not already true, that call throws.
         if (!IsAccessWrite("schvalenaRocniUzaverka") && value != DBBool.AccessDeny && schvalenaRocniUzaverka != value) {
          throw new Exceptions.OnlyInformationException(@"Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUcetniRok/schvalenaRocniUzaverka)");
         }
        if (IsAccessWrite("schvalenaRocniUzaverka"))  schvalenaRocniUzaverka = value;
      }
      get {
        if (IsAccessRead("schvalenaRocniUzaverka")) return schvalenaRocniUzaverka; else return DBBool.AccessDeny;
      }
    }

    public DBGuid COrganizacniStruktura_id {
      set {
         if (!IsAccessWrite("cOrganizacniStruktura_id") && value != DBGuid.AccessDeny && cOrganizacniStruktura_id != value) {
          throw new Exceptions.OnlyInformationException(@"Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUcetniRok/cOrganizacniStruktura_id)");
         }
        if (IsAccessWrite("cOrganizacniStruktura_id"))  cOrganizacniStruktura_id = value;
      }
      get {
        if (IsAccessRead("cOrganizacniStruktura_id")) return cOrganizacniStruktura_id; else return DBGuid.AccessDeny;
      }
    }

    #endregion // Properties
  }
}
