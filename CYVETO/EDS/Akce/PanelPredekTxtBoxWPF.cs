/*
 * Text-box panel base. The constructor builds the controls and reads lookups, while Nacti and
 * every hook are empty, so a subclass such as PanelCilWPF supplies any content.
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
  /// Interaction logic for PanelPredekTxtBoxWPF.xaml
  /// </summary>
  public partial class PanelPredekTxtBoxWPF : CYVETOFormDoZalozkyProvazany<SmallBaseObject>, IDetailForm
  {
    /// <summary>
    /// This loads nothing, so the text box keeps whatever a subclass or the XAML gives it.
    /// </summary>
    public override void Nacti()
    {      
    }

    /// <summary>
    /// Controls are built before lookups are read.
    /// </summary>
    public PanelPredekTxtBoxWPF(PraAgenda agenda)
      : base(agenda) {
      InitializeComponent();      
      ReadLookups();
    }

    /// <summary>
    /// The designer-style constructor chains with a null agenda.
    /// </summary>
    public PanelPredekTxtBoxWPF() : this(null)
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
