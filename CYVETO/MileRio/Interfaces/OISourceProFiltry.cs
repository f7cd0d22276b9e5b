using System;
using System.Data;
using System.Windows.Forms;


namespace CYVETO.MileRio.Interfaces
{
  /// <summary>
  /// Třída která slouží hlavně jako směrodatná pro ISourceProFiltry objekty
  /// </summary>
  public class OISourceProFiltry : ISourceProFiltry
  {
    #region ISourceProFiltry Members..

    /// <summary>
    /// Lookup data source for a filter; every member is a plain value holder with no checks.
    /// </summary>
    private System.Data.DataView dataProCiselnik;

    /// <summary>
    /// V závislosti na neměnné definici (DSN.XML) může jít o dany druh zdroje ciselnikovych dat:
    /// 1) Sql přes TempTable - dataset name, tabulkaName, tabulkaNameInDatabase (fiezname tmptable.fldvalue, public name)
    /// 2) Sql explicitní dataset - dataset name, tabulkaName, tabulkaNameInDatabase
    /// 3) Array explicitní dataset - dataset name, tabulkaName, tabulkaNameInDatabase 
    /// </summary>
    public System.Data.DataView DataProCiselnik
    {
      get { return dataProCiselnik; }
      set { dataProCiselnik = value; }
    }

    private bool multiselect;
    public bool Multiselect
    {
      get { return multiselect; }
      set { multiselect = value; }
    }

    private bool useTempTable;
    /// <summary>
    /// Vykonat prikaz cely v TempTable(true) - jen loadovat CIS_DOTAZ_0 do TempTable vs na zacatku se vytvori a na konci smaze
    /// </summary>
    public bool UseTempTable
    {
      get { return useTempTable; }
      set { useTempTable = value; }
    }

    private bool newWindow;
    public bool NewWindow
    {
      get { return newWindow; }
      set { newWindow = value; }
    }

    private string keyField;
    /// <summary>
    /// Pozor názvy jsou case sensitive (XMLérem)
    /// </summary>
    public string KeyField
    {
      get { return keyField; }
      set { keyField = value; }
    }

    private string displayField;
    /// <summary>
    /// Pozor názvy jsou case sensitive (XMLérem)
    /// </summary>
    public string DisplayField
    {
      get { return displayField; }
      set { displayField = value; }
    }

    private string detailField;
    /// <summary>
    /// Pozor názvy jsou case sensitive (XMLérem)
    /// </summary>
    public string DetailField
    {
      get { return detailField; }
      set { detailField = value; }
    }

    private String[] dataSetNames;
    public String[] DataSetNames
    {
      get { return dataSetNames; }
      set { dataSetNames = value; }
    }

    private String[] publicNames;
    public String[] PublicNames
    {
      get { return publicNames; }
      set { publicNames = value; }
    }

    private CYVETO.Sestavy.DefiniceSestavy definiceSestavy;
    /// <summary>
    /// relevant jen v pripade SqlPruchozi
    /// </summary>
    public CYVETO.Sestavy.DefiniceSestavy DefiniceSestavy
    {
      get { return definiceSestavy; }
      set { definiceSestavy = value; }
    }

    private string guidProXML;
    public string GuidProXML
    {
      get { return guidProXML; }
      set { guidProXML = value; }
    }
    /// <summary>
    /// Always returns null, and values set here are discarded.
    /// </summary>
    public VyplneneHodnoty ObjektVyplneneHodnoty
    {
      get
      {
        return null;
      }
      set
      {
      }
    }

    /// <summary>
    /// Empty; nothing happens on a change.
    /// </summary>
    public void ZpracujZmenuPriZadani()
    { }

    #endregion
    #region Data-Zdroj specific Members..

    private string[] povoleneOperatory;
    public string[] PovoleneOperatory
    {
      get { return povoleneOperatory; }
      set { povoleneOperatory = value; }
    }

    private string prednastavitOperator;
    /// <summary>
    /// Pokud je nenastaveno - mělo by se brát prvni operator z povoleneOperatory
    /// </summary>
    public string PrednastavitOperator
    {
      get { return prednastavitOperator; }
      set { prednastavitOperator = value; }
    }

    private string hodnotaKPredvyplneni;
    public string HodnotaKPredvyplneni
    {
      get { return hodnotaKPredvyplneni; }
      set { hodnotaKPredvyplneni = value; }
    }
    #endregion
  }
  #region Vyplneneho hodnoty pro udalosti
  /// <summary>
  /// Filter values keyed by UID, the last value set for a key winning.
  /// </summary>
  public class VyplneneHodnoty
  {
    private System.Collections.Hashtable hodnotyFiltru;

    public VyplneneHodnoty()
    {
        hodnotyFiltru = new System.Collections.Hashtable();
    }

    public void PridejHodnotuFiltru(string uid, object hodnota)
    {
      // Removing the old entry first keeps Hashtable.Add from throwing on a duplicate key.
      if (hodnotyFiltru.ContainsKey(uid))
        hodnotyFiltru.Remove(uid);
      hodnotyFiltru.Add(uid, hodnota);
    }

    public object this[string key]
    {
      // An unknown key returns null instead of throwing.
      get { return hodnotyFiltru[key]; }
      set { hodnotyFiltru[key] = value; }
    }
  }
  #endregion
}
