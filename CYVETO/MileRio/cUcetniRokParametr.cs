/*
 * Maps one cUcetniRokParametr record: a klic/hodnota pair linked to a cUcetniRok record through
 * cUcetniRok_id. ServerLoad copies the first loaded row into ID and the three fields. ServerSave
 * writes the fields into the first row of the FillEmpty data set and passes that data set to
 * SaveDataSet. Properties return AccessDeny on a denied read and silently drop a denied write.
 */
using System;
using System.Data;

using CYVETO.MileRio.Exceptions;

namespace CYVETO.MileRio {
  /// <summary>
  /// Třída reprezentující jednu databázovou tabulku.
  /// </summary>
  [Serializable()]
  public class cUcetniRokParametr : SmallBaseObject {

    private DBGuid cUcetniRok_id;
    private DBString klic;
    private DBString hodnota;

    #region Construktor

    /// <summary>
    /// Konstruktor tabulky
    /// </summary>
    /// <param name="sId">Před voláním se musí povinně nastavit</param>
    public cUcetniRokParametr(DBGuid sId)
      : base(sId) {

    }
    #endregion

    /// <summary>
    /// Jméno tabulky
    /// </summary>
    public override string SQLObjectName {
      get {
        return "cUcetniRokParametr";
      }
    }
    #region Nastaveni hodnot
    /// <summary>
    /// Načte vlastnosti ze záznamu v databázi
    /// </summary>
    /// <param name="Guid">ID záznamu</param>
    public override void ServerLoad(string Guid) {
      DataSet dtSet = LoadDataset(Guid);

      // Reads only the first row. If no row comes back, Rows[0] throws; a null column arrives as
      // an empty string.
      ID = dtSet.Tables[0].Rows[0]["id"].ToString();
      this.cUcetniRok_id = dtSet.Tables[0].Rows[0]["cUcetniRok_id"].ToString();
      this.klic = dtSet.Tables[0].Rows[0]["klic"].ToString();
      this.hodnota = dtSet.Tables[0].Rows[0]["hodnota"].ToString();
    }





    /// <summary>
    /// Uloží vlastnosti do databáze
    /// </summary>
    public override void ServerSave() {
      DataSet dt = FillEmpty();

      // Relies on FillEmpty returning a table that already has at least one row. ID is not written
      // here.
      DataRow drNew = dt.Tables[0].Rows[0];
      drNew["cUcetniRok_id"] = this.cUcetniRok_id.Value;
      drNew["klic"] = this.klic.Value;
      drNew["hodnota"] = this.hodnota.Value;

      SaveDataSet(dt);
    }
    #endregion // Nastaveni hodnot


    #region Properties

    public DBGuid CUcetniRok_id {
      get {
        if (IsAccessRead("cUcetniRok_id")) return cUcetniRok_id; else return DBGuid.AccessDeny;
      }
      set {
        // A denied write is dropped without error; the previous value remains and is what
        // ServerSave writes.
        if (IsAccessWrite("cUcetniRok_id"))  cUcetniRok_id = value;
      }
    }

    public DBString Klic {
      get {
        if (IsAccessRead("klic")) return klic; else return DBString.AccessDeny;
      }
      set {
        // Same as the other setters: no exception is raised when writing is denied.
        if (IsAccessWrite("klic"))  klic = value;
      }
    }

    public DBString Hodnota {
      get {
        if (IsAccessRead("hodnota")) return hodnota; else return DBString.AccessDeny;
      }
      set {
        if (IsAccessWrite("hodnota"))  hodnota = value;
      }
    }

    #endregion // Properties
  }
}
