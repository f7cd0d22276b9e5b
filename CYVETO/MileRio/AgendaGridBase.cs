/*
 * Base for agendas that show their data in a grid. The constructors store the agenda definition
 * and, unless InicializovatAgenduUzVKonstruktoru is overridden to false, initialize at once;
 * otherwise the caller runs InicializujAgenduRucne later. Initialization gets the data-loading
 * object with merged parameters and creates the grid. It then pushes column, aggregate, tooltip,
 * colour, filter-type and SQL-name mappings from virtual hooks into the grid and installs it as
 * Seznam. Last, it builds the menu, loads data through DoRequery and subscribes menu and subclass
 * synchronization to the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.MileRio.Exceptions;
using CYVETO.WinControls.Interfaces;
using static CYVETO.MileRio.CYVETODataCommunication;

namespace CYVETO.MileRio
{
  public class AgendaGridBase : CYVETO.MileRio.PraAgenda
  {
    protected CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma gridProZobrazeniDat;
    public enum ShowFilterEnum
    {
      Never,
      Count1000,
      Always
    }

    /// <summary>
    /// Holds the definition between construction and initialization. InicializujAgenduRucne
    /// consumes it and sets it back to null.
    /// </summary>
    private IDefiniceAgendy definiceAgendyProInit_ctor = null;

    /// <summary>
    /// Konstruktor, kterym se nesmi nic inicializovat. Pouze pro specialni pripady.
    /// </summary>
    /// <param name="ee"></param>
    public AgendaGridBase(PraAgenda.NoInitializeEnum ee) : base(ee) { }

    public AgendaGridBase(MileRio.IDefiniceAgendy agenda) : base(agenda)
    {
      // The timing header opened here is closed at the end of the constructor, so initialization
      // run inside the constructor is timed within it.
      Guid oph = CYVETO.Sys.CYVETOOptimalizationLog.BeginHeader(this, "AgendaGridBase", String.Format("Vytváření agendy {0}", this.ToString()), true);
      if (InitializeParam != PraAgenda.NoInitializeEnum.True)
      {
        if (LzeSpustitAgendu())
        {
          definiceAgendyProInit_ctor = agenda;
          if (this.InicializovatAgenduUzVKonstruktoru) InicializujAgenduRucne();
        }
      }
      CYVETO.Sys.CYVETOOptimalizationLog.EndHeader(oph);
    }

    public AgendaGridBase(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou) : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
    {
      if (InitializeParam != PraAgenda.NoInitializeEnum.True)
      {
        if (LzeSpustitAgendu())
        {
          // The parent agenda itself serves as the definition. initializeAll reads its Label, and
          // a non-empty nadpisZKonstruktoru then overrides that heading.
          definiceAgendyProInit_ctor = nadAgenda;
          this.Label = nadpisNadAgendou;
          if (this.InicializovatAgenduUzVKonstruktoru) InicializujAgenduRucne();
        }
      }
    }

    public virtual bool InicializovatAgenduUzVKonstruktoru
    {
      get { return true; }
    }

    /// <summary>
    /// V této metodě je potřeba volat "ZavolejAfterLoadEvent()"
    /// </summary>
    public void InicializujAgenduRucne()
    {
      // Relies on a constructor having stored the definition. The field is cleared afterwards, so
      // the definition is held only until initialization runs.
      initializeAll(definiceAgendyProInit_ctor);
      definiceAgendyProInit_ctor = null;
    }

    private bool zavolejAfterLoadEventNew_panna = true;
    /// <summary>
    /// The flag makes the base event and poSestaveniANacteniAgendy run only on the first call;
    /// later calls do nothing.
    /// </summary>
    public override void ZavolejAfterLoadEvent()
    {
      if (this.zavolejAfterLoadEventNew_panna)
      {
        this.zavolejAfterLoadEventNew_panna = false;
        base.ZavolejAfterLoadEvent();
        this.poSestaveniANacteniAgendy();

      }
    }

    protected virtual void poSestaveniANacteniAgendy() { }

    private void initializeOProNacteniDat(MileRio.IDefiniceAgendy agenda)
    {


      oProNacteniDat = this.GetOProNacteniDat();

      Hashtable adparams = this.GetAdditionalParams();

      // nejdůležitější parametry definované v controléru jsou přepsány těmi v Konstruktoru
      if (adparams != null && hashTableZKonstruktoru != null)
      {
        // Example: controller parameters {A:1, B:2} and constructor table {B:3, C:4} give {A:1,
        // B:3, C:4}, and the controller's Hashtable is changed in place.
        foreach (DictionaryEntry item in hashTableZKonstruktoru)
        {
          if (!adparams.ContainsKey(item.Key)) adparams.Add(item.Key, item.Value);
          else adparams[item.Key] = item.Value;
        }
      }
      // Without controller parameters, the constructor's Hashtable instance itself becomes the
      // parameter set.
      if (adparams == null && hashTableZKonstruktoru != null) adparams = hashTableZKonstruktoru;
      if (adparams != null) oProNacteniDat.AdditionalParms = adparams;

      gridProZobrazeniDat = (CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma)this.GetDataGridProAgendu();

      // For an agenda opened under a parent agenda, the grid does not load its implicit filter.
      if (NadAgenda != null) gridProZobrazeniDat.NacitatImplicitniFiltr = false;

      // The grid loads through the same object that received the merged parameters.
      gridProZobrazeniDat.ObjektProLoad = oProNacteniDat;
    }

    public void InitializeOProNacteniDat(MileRio.IDefiniceAgendy agenda)
    {
      initializeOProNacteniDat(agenda);
    }

    private void initializeAll(MileRio.IDefiniceAgendy agenda)
    {

      // Must come first, because it creates gridProZobrazeniDat and every later step writes to it.
      this.initializeOProNacteniDat(agenda);

      Dictionary<string, string> cm = this.GetColumnMapping();
      if (cm != null && cm.Count > 0)
      {
        // Keys and Values of one Dictionary enumerate in the same order, so the arrays are
        // parallel: columnIndex[i] maps to columnName[i]. A null or empty mapping leaves the grid
        // untouched.
        string[] columnIndex = new string[cm.Count];
        string[] columnName = new string[cm.Count];
        cm.Keys.CopyTo(columnIndex, 0);
        cm.Values.CopyTo(columnName, 0);
        gridProZobrazeniDat.ColumnMapping(columnIndex, columnName);
      }

      Dictionary<string, CYVETO.WinControls.Custom.SummaryType> aggregates = this.GetAggregateColumns();
      if (aggregates != null && aggregates.Count > 0)
      {
        // Same parallel-array split as the column mapping, pairing each column name with its
        // SummaryType.
        string[] columnIndex = new string[aggregates.Count];
        SummaryType[] sumType = new SummaryType[aggregates.Count];
        aggregates.Keys.CopyTo(columnIndex, 0);
        aggregates.Values.CopyTo(sumType, 0);
        gridProZobrazeniDat.SetAggregateColumns(columnIndex, sumType);
      }

      Dictionary<string, string> tooltips = this.GetTooltipMapping();
      if (tooltips != null)
        foreach (string key in tooltips.Keys)
        {
          gridProZobrazeniDat.SetHeaderTooltip(key, tooltips[key]);
        }
      // Assigned unconditionally, so a null from GetRowsColorStyles is passed on to the grid as
      // well.
      gridProZobrazeniDat.ColorStyles = GetRowsColorStyles();
    
      // These hooks run after the grid exists, so overrides may call SetFilterTypeMappingGrid and
      // SetSQLColumnMappingGrid.
      this.SetFilterTypeMapping();
      this.SetSQLColumnMapping();

      // posledni je grid, ktery by mel byt k dispozici
      this.Seznam = this.gridProZobrazeniDat;

      //Sem neco hodit jen v MDA verzi
      AfterInitGridProZobrazeniDatMDA();
      
      // vsem
      AfterInitGridProZobrazeniDat();
      
      // The definition's label is the default heading; a non-empty heading from the constructor
      // replaces it below.
      this.NadpisNadAgendou = agenda.Label;

      // nadpis zadany v konstruktoru ma zásadní přednost
      if(!string.IsNullOrEmpty(nadpisZKonstruktoru) )
        this.NadpisNadAgendou = nadpisZKonstruktoru;

      this.AvMenu = this.GetMenu();
      // The cast requires GetMenu to return a CYVETOObecneMenu.
      this.DoplnWF4DoMenu((CYVETO.XAMLControls.Agendy.CYVETOObecneMenu)this.AvMenu);
      // Needs the menu just built, because MenuForDoubleClick searches AvMenu.
      this.gridProZobrazeniDat.ItemForDoubleClick = MenuForDoubleClick;


      // The subclass gets to adjust the agenda only when the start-up parameters name this
      // agenda's ID and have not been handled yet.
      if (Sys.cParametrSpusteni.ParametrXaml != null && 
        Sys.cParametrSpusteni.ParametrXaml.AgendaGUID == ID &&
        !Sys.cParametrSpusteni.ParametrXaml.Handled)
      {
        this.UpravAgenduProParametrXAMLPoSpusteni();
      }
      
      BeforeDataRequery();

      // Data loading starts before the synchronization handlers below are attached.
      this.DoRequery();

      // CYVETOMenu must be non-null here, because its Synchronize method is bound.
      this.gridProZobrazeniDat.SynchronizeEvent += new SynchronizeDelegate(this.CYVETOMenu.Synchronize);
      // Delegates run in subscription order, so the menu synchronizes before
      // SynchronizeNonCommonItems sees the row.
      this.gridProZobrazeniDat.SynchronizeEvent += new SynchronizeDelegate(this.gridProZobrazeniDat_SynchronizeEvent);
    }

    /// <summary>
    /// System users get a plain synchronous Requery with no count. For other users,
    /// SelectCountBeforeSelect picks the call; with the defaults (Count1000, threading on) it is
    /// RequeryVeVlakne(1000). Always with threading off throws NotImplementedException.
    /// </summary>
    protected virtual void DoRequery()
    {
      // pokud um to povoli, nikdy nenahraji přes view počet számů, rychlé načítání dat u SYSTEMu
      if (Sys.AvTrace.UserType == Sys.AvTrace.UserTypeEnum.System)
      {
        this.gridProZobrazeniDat.Requery();
        return;
      }

      switch (this.SelectCountBeforeSelect)
      {
        case MileRio.AgendaGridBase.ShowFilterEnum.Count1000:
          if (this.AllowThreadingReadInRequery) this.gridProZobrazeniDat.RequeryVeVlakne(1000);
          else this.gridProZobrazeniDat.Requery(1000);
          break;
        case MileRio.AgendaGridBase.ShowFilterEnum.Always:
          if (this.AllowThreadingReadInRequery) this.gridProZobrazeniDat.RequeryVeVlakneBezCount();
          else throw new NotImplementedException("AllowThreadingReadInRequery = false and RequeryBezCount");

          break;
        case MileRio.AgendaGridBase.ShowFilterEnum.Never:
          if (this.AllowThreadingReadInRequery) this.gridProZobrazeniDat.RequeryVeVlakne();
          else this.gridProZobrazeniDat.Requery();
          break;
      }
    }

    /// <summary>
    /// Pokud je true, data se načítají ve vlákně.
    /// </summary>
    [System.ComponentModel.DefaultValue(true)]
    public virtual bool AllowThreadingReadInRequery
    {
      get { return true; }
    }

    protected virtual void UpravAgenduProParametrXAMLPoSpusteni()
    {
    }

    private void gridProZobrazeniDat_SynchronizeEvent(string UID, System.Data.DataRow dr)
    {
      this.SynchronizeNonCommonItems(UID, dr);
    }

    protected virtual void SynchronizeNonCommonItems(string UID, System.Data.DataRow dr)
    {

    }


    /// <summary>
    /// Read only by DoRequery, and only for non-System users.
    /// </summary>
    protected virtual MileRio.AgendaGridBase.ShowFilterEnum SelectCountBeforeSelect
    {
      get { return MileRio.AgendaGridBase.ShowFilterEnum.Count1000; }
    }

    /// <summary>
    /// The first item flagged ItemForDoubleClick wins and ends the search; otherwise the first item
    /// with ID "EDIT" is kept. Example: for items [EDIT, X] with only X flagged, the result is X,
    /// because EDIT is only remembered and the loop goes on. Returns null when there is no menu or
    /// neither kind of item.
    /// </summary>
    protected virtual AvSeznamMenu.Item MenuForDoubleClick
    {
      get
      {
        AvSeznamMenu.Item res = null;
        if (this.AvMenu != null)
        {
          foreach (AvSeznamMenu.Item item in this.AvMenu.Items)
          {
            if (item.ItemForDoubleClick)
            {
              res = item;
              break;
            }

            if (res == null && item.ID == "EDIT") res = item;
          }
        }
        return res;
      }
    }

    protected virtual void AfterInitGridProZobrazeniDatMDA()
    {

    }
    public virtual void AfterInitGridProZobrazeniDat()
    {

    }

    /// <summary>
    /// Null until initialization has created the grid.
    /// </summary>
    public CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma GridProZobrazeniDat
    {
      get
      {
        return this.gridProZobrazeniDat;
      }
    }

    protected virtual IDataGridProAgendu GetDataGridProAgendu()
    {
      return CYVETOAgendaGridGenerator.CreateAgendaGrid(this);
    }

    protected virtual Dictionary<string, string> GetColumnMapping()
    {
      return null;
    }

    protected virtual Dictionary<string, string> GetTooltipMapping()
    {
      return null;
    }

    protected virtual Dictionary<string, CYVETO.WinControls.Custom.SummaryType> GetAggregateColumns()
    {
      return null;
    }

    /// <summary>
    /// Vrátí mapovaní sloupecků pro pro filtrování v detailu. 
    /// </summary>
    /// <returns></returns>
    public virtual Dictionary<string, string> GetColumnMappingForDetail()
    {
      // By default the detail uses the same mapping as the grid; override this to make them
      // differ.
      return GetColumnMapping();
    }

    /// <summary>
    /// Metoda, v níž je potřeba, aby bylo v každé Agendě nastaveno Mapování datových typů sloupců
    /// </summary>
    protected virtual void SetFilterTypeMapping()
    {
    }

    /// <summary>
    /// Nastavení, jaký datový typ mají zobrazeny data pro filter sloupce
    /// </summary>
    /// <param name="_nazevSloupecku">název sloupce</param>
    /// <param name="_object">prototyp - třeba 1, nebo "text", nebo new DateTime (2010,12,24)</param>
    public void SetFilterTypeMappingGrid(string _nazevSloupecku, object _object)
    {
      // Usable only after the grid has been created, for example from the SetFilterTypeMapping
      // hook; before that the field is null.
      this.gridProZobrazeniDat.SetFilterTypeMapping(_nazevSloupecku, _object);
    }

    /// <summary>
    /// Nastavení, jaký datový typ mají zobrazeny data pro filter sloupce
    /// </summary>
    /// <param name="_nazevSloupecku">název sloupce</param>
    /// <param name="_type">typ - int vrací typeof (int)</param>
    public void SetFilterTypeMappingGrid(string _nazevSloupecku, Type _type)
    {
      this.gridProZobrazeniDat.SetFilterTypeMapping(_nazevSloupecku, _type);
    }

    /// <summary>
    /// Metoda, v níž je potřeba, nastavit převod nazvu sloupce na jméno SQL sloupce
    /// </summary>
    protected virtual void SetSQLColumnMapping()
    {
    }

    /// <summary>
    /// Like the filter-type setters, usable only once the grid exists, for example from the
    /// SetSQLColumnMapping hook.
    /// </summary>
    public void SetSQLColumnMappingGrid(string _nazevSloupecku, string _nazevProSQL)
    {
      this.gridProZobrazeniDat.SetSQLColumnMapping(_nazevSloupecku, _nazevProSQL);
    }

    protected virtual WinControls.Custom.AvisGridStyle[] GetRowsColorStyles()
    {
      return null;
    }

    public virtual void AkceNaDoubleClickVDetailu(System.Data.DataRow dr)
    {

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
          // Throws InvalidCastException when AvMenu is not a CYVETOObecneMenu. Returns null when
          // there is no menu.
          res = (CYVETO.XAMLControls.Agendy.CYVETOObecneMenu)base.AvMenu;
        }
        return res;
      }
    }
  }
}
