/*
 * Maps one record of the cUcetVyberObj object to five typed fields. ServerLoad copies the first
 * row returned by LoadDataset into those fields and into ID. ServerSave writes the fields into the
 * first row of the data set from FillEmpty and hands that data set to SaveDataSet. Each public
 * property checks the base class's per-column read or write right. A denied read returns the
 * type's AccessDeny value, and a denied write is dropped without error, so the field keeps its
 * previous value.
 */
using System;
using System.Data;

using CYVETO.MileRio.Exceptions;

namespace CYVETO.MileRio {
  /// <summary>
  /// Třída reprezentující jednu databázovou tabulku.
  /// </summary>
  [Serializable()]
  public class cUcetVyber : SmallBaseObject {

    /// <summary>
    /// The fields use the DB wrapper types; ServerLoad assigns ToString() text to them, so each
    /// type converts implicitly from string.
    /// </summary>
    private DBString cislo;
    private DBString nazev;
    private DBString sestava;
    private DBGuid cUcet_id;
    private DBGuid cUzivatel_id;


    #region Construktor

    /// <summary>
    /// Konstruktor tabulky
    /// </summary>
    /// <param name="sId">Před voláním se musí povinně nastavit</param>
    public cUcetVyber(DBGuid sId)
      : base(sId) {

    }
    #endregion

    /// <summary>
    /// Jméno tabulky
    /// </summary>
    public override string SQLObjectName {
      get {
        return "cUcetVyberObj";
      }
    }

    #region Nastaveni hodnot
    /// <summary>
    /// Načte vlastnosti ze záznamu v databázi
    /// </summary>
    /// <param name="Guid">ID záznamu</param>
    public override void ServerLoad(string Guid) {
      DataSet dtSet = LoadDataset(Guid);

      // Only the first row of the first table is used, and ID is set from it as well. If the query
      // returns no row, Rows[0] throws; a database null arrives as an empty string, because
      // DBNull.ToString() returns one.
      ID = dtSet.Tables[0].Rows[0]["id"].ToString();
      this.cislo = dtSet.Tables[0].Rows[0]["cislo"].ToString();
      this.nazev = dtSet.Tables[0].Rows[0]["nazev"].ToString();
      this.cUcet_id = dtSet.Tables[0].Rows[0]["cUcet_id"].ToString();
      this.cUzivatel_id = dtSet.Tables[0].Rows[0]["cUzivatel_id"].ToString();
      this.sestava = dtSet.Tables[0].Rows[0]["sestava"].ToString();
    }

    /// <summary>
    /// Uloží vlastnosti do databáze
    /// </summary>
    public override void ServerSave() {
      DataSet dt = FillEmpty();

      // The values are written into Rows[0] and no row is added, so this relies on FillEmpty
      // returning a table with at least one row. The id column is not written here.
      DataRow drNew = dt.Tables[0].Rows[0];
      drNew["cislo"] = this.cislo.Value;
      drNew["nazev"] = this.nazev.Value;
      drNew["cUcet_id"] = this.cUcet_id.Value;
      drNew["cUzivatel_id"] = this.cUzivatel_id.Value;
      drNew["sestava"] = this.sestava.Value;

      SaveDataSet(dt);
    }
    #endregion // Nastaveni hodnot


    #region Properties

    public DBString Cislo {
      get {
        // A denied read gives back the DBString.AccessDeny marker instead of throwing.
        if (IsAccessRead("cislo")) return cislo; else return DBString.AccessDeny;
      }
      set {
        // A denied write is ignored and raises no error, unlike the setters in cUcetniRok.
        if (IsAccessWrite("cislo"))  cislo = value;
      }
    }

    public DBString Nazev {
      get {
        if (IsAccessRead("nazev")) return nazev; else return DBString.AccessDeny;
      }
      set {
        if (IsAccessWrite("nazev"))  nazev = value;
      }
    }

    public DBString Sestava {
      get {
        if (IsAccessRead("sestava")) return sestava; else return DBString.AccessDeny;
      }
      set {
        if (IsAccessWrite("sestava"))  sestava = value;
      }
    }

    public DBGuid CUcet_id {
      get {
        if (IsAccessRead("cUcet_id")) return cUcet_id; else return DBGuid.AccessDeny;
      }
      set {
        if (IsAccessWrite("cUcet_id"))  cUcet_id = value;
      }
    }

    public DBGuid CUzivatel_id {
      get {
        if (IsAccessRead("cUzivatel_id")) return cUzivatel_id; else return DBGuid.AccessDeny;
      }
      set {
        if (IsAccessWrite("cUzivatel_id"))  cUzivatel_id = value;
      }
    }


    #endregion // Properties
  }
}
