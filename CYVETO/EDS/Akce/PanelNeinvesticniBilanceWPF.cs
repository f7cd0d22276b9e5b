/*
 * Grid panel for non-investment balance records, matching the investment panel except for the
 * object name "NeinvesticniBilance". Its Nacti overload with uid and row also sets a null data
 * table.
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
  [MDAName("EDSForm:PanelNeinvesticniBilanceWPF")]
  public class PanelNeinvesticniBilanceWPF : PanelPredekGridWPF
  {
    public override void Nacti(string uid, System.Data.DataRow dr) {
      rwDataGrid.SetDataTable(null);

    }
    protected override void AdjustControls() {

      SqlObjekt = "NeinvesticniBilance";
      // Unlike the investment panel, the help text and header are set before base.AdjustControls,
      // so any value the base writes to them replaces these.
      Popis.Text = "Do této agendy se vkládají záznamy popisující, jaké finanční potřeby a zdroje plánuje žadatel pro realizaci cíle, na který je požadována dotace ze státního rozpočtu.\r\nŽadatel doplní jednotlivé finanční etapy (kódy řádků) realizace cíle z číselníku a k nim jednotlivé plánované částky v korunách na dvě desetinná místa s rozpisem na jednotlivé roky realizace.";
      groupBoxGroupBoxHlavni.Header = "Jak vyplnit bilance";
      base.AdjustControls();
      
    }
  }
}
