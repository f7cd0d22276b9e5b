/*
 * Sets up the drawdown grid shown on the Čerpání tab: one Init call with the load procedure, ten
 * fields paired by position with ten captions, the id and eProjekt_id key columns and a detail
 * name. It then turns off zebra rows, adds a sum under the amount column and passes the
 * application identifier as a load parameter.
 */
using CYVETO.MileRio;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;

namespace CYVETO.EDS.Akce
{
    public class frmGridSeznamCerpani : CYVETO.EDS.Base.frmGridSeznam
    {
        private System.ComponentModel.IContainer components;

        public frmGridSeznamCerpani()
        {
            components = null;
            //pro seznam v agende v zalozce Čerpání
            base.Init("_eCerpaniGrid",
                      new string[] {"kodRadku","spolufinancovani",  "kodUcelovyZnak", "kodDruhoveTrideni", "kodOdvetvoveTrideni",
                                    "rok","datumZapisu", "castka", "bankovniVypis", "vypracoval"},
                      new string[]{"Kód řádku","Typ výdaje SR",  "Kód účelového znaku", "Kód druhového třídění",
                                    "Kód odvětvového třídění", "Rok", "Datum zápisu", "Částka v Kč", "Bankovní výpis",
                                    "Vypracoval"},
                      true, "id", "eProjekt_id", "_eCerpaniGridDetail");

            base.Seznam.ZrusZebru();
            // The only total in this grid is the sum of castka, shown in the column captioned
            // "Částka v Kč".
            base.Seznam.SetAggregateColumns(new string[] {"castka"}, new SummaryType[] { SummaryType.Sum });
            // A single name and value pair, projektEDS with the application identifier as text;
            // unlike the bilance grid, it is set unconditionally.
            string[,] s = new string[1, 2] { { "projektEDS", CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier.ToString() } };
            base.AdditionalParams = s;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }

}
