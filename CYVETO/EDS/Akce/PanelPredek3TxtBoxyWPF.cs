/*
 * Three-text-box panel base with no behaviour of its own. The constructor builds the XAML controls
 * and reads lookups, and every data and rights hook is left empty.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;
using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
  /// <summary>
  /// Interaction logic for PanelPredek3TxtBoxyWPF.xaml
  /// </summary>
  public partial class PanelPredek3TxtBoxyWPF : CYVETOFormDoZalozkyProvazany<SmallBaseObject>, IDetailForm
  {
    /// <summary>
    /// InitializeComponent runs first so the controls exist before ReadLookups is called.
    /// </summary>
    public PanelPredek3TxtBoxyWPF(PraAgenda agenda)
      : base(agenda) {
      InitializeComponent();      
      ReadLookups();
    }

    /// <summary>
    /// The designer-style constructor chains with a null agenda.
    /// </summary>
    public PanelPredek3TxtBoxyWPF() : this(null)
    {
    }
    /// <summary>
    /// These empty overrides satisfy the base class hooks, and all of them leave button visibility,
    /// data transfer, rights and MDA adjustment unchanged.
    /// </summary>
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
