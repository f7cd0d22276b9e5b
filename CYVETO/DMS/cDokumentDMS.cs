/*
 * Holds one record of the cDokumentDMS table as a SmallHistoricObject: each column has a private
 * DB-typed field and a public property that checks read and write rights by column name. Data
 * comes in through FillPropertiesFromDataRowAfterLoadMDA when the base class loads a row, and goes
 * out through FillDataRowFromPropertiesBeforeSaveMDA on save. The Properties enum gives the base
 * class its column list, so the enum names, the fields and both fill methods must stay in step.
 * ServerLoad records the loaded name, and UpravHistoryPredSave compares it with the current name,
 * checks caller-set format and signing values, and adds history items before saving. addAttachment
 * turns a path or byte array, with an optional signed variant, into a OneFile marked Added and
 * queues it in TransportFiles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.MileRio;
using System.Data;
using CYVETO.Sys;
using CYVETO.DMS;

namespace CYVETO.DMS
{
  /// <summary>
  /// Implements IOneFileTransportObject through TransportFiles and MaxSizeByte, and exposes
  /// ParentID. Persistence, access checks (IsAccessRead/IsAccessWrite) and history come from the
  /// SmallHistoricObject base.
  /// </summary>
  [Serializable]
  public class cDokumentDMS : SmallHistoricObject, CYVETO.Sys.FileManagementSystem.IOneFileTransportObject,ITreeParent
  {
    /// <summary>
    /// GetPropertiesColumnNames returns these names in declaration order, and the base
    /// SetPropertiesFromDataRow is given values of this enum. Adding a column therefore means
    /// adding a member here, a field, a property, and a line in both fill methods. ID has no field
    /// in this class; it is the value SaveToSQL assigns.
    /// </summary>
    public enum Properties
    {
      ID,                                            // cDokumentDMS.id
      CDokumentDMS_id,                               // cDokumentDMS.cDokumentDMS_id
      DmsID,                                         // cDokumentDMS.dmsID
      Jmeno,                                         // cDokumentDMS.jmeno
      Typ,                                           // cDokumentDMS.typ
      Cas,                                           // cDokumentDMS.cas
      ElektronickyPodpis,                            // cDokumentDMS.elektronickyPodpis
      CasoveRazitko,                                 // cDokumentDMS.casoveRazitko
      DatumOdeslaniZadostiOcasoveRazitko,            // cDokumentDMS.datumOdeslaniZadostiOcasoveRazitko
      DatumDoruceniZadostiOcasoveRazitko,            // cDokumentDMS.datumDoruceniZadostiOcasoveRazitko
      DatumObdrzeniCasovehoRazitka,                  // cDokumentDMS.datumObdrzeniCasovehoRazitka
      Deleted,                                       // cDokumentDMS.deleted
      CDMSDokumentyStrom_id,                         // cDokumentDMS.cDMSDokumentyStrom_id
      CVPSVydaj_id,                                  // cDokumentDMS.cVPSVydaj_id
      CFaPrijatyDoklad_id,                           // cDokumentDMS.cFaPrijatyDoklad_id
      CFaVydanyDoklad_id,                            // cDokumentDMS.cFaVydanyDoklad_id
      CSmlouva_id,                                   // cDokumentDMS.cSmlouva_id
      CBankovniVypis_id,                             // cDokumentDMS.cBankovniVypis_id
      Hash,                                          // cDokumentDMS.hash
      HashAlgoritmus,                                // cDokumentDMS.hashAlgoritmus
      JeKonverzeAutorizovana,                        // cDokumentDMS.jeKonverzeAutorizovana
      PlneUrcenySpisovyZnak,                         // cDokumentDMS.plneUrcenySpisovyZnak
      SpisovyZnak,                                   // cDokumentDMS.spisovyZnak
      TypKonverze,                                   // cDokumentDMS.typKonverze
      VelikostSouboru,                               // cDokumentDMS.velikostSouboru
      VystupniFormat,                                // cDokumentDMS.vystupniFormat
      CObjednavka_id,                                // cDokumentDMS.cObjednavka_id
      CPlatebniKalendar_id,                          // cDokumentDMS.cPlatebniKalendar_id
      CRTRozpoctoveOpatreni_id,                      // cDokumentDMS.cRTRozpoctoveOpatreni_id
      CRTZaznam_id,                                  // cDokumentDMS.cRTZaznam_id
      CZadanka_id,                                   // cDokumentDMS.cZadanka_id
      TypDokladu,                                    // cDokumentDMS.typDokladu
      CUTInterniDoklad_id,                           // cDokumentDMS.cUTInterniDoklad_id
    }

    /// <summary>
    /// Returns the constant -1 for every instance; nothing in this class changes it.
    /// </summary>
    public int MaxSizeByte { get { return -1; } }


    /// <summary>
    /// Raw column values. The public properties wrap them with access checks, but the fill methods,
    /// ObjectGuid and VymazPriznakElPodpisuRazitkaVystupnihoFormatu read and write them directly
    /// and so skip those checks.
    /// </summary>
    DBGuid cDokumentDMS_id, dmsID, cDMSDokumentyStrom_id, cVPSVydaj_id, cFaPrijatyDoklad_id, cFaVydanyDoklad_id, cSmlouva_id, cBankovniVypis_id, cObjednavka_id, cPlatebniKalendar_id, cRTRozpoctoveOpatreni_id, cRTZaznam_id, cZadanka_id, cUTInterniDoklad_id;
    DBString jmeno, typ, deleted, hash, hashAlgoritmus, plneUrcenySpisovyZnak, spisovyZnak, typKonverze, typDokladu;
    DBDateTime cas, datumOdeslaniZadostiOcasoveRazitko, datumDoruceniZadostiOcasoveRazitko, datumObdrzeniCasovehoRazitka;
    /// <summary>
    /// These four flags start as false through the implicit bool conversion, so a new, unloaded
    /// object already holds false in them. The other fields keep their type's default until a row
    /// is loaded or a property is set.
    /// </summary>
    DBBool elektronickyPodpis = false, casoveRazitko = false, jeKonverzeAutorizovana = false, vystupniFormat = false;
    DBInt velikostSouboru;

    // transport
    List<CYVETO.Sys.FileManagementSystem.OneFile> fj;
    /// <summary>
    /// Stays null until addAttachment creates the list on first use or a caller assigns one. The
    /// setter replaces the whole list, which drops any files queued earlier.
    /// </summary>
    public List<CYVETO.Sys.FileManagementSystem.OneFile> TransportFiles { get { return fj; } set { fj = value; } }


    // ulozeni puvodnich hodnot pro history
    [System.ComponentModel.ReadOnly(true)]
    public string PuvodniFormat { get; set; }
    /// <summary>
    /// UpravHistoryPredSave writes a FormatSouboru history item whenever this differs from
    /// PuvodniFormat by ordinal string comparison. Both null, or equal text, gives no item.
    /// ReadOnly(true) only affects designers and property grids; code can still set it.
    /// </summary>
    [System.ComponentModel.ReadOnly(true)]
    public string NovyFormat { get; set; }
    /// <summary>
    /// Set by ServerLoad from the loaded Jmeno, or null when the name was null.
    /// UpravHistoryPredSave compares it with the current Jmeno to detect a renamed document.
    /// </summary>
    [System.ComponentModel.ReadOnly(true)]
    public string PuvodniJmeno { get; set; }
    /// <summary>
    /// When true, every UpravHistoryPredSave call adds an ElektronickyPodpis item. This class never
    /// resets it to false, so the caller has to clear it if one save should not log again.
    /// </summary>
    [System.ComponentModel.ReadOnly(true)]
    public bool NovePodepsany { get; set; }
    #region Properties

/// <summary>
/// Each property below follows the same pattern, keyed by its column name. With write right, the
/// setter assigns. Without it, the setter throws unless the value equals the stored field or is the
/// AccessDeny sentinel. The getter returns the field with read right and AccessDeny otherwise.
/// </summary>
public DBGuid CDokumentDMS_id
{
set
{
// The two escape clauses let a value be copied back unchanged. Writing back what the getter
// returned, including AccessDeny from a denied read, does not throw. Only a real change without
// write right does. Note that the comparison is against the private field, not the getter.
if (!IsAccessWrite("cDokumentDMS_id") && value != DBGuid.AccessDeny && !cDokumentDMS_id.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/cDokumentDMS_id)");
}
// Checked a second time because the throw above covers only the changed-value case. Without write
// right an equal or AccessDeny value reaches here and is dropped silently, so the field keeps its
// stored value.
if (IsAccessWrite("cDokumentDMS_id"))
{
    cDokumentDMS_id = value;
}
}
get
{
// Read rights are asked on every access, not cached, so the result follows the current state of
// IsAccessRead for this session.
if (IsAccessRead("cDokumentDMS_id")) return cDokumentDMS_id;
return DBGuid.AccessDeny;
}
}

public DBGuid DmsID
{
set
{
if (!IsAccessWrite("dmsID") && value != DBGuid.AccessDeny && !dmsID.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/dmsID)");
}
if (IsAccessWrite("dmsID"))
{
    dmsID = value;
}
}
get
{
if (IsAccessRead("dmsID")) return dmsID;
return DBGuid.AccessDeny;
}
}

/// <summary>
/// ServerLoad copies this into PuvodniJmeno. Changing it afterwards on an existing object makes
/// UpravHistoryPredSave log a ZamenaDokumentu item.
/// </summary>
public DBString Jmeno
{
set
{
if (!IsAccessWrite("jmeno") && value != DBString.AccessDeny && !jmeno.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/jmeno)");
}
if (IsAccessWrite("jmeno"))
{
    jmeno = value;
}
}
get
{
if (IsAccessRead("jmeno")) return jmeno;
return DBString.AccessDeny;
}
}

/// <summary>
/// ObjectGuid reads the underlying field, not this property, so the type suffix is still appended
/// when the caller lacks read right on typ.
/// </summary>
public DBString Typ
{
set
{
if (!IsAccessWrite("typ") && value != DBString.AccessDeny && !typ.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/typ)");
}
if (IsAccessWrite("typ"))
{
    typ = value;
}
}
get
{
if (IsAccessRead("typ")) return typ;
return DBString.AccessDeny;
}
}

public DBDateTime Cas
{
set
{
if (!IsAccessWrite("cas") && value != DBDateTime.AccessDeny && !cas.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/cas)");
}
if (IsAccessWrite("cas"))
{
    cas = value;
}
}
get
{
if (IsAccessRead("cas")) return cas;
return DBDateTime.AccessDeny;
}
}

/// <summary>
/// Cleared together with CasoveRazitko, VystupniFormat and the three request dates by
/// VymazPriznakElPodpisuRazitkaVystupnihoFormatu, which writes the field without an access check.
/// </summary>
public DBBool ElektronickyPodpis
{
set
{
if (!IsAccessWrite("elektronickyPodpis") && value != DBBool.AccessDeny && !elektronickyPodpis.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/elektronickyPodpis)");
}
if (IsAccessWrite("elektronickyPodpis"))
{
    elektronickyPodpis = value;
}
}
get
{
if (IsAccessRead("elektronickyPodpis")) return elektronickyPodpis;
return DBBool.AccessDeny;
}
}

/// <summary>
/// When true and the object is new, UpravHistoryPredSave logs this flag and the three request dates
/// as four items with one change number.
/// </summary>
public DBBool CasoveRazitko
{
set
{
if (!IsAccessWrite("casoveRazitko") && value != DBBool.AccessDeny && !casoveRazitko.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/casoveRazitko)");
}
if (IsAccessWrite("casoveRazitko"))
{
    casoveRazitko = value;
}
}
get
{
if (IsAccessRead("casoveRazitko")) return casoveRazitko;
return DBBool.AccessDeny;
}
}

/// <summary>
/// Logged only through the new-object branch of UpravHistoryPredSave, read through this getter, so
/// a denied read puts AccessDeny into the history value.
/// </summary>
public DBDateTime DatumOdeslaniZadostiOcasoveRazitko
{
set
{
if (!IsAccessWrite("datumOdeslaniZadostiOcasoveRazitko") && value != DBDateTime.AccessDeny && !datumOdeslaniZadostiOcasoveRazitko.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/datumOdeslaniZadostiOcasoveRazitko)");
}
if (IsAccessWrite("datumOdeslaniZadostiOcasoveRazitko"))
{
    datumOdeslaniZadostiOcasoveRazitko = value;
}
}
get
{
if (IsAccessRead("datumOdeslaniZadostiOcasoveRazitko")) return datumOdeslaniZadostiOcasoveRazitko;
return DBDateTime.AccessDeny;
}
}

public DBDateTime DatumDoruceniZadostiOcasoveRazitko
{
set
{
if (!IsAccessWrite("datumDoruceniZadostiOcasoveRazitko") && value != DBDateTime.AccessDeny && !datumDoruceniZadostiOcasoveRazitko.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/datumDoruceniZadostiOcasoveRazitko)");
}
if (IsAccessWrite("datumDoruceniZadostiOcasoveRazitko"))
{
    datumDoruceniZadostiOcasoveRazitko = value;
}
}
get
{
if (IsAccessRead("datumDoruceniZadostiOcasoveRazitko")) return datumDoruceniZadostiOcasoveRazitko;
return DBDateTime.AccessDeny;
}
}

public DBDateTime DatumObdrzeniCasovehoRazitka
{
set
{
if (!IsAccessWrite("datumObdrzeniCasovehoRazitka") && value != DBDateTime.AccessDeny && !datumObdrzeniCasovehoRazitka.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/datumObdrzeniCasovehoRazitka)");
}
if (IsAccessWrite("datumObdrzeniCasovehoRazitka"))
{
    datumObdrzeniCasovehoRazitka = value;
}
}
get
{
if (IsAccessRead("datumObdrzeniCasovehoRazitka")) return datumObdrzeniCasovehoRazitka;
return DBDateTime.AccessDeny;
}
}

/// <summary>
/// IsOdpojeny compares this value's text with PrevodniTabulka.cDokumentDMS.Deleted.Odpojeny.
/// </summary>
public DBString Deleted
{
set
{
if (!IsAccessWrite("deleted") && value != DBString.AccessDeny && !deleted.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/deleted)");
}
if (IsAccessWrite("deleted"))
{
    deleted = value;
}
}
get
{
if (IsAccessRead("deleted")) return deleted;
return DBString.AccessDeny;
}
}

public DBGuid CDMSDokumentyStrom_id
{
set
{
if (!IsAccessWrite("cDMSDokumentyStrom_id") && value != DBGuid.AccessDeny && !cDMSDokumentyStrom_id.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/cDMSDokumentyStrom_id)");
}
if (IsAccessWrite("cDMSDokumentyStrom_id"))
{
    cDMSDokumentyStrom_id = value;
}
}
get
{
if (IsAccessRead("cDMSDokumentyStrom_id")) return cDMSDokumentyStrom_id;
return DBGuid.AccessDeny;
}
}

public DBGuid CVPSVydaj_id
{
set
{
if (!IsAccessWrite("cVPSVydaj_id") && value != DBGuid.AccessDeny && !cVPSVydaj_id.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/cVPSVydaj_id)");
}
if (IsAccessWrite("cVPSVydaj_id"))
{
    cVPSVydaj_id = value;
}
}
get
{
if (IsAccessRead("cVPSVydaj_id")) return cVPSVydaj_id;
return DBGuid.AccessDeny;
}
}

public DBGuid CFaPrijatyDoklad_id
{
set
{
if (!IsAccessWrite("cFaPrijatyDoklad_id") && value != DBGuid.AccessDeny && !cFaPrijatyDoklad_id.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/cFaPrijatyDoklad_id)");
}
if (IsAccessWrite("cFaPrijatyDoklad_id"))
{
    cFaPrijatyDoklad_id = value;
}
}
get
{
if (IsAccessRead("cFaPrijatyDoklad_id")) return cFaPrijatyDoklad_id;
return DBGuid.AccessDeny;
}
}

public DBGuid CFaVydanyDoklad_id
{
set
{
if (!IsAccessWrite("cFaVydanyDoklad_id") && value != DBGuid.AccessDeny && !cFaVydanyDoklad_id.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/cFaVydanyDoklad_id)");
}
if (IsAccessWrite("cFaVydanyDoklad_id"))
{
    cFaVydanyDoklad_id = value;
}
}
get
{
if (IsAccessRead("cFaVydanyDoklad_id")) return cFaVydanyDoklad_id;
return DBGuid.AccessDeny;
}
}

public DBGuid CSmlouva_id
{
set
{
if (!IsAccessWrite("cSmlouva_id") && value != DBGuid.AccessDeny && !cSmlouva_id.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/cSmlouva_id)");
}
if (IsAccessWrite("cSmlouva_id"))
{
    cSmlouva_id = value;
}
}
get
{
if (IsAccessRead("cSmlouva_id")) return cSmlouva_id;
return DBGuid.AccessDeny;
}
}

public DBGuid CBankovniVypis_id
{
set
{
if (!IsAccessWrite("cBankovniVypis_id") && value != DBGuid.AccessDeny && !cBankovniVypis_id.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/cBankovniVypis_id)");
}
if (IsAccessWrite("cBankovniVypis_id"))
{
    cBankovniVypis_id = value;
}
}
get
{
if (IsAccessRead("cBankovniVypis_id")) return cBankovniVypis_id;
return DBGuid.AccessDeny;
}
}

public DBString Hash
{
set
{
if (!IsAccessWrite("hash") && value != DBString.AccessDeny && !hash.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/hash)");
}
if (IsAccessWrite("hash"))
{
    hash = value;
}
}
get
{
if (IsAccessRead("hash")) return hash;
return DBString.AccessDeny;
}
}

public DBString HashAlgoritmus
{
set
{
if (!IsAccessWrite("hashAlgoritmus") && value != DBString.AccessDeny && !hashAlgoritmus.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/hashAlgoritmus)");
}
if (IsAccessWrite("hashAlgoritmus"))
{
    hashAlgoritmus = value;
}
}
get
{
if (IsAccessRead("hashAlgoritmus")) return hashAlgoritmus;
return DBString.AccessDeny;
}
}

public DBBool JeKonverzeAutorizovana
{
set
{
if (!IsAccessWrite("jeKonverzeAutorizovana") && value != DBBool.AccessDeny && !jeKonverzeAutorizovana.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/jeKonverzeAutorizovana)");
}
if (IsAccessWrite("jeKonverzeAutorizovana"))
{
    jeKonverzeAutorizovana = value;
}
}
get
{
if (IsAccessRead("jeKonverzeAutorizovana")) return jeKonverzeAutorizovana;
return DBBool.AccessDeny;
}
}

public DBString PlneUrcenySpisovyZnak
{
set
{
if (!IsAccessWrite("plneUrcenySpisovyZnak") && value != DBString.AccessDeny && !plneUrcenySpisovyZnak.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/plneUrcenySpisovyZnak)");
}
if (IsAccessWrite("plneUrcenySpisovyZnak"))
{
    plneUrcenySpisovyZnak = value;
}
}
get
{
if (IsAccessRead("plneUrcenySpisovyZnak")) return plneUrcenySpisovyZnak;
return DBString.AccessDeny;
}
}

public DBString SpisovyZnak
{
set
{
if (!IsAccessWrite("spisovyZnak") && value != DBString.AccessDeny && !spisovyZnak.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/spisovyZnak)");
}
if (IsAccessWrite("spisovyZnak"))
{
    spisovyZnak = value;
}
}
get
{
if (IsAccessRead("spisovyZnak")) return spisovyZnak;
return DBString.AccessDeny;
}
}

public DBString TypKonverze
{
set
{
if (!IsAccessWrite("typKonverze") && value != DBString.AccessDeny && !typKonverze.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/typKonverze)");
}
if (IsAccessWrite("typKonverze"))
{
    typKonverze = value;
}
}
get
{
if (IsAccessRead("typKonverze")) return typKonverze;
return DBString.AccessDeny;
}
}

/// <summary>
/// The only integer column; on load it is filled from the row's text the same way as every other
/// field.
/// </summary>
public DBInt VelikostSouboru
{
set
{
if (!IsAccessWrite("velikostSouboru") && value != DBInt.AccessDeny && !velikostSouboru.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/velikostSouboru)");
}
if (IsAccessWrite("velikostSouboru"))
{
    velikostSouboru = value;
}
}
get
{
if (IsAccessRead("velikostSouboru")) return velikostSouboru;
return DBInt.AccessDeny;
}
}

public DBBool VystupniFormat
{
set
{
if (!IsAccessWrite("vystupniFormat") && value != DBBool.AccessDeny && !vystupniFormat.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/vystupniFormat)");
}
if (IsAccessWrite("vystupniFormat"))
{
    vystupniFormat = value;
}
}
get
{
if (IsAccessRead("vystupniFormat")) return vystupniFormat;
return DBBool.AccessDeny;
}
}

public DBGuid CObjednavka_id
{
set
{
if (!IsAccessWrite("cObjednavka_id") && value != DBGuid.AccessDeny && !cObjednavka_id.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/cObjednavka_id)");
}
if (IsAccessWrite("cObjednavka_id"))
{
    cObjednavka_id = value;
}
}
get
{
if (IsAccessRead("cObjednavka_id")) return cObjednavka_id;
return DBGuid.AccessDeny;
}
}

public DBGuid CPlatebniKalendar_id
{
set
{
if (!IsAccessWrite("cPlatebniKalendar_id") && value != DBGuid.AccessDeny && !cPlatebniKalendar_id.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/cPlatebniKalendar_id)");
}
if (IsAccessWrite("cPlatebniKalendar_id"))
{
    cPlatebniKalendar_id = value;
}
}
get
{
if (IsAccessRead("cPlatebniKalendar_id")) return cPlatebniKalendar_id;
return DBGuid.AccessDeny;
}
}

public DBGuid CRTRozpoctoveOpatreni_id
{
set
{
if (!IsAccessWrite("cRTRozpoctoveOpatreni_id") && value != DBGuid.AccessDeny && !cRTRozpoctoveOpatreni_id.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/cRTRozpoctoveOpatreni_id)");
}
if (IsAccessWrite("cRTRozpoctoveOpatreni_id"))
{
    cRTRozpoctoveOpatreni_id = value;
}
}
get
{
if (IsAccessRead("cRTRozpoctoveOpatreni_id")) return cRTRozpoctoveOpatreni_id;
return DBGuid.AccessDeny;
}
}

public DBGuid CRTZaznam_id
{
set
{
if (!IsAccessWrite("cRTZaznam_id") && value != DBGuid.AccessDeny && !cRTZaznam_id.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/cRTZaznam_id)");
}
if (IsAccessWrite("cRTZaznam_id"))
{
    cRTZaznam_id = value;
}
}
get
{
if (IsAccessRead("cRTZaznam_id")) return cRTZaznam_id;
return DBGuid.AccessDeny;
}
}

public DBGuid CZadanka_id
{
set
{
if (!IsAccessWrite("cZadanka_id") && value != DBGuid.AccessDeny && !cZadanka_id.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/cZadanka_id)");
}
if (IsAccessWrite("cZadanka_id"))
{
    cZadanka_id = value;
}
}
get
{
if (IsAccessRead("cZadanka_id")) return cZadanka_id;
return DBGuid.AccessDeny;
}
}

public DBString TypDokladu
{
set
{
if (!IsAccessWrite("typDokladu") && value != DBString.AccessDeny && !typDokladu.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/typDokladu)");
}
if (IsAccessWrite("typDokladu"))
{
    typDokladu = value;
}
}
get
{
if (IsAccessRead("typDokladu")) return typDokladu;
return DBString.AccessDeny;
}
}

/// <summary>
/// Last column in the enum and in both fill methods. A new column is appended after it in each of
/// those places.
/// </summary>
public DBGuid CUTInterniDoklad_id
{
set
{
if (!IsAccessWrite("cUTInterniDoklad_id") && value != DBGuid.AccessDeny && !cUTInterniDoklad_id.Equals(value))
{
throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDokumentDMS/cUTInterniDoklad_id)");
}
if (IsAccessWrite("cUTInterniDoklad_id"))
{
    cUTInterniDoklad_id = value;
}
}
get
{
if (IsAccessRead("cUTInterniDoklad_id")) return cUTInterniDoklad_id;
return DBGuid.AccessDeny;
}
}
#endregion Properties

    /// <summary>
    /// Enum.GetNames keeps declaration order, so the base class gets ID first and then the columns
    /// as listed in Properties.
    /// </summary>
    public override List<string> GetPropertiesColumnNames()
    {
      return Enum.GetNames(typeof(Properties)).ToList();
    }

    /// <summary>
    /// Gives the plain table name when typ is null. Otherwise it appends the abbreviation
    /// BaseDocContainer.AbbrevAsDocumentType returns for the type text, so objects of different
    /// document types get different identifiers.
    /// </summary>
    public override string ObjectGuid 
    { 
      get 
      {
        // Reads the typ field directly, so this does not depend on read rights or throw when they
        // are missing.
        if (typ.IsNull) return SQLObjectName;
        else return SQLObjectName + BaseDocContainer.AbbrevAsDocumentType(typ.ToString());
      } 
    }


    /// <summary>
    /// The base load fills the fields first; only after that is Jmeno current, so PuvodniJmeno has
    /// to be captured after base.ServerLoad, not before.
    /// </summary>
    public override void ServerLoad(string Guid)
    {
      base.ServerLoad(Guid);
      // Goes through the Jmeno getter, so with no read right on jmeno it records whatever
      // DBString.AccessDeny yields, not the stored name.
      PuvodniJmeno = !Jmeno.IsNull ? Jmeno.ToString() : null;
    }
    
    /// <summary>
    /// Adds nothing to the base save; any history items come through the UpravHistoryPredSave
    /// override.
    /// </summary>
    public override void ServerSave()
    {
      base.ServerSave();
    }

    /// <summary>
    /// Loads like ServerLoad but leaves PuvodniJmeno untouched, so a later history pass compares
    /// against whatever value it held before.
    /// </summary>
    private void serverLoadBezRodice(string Guid)
    {
      base.ServerLoad(Guid);
    }

    /// <summary>
    /// The proxy saves this object and returns the identifier, which replaces ID here, so the
    /// object refers to the stored record after the call.
    /// </summary>
    public void SaveToSQL()
    {
      ID = DMS.cDokumentDMSSingle_Proxy.SaveDokumentDMSToSQL(this);
    }

    /// <summary>
    /// The proxy deletes this document and clears its link on the given entity. The entity it
    /// returns is passed back unchanged to the caller.
    /// </summary>
    public MileRio.IObjectDMS DeleteAndClearRelation(MileRio.IObjectDMS primaryEntity)
    {
      IObjectDMS deletedParent = cDokumentDMSSingle_Proxy.DeleteCDokumentDMSAndClearRelation(primaryEntity, this);
      return deletedParent;
    }
   
    /// <summary>
    /// An ordinal string comparison of the Deleted text with the Odpojeny constant; any other
    /// value, including null text, gives false.
    /// </summary>
    public bool IsOdpojeny()
    {
      return MileRio.PrevodniTabulka.cDokumentDMS.Deleted.Odpojeny == this.Deleted.ToString(); 
    }

    /// <summary>
    /// Writes the fields directly, so no write-right check runs and nothing throws even for a user
    /// without rights to these columns.
    /// </summary>
    public void VymazPriznakElPodpisuRazitkaVystupnihoFormatu() 
    {
      elektronickyPodpis = false;
      casoveRazitko = false;
      vystupniFormat = false;
      // The cast gives the null literal the type string, so DBDateTime's conversion from string is
      // used to produce an empty date.
      datumOdeslaniZadostiOcasoveRazitko = (string)null;
      datumDoruceniZadostiOcasoveRazitko = (string)null;
      datumObdrzeniCasovehoRazitka = (string)null;
    }

    /// <summary>
    /// Gives every item added in one call the same PoradoveCisloZmeny, so they read as one change.
    /// The number comes from the first item already in history, or else from the last stored change
    /// plus one; for example, no prior items and GetPosledniZmena returning 4 gives 5.
    /// </summary>
    public override void UpravHistoryPredSave(ref SmallHistoricItemCollection history) 
    {
      int cisloZmeny;
      // Existing items set the number so that items added here join the change the base class
      // already started, not a new one.
      if (history != null && history.Items != null && history.Items.Length > 0)
        cisloZmeny = history.Items[0].PoradoveCisloZmeny;
      else 
        cisloZmeny = SmallHistoricObjectUtils.GetPosledniZmena(this) + 1;

      // A format change is logged whether the object is new or existing.
      if (PuvodniFormat != NovyFormat) 
      {
        SmallHistoricItem sh = new SmallHistoricItem(SessionId, "cDokumentDMSHistoryMDA");
        sh.TableName = "cDokumentDMS";
        sh.Property = "FormatSouboru";
        sh.StaraHodnota = PuvodniFormat;
        sh.NovaHodnota = NovyFormat;
        sh.PoradoveCisloZmeny = cisloZmeny;
        history.AddItem(sh);
      }
      if (NovePodepsany)
      {
        SmallHistoricItem sh = new SmallHistoricItem(SessionId, "cDokumentDMSHistoryMDA");
        sh.TableName = "cDokumentDMS";
        sh.Property = "ElektronickyPodpis";
        // The old value is left empty, so the item records only that a signature was attached, not
        // what was there before.
        sh.StaraHodnota = string.Empty;
        sh.NovaHodnota = "Připojen";
        sh.PoradoveCisloZmeny = cisloZmeny;
        history.AddItem(sh);
      }
      // && binds tighter than ||, so this reads: existing object and (name set and differs from
      // PuvodniJmeno, or name now null while PuvodniJmeno was not). For example, "a" to "b" logs,
      // "a" to null logs, null to null does not.
      if (!JeToNovyObjekt && (!Jmeno.IsNull && Jmeno.ToString() != PuvodniJmeno || Jmeno.IsNull && PuvodniJmeno != null))
      {
        SmallHistoricItem sh = new SmallHistoricItem(SessionId, "cDokumentDMSHistoryMDA");
        sh.TableName = "cDokumentDMS";
        sh.Property = "ZamenaDokumentu";
        sh.StaraHodnota = PuvodniJmeno;
        // The name's DB type is assigned straight to NovaHodnota, while StaraHodnota gets the
        // plain string captured at load.
        sh.NovaHodnota = Jmeno;
        sh.PoradoveCisloZmeny = cisloZmeny;
        history.AddItem(sh);
      }
      // Only a new object with a non-null, true CasoveRazitko gets these four items; later changes
      // to these values on an existing object are not logged here.
      if (JeToNovyObjekt && !CasoveRazitko.IsNull && CasoveRazitko.IsTrue)
      {
        // The same variable is reused for each of the four items; each gets a fresh
        // SmallHistoricItem before AddItem, so no entry is overwritten.
        SmallHistoricItem sh;
        
        sh = new SmallHistoricItem(SessionId, "cDokumentDMSHistoryMDA");
        sh.TableName = "cDokumentDMS";
        sh.Property = "CasoveRazitko";
        sh.NovaHodnota = CasoveRazitko;
        sh.PoradoveCisloZmeny = cisloZmeny;
        history.AddItem(sh);

        sh = new SmallHistoricItem(SessionId, "cDokumentDMSHistoryMDA");
        sh.TableName = "cDokumentDMS";
        sh.Property = "DatumDoruceniZadostiOcasoveRazitko";
        sh.NovaHodnota = DatumDoruceniZadostiOcasoveRazitko;
        sh.PoradoveCisloZmeny = cisloZmeny;
        history.AddItem(sh);

        sh = new SmallHistoricItem(SessionId, "cDokumentDMSHistoryMDA");
        sh.TableName = "cDokumentDMS";
        sh.Property = "DatumObdrzeniCasovehoRazitka";
        sh.NovaHodnota = DatumObdrzeniCasovehoRazitka;
        sh.PoradoveCisloZmeny = cisloZmeny;
        history.AddItem(sh);

        sh = new SmallHistoricItem(SessionId, "cDokumentDMSHistoryMDA");
        sh.TableName = "cDokumentDMS";
        sh.Property = "DatumOdeslaniZadostiOcasoveRazitko";
        sh.NovaHodnota = DatumOdeslaniZadostiOcasoveRazitko;
        sh.PoradoveCisloZmeny = cisloZmeny;
        history.AddItem(sh);
      }
    }

    /// <summary>
    /// Goes through the CDokumentDMS_id getter, so without read right it returns the text of
    /// DBGuid.AccessDeny instead of the stored id.
    /// </summary>
    public string ParentID 
    {
      get 
      {
        return CDokumentDMS_id.ToString() ;
      }
    }
    #region ADD or REPLACE attachment

    /// <summary>
    /// Path-based entry point: the original file and an optional signed or converted file are read
    /// from disk by OneFile.ParseFile.
    /// </summary>
    public void AddAttachment(string fullFilePathOriginal, string useThisFileName = null, string fullFilePathConvertedSigned = null)
    {
      addAttachment(fileContentOriginalBytes: null, useThisFileName: useThisFileName, fullFilePathOriginal: fullFilePathOriginal, fullFilePathConvertedSigned: fullFilePathConvertedSigned);
    }
      
    /// <summary>
    /// Byte-based entry point: passes no paths, so addAttachment takes the ParseBytes branch. The
    /// signed file's extension must be given separately because there is no path to take it from.
    /// </summary>
    public void AddAttachment(byte[] fileContentOriginalBytes, string useThisFileName, string fileExtensionSigned = null, byte[] fileContentSignetBytes = null) 
    {
      addAttachment(null, fileContentOriginalBytes, useThisFileName, null, fileExtensionSigned, fileContentSignetBytes);
    }

    /// <summary>
    /// Each call appends one new OneFile to TransportFiles; nothing checks for an entry with the
    /// same name, so calling twice queues the file twice.
    /// </summary>
    private void addAttachment(string fullFilePathOriginal, byte[] fileContentOriginalBytes = null, string useThisFileName = null, string fullFilePathConvertedSigned = null, string fileExtensionSigned = null, byte[] fileContentSignedBytes = null)
    {
      // Stays null when no signed variant is given, true for a "sig" or "sign" extension, and
      // false for any other signed extension.
      bool? jeEtsiEpes = null;
      string extensionConvertedSigned = null; 

      // A whitespace-only signed path counts as absent, so the original is then added without a
      // signed part.
      if (!string.IsNullOrWhiteSpace(fullFilePathConvertedSigned) || fileContentSignedBytes != null) 
      {
        // pokud nutny podpis je OK
        if (fileContentSignedBytes != null)
          extensionConvertedSigned = fileExtensionSigned.Trim().Trim(new char[] { '.' }).Trim().ToLower();  // fileExtensionSigned - by mel odchazet i '.'
        else
          extensionConvertedSigned = System.IO.Path.GetExtension(fullFilePathConvertedSigned).Trim().Trim(new char[] { '.' }).Trim().ToLower();

        // The extension is compared after trimming spaces and dots and lowering case: " .SIG "
        // from the byte overload, or "doc.pdf.Sign" from a path, both match. A name like "doc.p7s"
        // gives false.
        jeEtsiEpes = extensionConvertedSigned == "sig" || extensionConvertedSigned == "sign"; 
      }

      CYVETO.Sys.FileManagementSystem.OneFile of = null; 
      // Bytes take precedence: with original bytes the paths are ignored, and only without bytes
      // is the original read from fullFilePathOriginal.
      if (fileContentOriginalBytes != null)
        of = Sys.FileManagementSystem.OneFile.ParseBytes(useThisFileName, fileContentOriginalBytes, fileContentSignedBytes, extensionConvertedSigned, jeEtsiEpes);
      else
        of = Sys.FileManagementSystem.OneFile.ParseFile(fullFilePathOriginal, fullFilePathConvertedSigned, extensionConvertedSigned, jeEtsiEpes);

      // Overrides the name the parser derived, so a byte-based file gets a name and a path-based
      // one can be renamed; empty or whitespace keeps the parsed name.
      if (!string.IsNullOrWhiteSpace(useThisFileName)) of.FileName = useThisFileName;

      // nahodim stav ADED
      of.OneFileState = Sys.FileManagementSystem.OneFileStateEnum.Added;

      // Created lazily, so files queued before a caller assigns TransportFiles are lost when that
      // list replaces this one.
      if (TransportFiles == null) TransportFiles = new List<Sys.FileManagementSystem.OneFile>();
      TransportFiles.Add(of);
    }
    #endregion


    #region Override SmallBaseObject base methods

    // defaultni konstruktor neni pristupny, kdyby nahodou existoval
    private cDokumentDMS()
    { }  

    // konstruktor ve skutecnosti provolava konstruktor sveho predka (=SmallHistoricObject)
    public cDokumentDMS(DBGuid sId)
      : base(sId) 
    {}

    /// <summary>
    /// Also used as the table name by ObjectGuid and by GetRecordsCount.
    /// </summary>
    public override string SQLObjectName 
    { 
      get { return "cDokumentDMS"; }
    }

    /// <summary>
    /// Narrows the base method to this class's Properties enum so callers can only name columns
    /// listed there.
    /// </summary>
    public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
    {
      base.SetPropertiesFromDataRow(dr, propertiesToSet);
    }

    /// <summary>
    /// Runs after the base class reads a row. Each column is turned into text and converted into
    /// the field's DB type; a DBNull column gives an empty string. Every column name must exist in
    /// the row, or the indexer throws.
    /// </summary>
    protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
    {
      // Fields are set directly here, so loading never runs the property access checks or their
      // exceptions.
      cDokumentDMS_id = dr["cDokumentDMS_id"].ToString();
      dmsID = dr["dmsID"].ToString();
      jmeno = dr["jmeno"].ToString();
      typ = dr["typ"].ToString();
      cas = dr["cas"].ToString();
      elektronickyPodpis = dr["elektronickyPodpis"].ToString();
      casoveRazitko = dr["casoveRazitko"].ToString();
      datumOdeslaniZadostiOcasoveRazitko = dr["datumOdeslaniZadostiOcasoveRazitko"].ToString();
      datumDoruceniZadostiOcasoveRazitko = dr["datumDoruceniZadostiOcasoveRazitko"].ToString();
      datumObdrzeniCasovehoRazitka = dr["datumObdrzeniCasovehoRazitka"].ToString();
      deleted = dr["deleted"].ToString();
      cDMSDokumentyStrom_id = dr["cDMSDokumentyStrom_id"].ToString();
      cVPSVydaj_id = dr["cVPSVydaj_id"].ToString();
      cFaPrijatyDoklad_id = dr["cFaPrijatyDoklad_id"].ToString();
      cFaVydanyDoklad_id = dr["cFaVydanyDoklad_id"].ToString();
      cSmlouva_id = dr["cSmlouva_id"].ToString();
      cBankovniVypis_id = dr["cBankovniVypis_id"].ToString();
      hash = dr["hash"].ToString();
      hashAlgoritmus = dr["hashAlgoritmus"].ToString();
      jeKonverzeAutorizovana = dr["jeKonverzeAutorizovana"].ToString();
      plneUrcenySpisovyZnak = dr["plneUrcenySpisovyZnak"].ToString();
      spisovyZnak = dr["spisovyZnak"].ToString();
      typKonverze = dr["typKonverze"].ToString();
      velikostSouboru = dr["velikostSouboru"].ToString();
      vystupniFormat = dr["vystupniFormat"].ToString();
      cObjednavka_id = dr["cObjednavka_id"].ToString();
      cPlatebniKalendar_id = dr["cPlatebniKalendar_id"].ToString();
      cRTRozpoctoveOpatreni_id = dr["cRTRozpoctoveOpatreni_id"].ToString();
      cRTZaznam_id = dr["cRTZaznam_id"].ToString();
      cZadanka_id = dr["cZadanka_id"].ToString();
      typDokladu = dr["typDokladu"].ToString();
      cUTInterniDoklad_id = dr["cUTInterniDoklad_id"].ToString();
    }

    /// <summary>
    /// The counterpart of the load method: writes each field's Value into the row the base class
    /// then saves, again bypassing access checks. A column missing here keeps whatever the row
    /// already held.
    /// </summary>
    protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
    {
      dr["cDokumentDMS_id"] = cDokumentDMS_id.Value;
      dr["dmsID"] = dmsID.Value;
      dr["jmeno"] = jmeno.Value;
      dr["typ"] = typ.Value;
      dr["cas"] = cas.Value;
      dr["elektronickyPodpis"] = elektronickyPodpis.Value;
      dr["casoveRazitko"] = casoveRazitko.Value;
      dr["datumOdeslaniZadostiOcasoveRazitko"] = datumOdeslaniZadostiOcasoveRazitko.Value;
      dr["datumDoruceniZadostiOcasoveRazitko"] = datumDoruceniZadostiOcasoveRazitko.Value;
      dr["datumObdrzeniCasovehoRazitka"] = datumObdrzeniCasovehoRazitka.Value;
      dr["deleted"] = deleted.Value;
      dr["cDMSDokumentyStrom_id"] = cDMSDokumentyStrom_id.Value;
      dr["cVPSVydaj_id"] = cVPSVydaj_id.Value;
      dr["cFaPrijatyDoklad_id"] = cFaPrijatyDoklad_id.Value;
      dr["cFaVydanyDoklad_id"] = cFaVydanyDoklad_id.Value;
      dr["cSmlouva_id"] = cSmlouva_id.Value;
      dr["cBankovniVypis_id"] = cBankovniVypis_id.Value;
      dr["hash"] = hash.Value;
      dr["hashAlgoritmus"] = hashAlgoritmus.Value;
      dr["jeKonverzeAutorizovana"] = jeKonverzeAutorizovana.Value;
      dr["plneUrcenySpisovyZnak"] = plneUrcenySpisovyZnak.Value;
      dr["spisovyZnak"] = spisovyZnak.Value;
      dr["typKonverze"] = typKonverze.Value;
      dr["velikostSouboru"] = velikostSouboru.Value;
      dr["vystupniFormat"] = vystupniFormat.Value;
      dr["cObjednavka_id"] = cObjednavka_id.Value;
      dr["cPlatebniKalendar_id"] = cPlatebniKalendar_id.Value;
      dr["cRTRozpoctoveOpatreni_id"] = cRTRozpoctoveOpatreni_id.Value;
      dr["cRTZaznam_id"] = cRTZaznam_id.Value;
      dr["cZadanka_id"] = cZadanka_id.Value;
      dr["typDokladu"] = typDokladu.Value;
      dr["cUTInterniDoklad_id"] = cUTInterniDoklad_id.Value;
    }

    /// <summary>
    /// Always true for this class; the base class decides what that changes.
    /// </summary>
    public override bool JeToModelovanyObjekt
    {
      get
      {
        return true;
      }
    }
    #endregion

    #region Methods to load data from DB
    /// <summary>
    /// This method can load List of cDokumentDMS from DB.
    /// </summary>
    /// <param name="sId">Session ID</param>
    /// <param name="_where">classic WHERE clause - don't start it with "WHERE" because it will be added</param>
    /// <param name="_addp">Addtional parameters</param>
    /// <returns>List<cDokumentDMS></returns>
    public static List<cDokumentDMS> LoadToList(DBGuid sId, string _where = null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
    {
      // A throwaway instance carries the session id into the base class's generic loader; the
      // instance itself is not returned.
      return ((new cDokumentDMS(sId))).LoadToList<cDokumentDMS>(_where, _addp);
    }

    public static List<cDokumentDMS> LoadToList(DBGuid sId, System.Data.DataTable dataTable)
    {
      // Builds the list from rows already in the given table instead of querying.
      return ((new cDokumentDMS(sId))).LoadToList<cDokumentDMS>(dataTable);
    }

    /// <summary>
    /// Method can load List of cDokumentDMS from DB.
    /// </summary>
    /// <param name="sId">Session ID</param>
    /// <param name="expression">Lambda where expression in which / nad object of type cDokumentDMS / is possible to write logical expression.</param>
    /// <param name="_addp">Parameters</param>
    /// <returns>List<cDokumentDMS></returns>
    public static List<cDokumentDMS> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cDokumentDMS, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
    {
      // The expression visitor turns the lambda over cDokumentDMS properties into WHERE text for
      // this session before the same loader runs.
      string sqlWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
      return ((new cDokumentDMS(sId))).LoadToList<cDokumentDMS>(sqlWhere , _addp);
    }

    /// <summary>
    /// This method determines the number of records that are the result of the query for all cDokumentDMS.
    /// </summary>
    /// <param name="sId">Session ID</param>
    /// <param name="expression">Lambda where expression in which / nad object of type cDokumentDMS / is possible to write logical expression.</param>
    /// <returns>number of records</returns>
    public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cDokumentDMS, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
    {
      // The same expression translation as LoadToList, but the query only counts rows.
      string sqlWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
      // A temporary instance is made only to read SQLObjectName, which is the fixed
      // "cDokumentDMS".
      string cDokumentDMS_SQLObjectName = (new cDokumentDMS(sId)).SQLObjectName;
      return MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(cDokumentDMS_SQLObjectName, sId, sqlWhere, parameters);
    }

    /// <summary>
    /// Determines whether any records exist in the database.
    /// </summary>
    /// <param name="sId">Session ID</param>
    /// <param name="expression">Lambda where expression in which / nad object of type cDokumentDMS / is possible to write logical expression.</param>
    /// <returns>true exists records, false does not exist</returns>
    public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cDokumentDMS, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
    {
      // Runs a full count and tests it for greater than zero, so zero rows gives false.
      return GetRecordsCount(sId, expression, parameters) > 0;
    }

    /// <summary>
    /// This method tries to download instance cDokumentDMS from DB. If does not exist record returns null. If it exists more than one record returns first.
    /// This method does not give you an error sentence. You get null.
    /// </summary>
    /// <param name="sId">Session ID</param>
    /// <param name="expression">Lambda where expression in which / nad object of type cDokumentDMS / is possible to write logical expression.</param>
    /// <param name="textProViceZaznamuOnlyMessageBoxException">If not expression returns more than one record then Exception with this message is thrown.</param>
    /// <returns>null or cDokumentDMS</returns>
    public static cDokumentDMS GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cDokumentDMS, bool>> expression,
      CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
    {
      // Translates the lambda and passes the optional message text on to the base GetSingleOrNull,
      // which handles the cases with zero or several rows.
      string sqlWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
      return (new cDokumentDMS(sId)).GetSingleOrNull<cDokumentDMS>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
    }

    /// <summary>
    /// This method tries to download instance cDokumentDMS from DB. If does not exist record return null. 
    /// If it exists more than one record or returns null it throws exception with explanation.
    /// This method gives you an error sentence. You only get the structure.
    /// </summary>
    /// <param name="sId">Session ID</param>
    /// <param name="expression">Lambda where expression in which / nad object of type cDokumentDMS / is possible to write logical expression.</param>
    /// <param name="textProViceZaznamuOnlyMessageBoxException">If not expression returns more than one record then Exception with this message is thrown.</param>
    /// <param name="textProNullOnlyMessageBoxException">If not expression returns null then Exception with this message is thrown</param>
    /// <returns>cDokumentDMS</returns>
    public static cDokumentDMS GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cDokumentDMS, bool>> expression,
      CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      string sqlWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
      // Both message texts are passed unchanged to the base GetSingle, which raises the errors for
      // a missing result or several results.
      return (new cDokumentDMS(sId)).GetSingle<cDokumentDMS>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    }


    #endregion
  }
}
