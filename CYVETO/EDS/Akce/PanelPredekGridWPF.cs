/*
 * Base for the grid panels. The constructor builds the controls and reads lookups. Nacti performs
 * a one-time load: it wires change events, keys the saved grid options by application and
 * SqlObjekt, lets the subclass map columns, binds the table for SqlObjekt and restores saved
 * options.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

using CYVETO.XAMLControls.BasicForms;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Custom;
using CYVETO.WinControls.Custom;
using CYVETO.XAMLControls.Utils;
using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.MileRio;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Akce
{
  /// <summary>
  /// Interaction logic for PanelPredekGridWPF.xaml
  /// </summary>
  public partial class PanelPredekGridWPF : CYVETOFormDoZalozkyProvazany<SmallBaseObject>, IDetailForm
  {
    /// <summary>
    /// Set to true only after every load step has finished, so a load that throws partway is
    /// retried on the next Nacti.
    /// </summary>
    private bool nacteno = false;

    public override void Nacti() {
      if (!nacteno) {
        NastavOnChangeUdalosti(this);

        // This key has to be set before ReadOptionFromXML. Because it combines the application
        // identifier with SqlObjekt, each panel keeps separate saved options, and SqlObjekt must
        // already be set, as the subclasses do in AdjustControls.
        rwDataGrid.GuidForXML = CYVETOAplication.Instance.ApplicationIdentifier.ToString() + SqlObjekt;
        // Column metadata is added before the table is bound.
        CreateMapping();

        rwDataGrid.SetDataTable(DataVazba.VratDataTable(SqlObjekt));

        ReadOptionFromXML();
        nacteno = true;
      }
    }

    public PanelPredekGridWPF(PraAgenda agenda)
      : base(agenda)
    {
      InitializeComponent();      
      ReadLookups();
    }

    public PanelPredekGridWPF() : this(null)
    {
    }
    protected override void setVisibleButtons() {
    }

    protected override void DataDoFormu() {
    }

    protected override void DataZFormu() {
    }

    protected override void initRights() {
    }

    protected override void adjustControlsMDA() {
    }
  }
}
