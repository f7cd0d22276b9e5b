using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Interfaces;
using CYVETO.MileRio.Exceptions;
using static CYVETO.MileRio.CYVETODataCommunication;

namespace CYVETO.MileRio
{
  /// <summary>
  /// Tato třída slouží jako univerzální a znovupoužitelná třída pro agendy, které už mají nastavení a DataProvider implementován
  /// Je tak snaha ušetřit práci programátorům, kteří takovéto jednoduché agendy připravují.
  /// </summary>
  public class AgendaTreeBase : CYVETO.MileRio.PraAgenda
  {
    /// <summary>
    /// Set by initializeOProNacteniDat. Null when construction skipped the build.
    /// </summary>
    protected ITreeViewSeVsemaVlastnostma treeProZobrazeniDat;

    #region Konstruktory

    /// <summary>
    /// Konstruktor, kterym se nesmi nic inicializovat. Pouze pro specialni pripady.
    /// </summary>
    /// <param name="ee"></param>
    public AgendaTreeBase(PraAgenda.NoInitializeEnum ee) : base(ee) { }

    /// <summary>
    /// Konstruktor pro MDA režim
    /// </summary>
    /// <param name="agenda">Definice agendy, se kterou se bude pracovat.
    /// </param>
    public AgendaTreeBase(IDefiniceAgendy agenda)
      : base(agenda)
    {

      // The build is skipped when constructed with NoInitializeEnum.True or when the agenda may
      // not be started.
      if (InitializeParam != PraAgenda.NoInitializeEnum.True)
      {
        if (LzeSpustitAgendu())
        {
          initializeAll(agenda);
        }
      }
    }

    #endregion

    #region Konstruktory přes MDA

