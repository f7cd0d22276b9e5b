/*
 * WPF list of spending entries for a project, read from "_eCerpaniGrid" with ten mapped columns.
 * The constructor ignores its agenda argument and adds the application identifier under
 * "projektEDS". AdjustControls turns off striping and adds a summary on the amount column.
 */
using CYVETO.XAMLControls.Agendy;
using CYVETO.EDS.Base;
using System.Windows.Forms;
using CYVETO.MileRio;
using CYVETO.WinControls.Custom;
using CYVETO.Prizpusobeni;

namespace CYVETO.EDS.Akce
{
  public class frmGridSeznamCerpaniWPF : CYVETO.XAMLControls.Agendy.frmGridSeznam
  {
    private System.ComponentModel.IContainer components = null;

    public frmGridSeznamCerpaniWPF(PraAgenda agenda)
    {
      string sqlObjekt = "_eCerpaniGrid";

      // This passes true where the balance list passes false, and uses the same key pair "id" and
      // "eProjekt_ID".
      Init(sqlObjekt,
        null,
        columnMapingFromArrays(new string[] {
          "kodRadku", 
          "spolufinancovani", 
          "kodUcelovyZnak",
          "kodDruhoveTrideni",
          "kodOdvetvoveTrideni",
          "rok", 
          "datumZapisu",
          "castka", 
          "bankovniVypis", 
          "vypracoval",
        },
        new string[] {
          "Kód řádku",
          "Typ výdaje SR",
          "Kód účelového znaku",
          "Kód druhového třídění",
          "Kód odvětvového třídění",
          "Rok", 
          "Datum zápisu",
          "Částka v Kč", 
          "Bankovní výpis", 
          "Vypracoval",
        }), true, "id", "eProjekt_ID");

      // The Hashtable is created only when absent. Hashtable.Add throws if "projektEDS" is already
      // present.
      if (AdditionalParams == null)
        AdditionalParams = new System.Collections.Hashtable();
      AdditionalParams.Add("projektEDS", CYVETOAplication.Instance.ApplicationIdentifier.ToString());
    }

    protected override void AdjustControls()
    {
      base.AdjustControls();
      Grid.ZrusZebru();
      // castka is the only aggregated column, and its one-element SummaryType array holds the
      // enum's default value.
      Grid.SetAggregateColumns(new string[] { "castka" }, new SummaryType[1]);
    }
  }
}
