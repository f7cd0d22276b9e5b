/*
 * Grid panel for investment balance records. AdjustControls sets the object "InvesticniBilance"
 * before the base adjustment and then overwrites the help text and header. The uid and row
 * overload of Nacti empties the grid instead of loading data.
 */
using System.Windows;
using System.Windows.Forms;
using System.Data;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.EDS.Base;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.Prizpusobeni;


namespace CYVETO.EDS.Akce
{
  [MDAName("EDSForm:PanelInvesticniBilanceWPF")]
  public class PanelInvesticniBilanceWPF : PanelPredekGridWPF
  {
    /// <summary>
    /// Passing null to SetDataTable leaves the grid with no table; only the inherited parameterless
    /// Nacti fills it from SqlObjekt.
    /// </summary>
    public override void Nacti(string uid, System.Data.DataRow dr) {

      rwDataGrid.SetDataTable(null);

    }
    protected override void AdjustControls() {            

      SqlObjekt = "InvesticniBilance";
      base.AdjustControls();
      this.Popis.Text = "Do této agendy se vkládají záznamy popisující, jaké finanční potřeby a zdroje plánuje žadatel pro realizaci cíle, na který je požadována dotace ze státního rozpočtu.\r\nŽadatel doplní jednotlivé finanční etapy (kódy řádků) realizace cíle z číselníku a k nim jednotlivé plánované částky v korunách na dvě desetinná místa s rozpisem na jednotlivé roky realizace.";
      this.groupBoxGroupBoxHlavni.Header = "Jak vyplnit bilance";
    } 
  }
}