    public AgendaTreeBase(PraAgenda nadAgenda, System.Collections.Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
      : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
    {
      if (InitializeParam != PraAgenda.NoInitializeEnum.True)
      {
        if (LzeSpustitAgendu())
        {
          // Label is set before the build, which then uses the parent agenda as the definition.
          this.Label = nadpisNadAgendou;
          initializeAll(nadAgenda);
        }
      }
    }

    #endregion

    public void InitializeOProNacteniDat(MileRio.IDefiniceAgendy agenda)
    {
      initializeOProNacteniDat(agenda);
    }

    private void initializeOProNacteniDat(MileRio.IDefiniceAgendy agenda)
    {
      oProNacteniDat = this.GetOProNacteniDat();

      Hashtable adparams = this.GetAdditionalParams();

      // nejdůležitější parametry definované v controléru jsou přepsány těmi v Konstruktoru
      if (adparams != null && hashTableZKonstruktoru != null)
      {
        foreach (DictionaryEntry item in hashTableZKonstruktoru)
        {
          // Constructor parameters overwrite or extend those from GetAdditionalParams. Example:
          // {A=1} plus {A=2, C=3} gives {A=2, C=3}.
          if (adparams.ContainsKey(item.Key)) adparams[item.Key] = item.Value;
          else adparams.Add(item.Key, item.Value);
        }
      }
      // Without controller parameters, the constructor table itself is passed on.
      if (adparams == null && hashTableZKonstruktoru != null) adparams = hashTableZKonstruktoru;
      if (adparams != null) oProNacteniDat.AdditionalParms = adparams;

      treeProZobrazeniDat = (CYVETO.WinControls.Prizpusobeni.ITreeViewSeVsemaVlastnostma)this.GetTreeProAgendu();
      treeProZobrazeniDat.ObjektProLoad = oProNacteniDat;
    }

    private void initializeAll(MileRio.IDefiniceAgendy agenda)
    {
      initializeOProNacteniDat(agenda);
      // Field names come from the overrides, which default to null, and are set before the first
      // load.
      treeProZobrazeniDat.IDParentIdentifier = this.IDParentIdentifier;
      treeProZobrazeniDat.IDText = this.IDText;

      treeProZobrazeniDat.ImageIndexField = this.ImageIndexField;
      treeProZobrazeniDat.SelectedImageIndexField = this.SelectedImageIndexField;
      // posledni je grid, ktery by mel byt k dispozici
      this.Seznam = this.treeProZobrazeniDat;
      // Runs after Seznam is assigned, so the hook sees the tree already in place.
      this.AddImageToTree(treeProZobrazeniDat);
      this.NadpisNadAgendou = agenda.Label;
      // nadpis zadany v konstruktoru ma zásadní přednost
      #region Opravuje nadpis
      if (!string.IsNullOrEmpty(nadpisZKonstruktoru))
        this.NadpisNadAgendou = nadpisZKonstruktoru;
      #endregion

      // Not cast here. CYVETOMenu casts on read and throws if GetMenu returned another type.
      this.AvMenu = this.GetMenu();

      // SetSorting runs after the menu and before the load, so addSorting calls made in it apply
      // to the first load.
      this.BeforeDataRequery();
      this.SetSorting();

      if (sorting != null && sorting.Count > 0)
      {
        foreach (var item in sorting)
        {
          // Setting by key overwrites any direction the tree already holds for that column.
          treeProZobrazeniDat.Sorting[item.Key] = item.Value;
        }
      }

      // The load runs on a thread. The synchronize handler is attached only afterwards.
      treeProZobrazeniDat.RequeryVeVlakne();
      treeProZobrazeniDat.SynchronizeEvent += new CYVETO.WinControls.Interfaces.SynchronizeDelegate(AgendaTreeBase_SynchronizeEvent);


    }

    void AgendaTreeBase_SynchronizeEvent(string UID, DataRow dr)
    {
      this.SynchronizeNonCommonItems(UID, dr);
    }

    protected virtual void SynchronizeNonCommonItems(string UID, DataRow dr)
    {

    }

    /// <summary>
    /// Vrací pro potřeby vytvoření prototypu dat. Nepoužívat, je veřejná kvůli reflexi.
    /// </summary>
    public CYVETO.WinControls.Prizpusobeni.ITreeViewSeVsemaVlastnostma TreeProZobrazeniDat
    {
      get
      {
        return this.treeProZobrazeniDat;
      }
    }

    protected virtual CYVETO.Prizpusobeni.ITreeViewProAgendu GetTreeProAgendu()
    {
      return CYVETOAplication.TreeViewProAgendu.GetTreeViewProAgendu(this);
    }

    /// <summary>
    /// Přidání ikon do tree
    /// </summary>
    /// <param name="_treeProZobrazeniDat"></param>
    protected virtual void AddImageToTree(CYVETO.WinControls.Prizpusobeni.ITreeViewSeVsemaVlastnostma _treeProZobrazeniDat)
    {

    }

    /// <summary>
    /// IDParentIdentifier
    /// </summary>
    public virtual string IDParentIdentifier
    {
      get
      {
        return null;
      }
    }
    /// <summary>
    /// IDText
    /// </summary>
    public virtual string IDText
    {
      get
      {
        return null;
      }
    }
    /// <summary>
    /// ImageIndexField
    /// </summary>
    public virtual string ImageIndexField
    {
      get
      {
        return null;
      }
    }
    /// <summary>
    /// SelectedImageIndexField
    /// </summary>
    public virtual string SelectedImageIndexField
    {
      get
      {
        return null;
      }
    }
    /// <summary>
    /// Vrací menu. Je to wpf menu.
    /// </summary>
    public CYVETO.XAMLControls.Agendy.CYVETOObecneMenu CYVETOMenu
    {
      get
      {
        CYVETO.XAMLControls.Agendy.CYVETOObecneMenu res = null;
        if (base.AvMenu != null)
        {
          res = (CYVETO.XAMLControls.Agendy.CYVETOObecneMenu)base.AvMenu;
        }
        return res;
      }
    }

    private Dictionary<string, bool> sorting = new Dictionary<string, bool>();

    /// <summary>
    /// Metoda pro pridani nastaveni sorting
    /// </summary>
    /// <param name="columnName">jmeno columny</param>
    /// <param name="ascending">true = asc, false = desc</param>
    protected void addSorting(string columnName, bool ascending)
    {
      if (sorting == null)
        sorting = new Dictionary<string, bool>();

      // Adding a column again replaces its direction rather than throwing on a duplicate key.
      if (sorting.ContainsKey(columnName))
        sorting.Remove(columnName);

      sorting.Add(columnName, ascending);
    }

    /// <summary>
    /// Metoda pro nastaveni sorting.
    /// </summary>
    protected virtual void SetSorting() { }
  }
}
