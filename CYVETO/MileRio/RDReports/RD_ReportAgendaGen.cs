/*
 * Agenda and detail form for per-session RD module parameters. The agenda opens
 * frmRDParametryModulu as its edit form, marked read-only, and its menu keeps only the edit item.
 * The form reads four values from cParametry under the "RD" group, keyed by the current session
 * ID, when data reaches the form, and writes the same four keys back on save. The time pickers
 * follow the interval checkbox on each change, while AdjustControls hides the admin checkbox
 * outside one environment and disables each control whose execute right the session lacks.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CYVETO.MileRio;
using System.Linq.Expressions;
using CYVETO.WinControls.Interfaces;
using static CYVETO.MileRio.CYVETODataCommunication;
using CYVETO.MileRio.RD;
using CYVETO.XAMLControls.Reports;
using CYVETO.XAMLControls;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.MileRio.RDReports
{
  public partial class AgendaRDParametryModuluGen : AgendaCustomForm
  {
    public AgendaRDParametryModuluGen(IDefiniceAgendy agenda) : base(agenda)
    {
    }

    public AgendaRDParametryModuluGen(NoInitializeEnum ee) : base(ee)
    {  }

    public override Type GetTypeOfEditForm()
    {
      return typeof(frmRDParametryModulu);
    }

    public override IDetailForm GetEditForm()
    {
      // The base builds the form and it is made read-only before being returned, so every caller
      // of GetEditForm gets the read-only form.
      IDetailForm form = base.GetEditForm();
      form.SetReadOnly(true);
      return form;
    }

    #region Menu

    protected override CYVETO.XAMLControls.Agendy.CYVETOObecneMenu GetMenu()
    {
      XAMLControls.Agendy.CYVETOObecneMenu obecneMenu = new XAMLControls.Agendy.CYVETOObecneMenu(this, null, null);
      // Filled automatically first, then SetItems narrows the menu to the single edit item.
      obecneMenu.AutomatickyVyplnPolozky();
      obecneMenu.SetItems(new AvSeznamMenu.Item[]
                      {
                        obecneMenu.ItemEdit
                      });

      return obecneMenu;
    }

    #endregion Menu
  }

  public class AgendaRDParametryModulu : AgendaRDParametryModuluGen
  {
    public AgendaRDParametryModulu(IDefiniceAgendy agenda) : base(agenda)
    {
    }

    public AgendaRDParametryModulu(NoInitializeEnum ee) : base(ee)
    {  }
  }



  public partial class frmRDParametryModulu : CYVETOFormUlozAPridej<SmallBaseObject>, IDetailForm
  {
    #region Construkce

    public frmRDParametryModulu(PraAgenda agenda)
      : base(agenda)
    {
      // ReadLookups runs after InitializeComponent so the controls it fills already exist.
      InitializeComponent();
      this.ReadLookups();
    }

    #endregion Construkce



    #region Priprava formulare

    protected override void AddEventsToControls()
    {
      chbUseInterval.CheckedChanged += chbUseInterval_CheckedChanged;
    }

    private void chbUseInterval_CheckedChanged(object sender, EventArgs e)
    {
      // Both time pickers follow the checkbox: checked enables them, unchecked disables them. This
      // runs only on a change, not when values are loaded.
      txtTimeFrom.Enabled = chbUseInterval.Checked;
      txtTimeTo.Enabled = chbUseInterval.Checked;
    }

    /// <summary>
    /// Values are stored per session ID under the "RD" group; a stored flag that is missing or not
    /// "true"/"false" reads as unchecked.
    /// </summary>
    protected override void AfterDataDoFormu(DataDoFormuPoAkciEnum jak)
    {
      bool flag;
      Boolean.TryParse(cParametry.DejHodnotu("RDUseInterval", CYVETO.MileRio.Session.Current.ID, "RD"), out flag);
      chbUseInterval.Checked = flag;
      // flag is reused; TryParse overwrites it, setting false when parsing fails, so the first
      // result cannot carry over to chbJsemAdmin.
      Boolean.TryParse(cParametry.DejHodnotu("RDJsemAdmin", CYVETO.MileRio.Session.Current.ID, "RD"), out flag);
      chbJsemAdmin.Checked = flag;
      // Times come from SelectedTime.ToString() in ulozParametry; a non-empty stored text such as
      // "08:30:00" parses to 8 hours 30 minutes, an empty or missing one leaves the picker as it
      // was, and text TimeSpan.Parse rejects throws.
      string timeFrom = cParametry.DejHodnotu("RDTimeFrom", CYVETO.MileRio.Session.Current.ID, "RD");
      if (!String.IsNullOrEmpty(timeFrom))
        txtTimeFrom.SelectedTime = TimeSpan.Parse(timeFrom);
      string timeTo = cParametry.DejHodnotu("RDTimeTo", CYVETO.MileRio.Session.Current.ID, "RD");
      if (!String.IsNullOrEmpty(timeTo))
        txtTimeTo.SelectedTime = TimeSpan.Parse(timeTo);
    }

    protected override NH_ulozObjektBezRefreshATryCatch ulozObjektBezRefreshATryCatch(DataDoFormuPoAkciEnum poAkci)
    {
      // Saving reduces to writing the four parameters; ulozParametry returns true, so the save
      // reports success whenever no UlozHodnotu call throws.
      return new NH_ulozObjektBezRefreshATryCatch(ulozParametry(), null);
    }

    private bool ulozParametry()
    {
      // Flags are saved lower-cased, "true"/"false", which Boolean.TryParse reads back on load.
      cParametry.UlozHodnotu("RDUseInterval", CYVETO.MileRio.Session.Current.ID, chbUseInterval.Checked.ToString().ToLower(), "RD");
      // Times are stored whatever the interval checkbox says, so turning the interval off keeps
      // the last chosen times.
      cParametry.UlozHodnotu("RDTimeFrom", CYVETO.MileRio.Session.Current.ID, txtTimeFrom.SelectedTime.ToString(), "RD");
      cParametry.UlozHodnotu("RDTimeTo", CYVETO.MileRio.Session.Current.ID, txtTimeTo.SelectedTime.ToString(), "RD");
      cParametry.UlozHodnotu("RDJsemAdmin", CYVETO.MileRio.Session.Current.ID, chbJsemAdmin.Checked.ToString().ToLower(), "RD");

      return true;
    }

    protected override void AdjustControls()
    {
      base.AdjustControls();
      //Skryje povoleni aliasu na erp klientech
      if (!Enviroment.JsemNaProseku())
      {
        mainGrid.CYVETOSuppressRow(chbJsemAdmin);
      }

      // Each control is checked on its own against the execute right named after its parameter; a
      // control with the right keeps its current state.
      if (!Session.Current.Rights.IsAccessExecute("RD_PARAMETRY_RDUseInterval"))
        chbUseInterval.IsEnabled = false;
      if (!Session.Current.Rights.IsAccessExecute("RD_PARAMETRY_RDTimeFrom"))
        txtTimeFrom.IsEnabled = false;
      if (!Session.Current.Rights.IsAccessExecute("RD_PARAMETRY_RDTimeTo"))
        txtTimeTo.IsEnabled = false;
      if (!Session.Current.Rights.IsAccessExecute("RD_PARAMETRY_RDJsemAdmin"))
        chbJsemAdmin.IsEnabled = false;
    }

    #endregion Priprava formulare

    #region Ostatni a nepouzite metody, musi zustat kvuli dedicnosti cyveto 
   
    protected override void setVisibleButtons()
    {
      // Hides the save-and-add item, then RefreshMenu so the button menu shows the change.
      btnUloz.ItemUlozAPridej.Visible = false;
      btnUloz.RefreshMenu();
    }

    /// <summary>
    /// Left empty: loading happens in AfterDataDoFormu and saving goes through ulozParametry, not
    /// DataDoFormu or DataZFormu.
    /// </summary>
    protected override void DataDoFormu()
    {
    }

    protected override void DataZFormu()
    {
    }

    protected override void initRights()
    {
    }

    protected override void adjustControlsMDA()
    {
      base.NadpisNadForm = "Parametry RD";
    }

    #endregion Ostatni a nepouzite metody, musi zustat kvuli dedicnosti cyveto 

  }

}
