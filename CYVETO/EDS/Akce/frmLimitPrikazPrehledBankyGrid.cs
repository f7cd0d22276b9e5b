/*
 * Sets up the grid of limits and payment orders: one Init call pairs 17 field names by position
 * with 17 captions, using the id and idObjektu key columns. It then turns off zebra rows and adds
 * sums under two columns. This grid sets no extra load parameters, and the constructor does all of
 * the setup.
 */
using CYVETO.MileRio;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
namespace CYVETO.EDS.Akce
{
    public class frmLimitPrikazPrehledBankyGrid : CYVETO.EDS.Base.frmGridSeznam
    {
        #region Fields
        private System.ComponentModel.IContainer components;
        #endregion
        #region Constructors
        public frmLimitPrikazPrehledBankyGrid()
        {
            components = null;
            // Unlike the other grids, this call passes no seventh argument; the column order here
            // must match the caption order.
            base.Init("_eLimitPrikazPrehledBankyGrid",
                      new string[] {"doklad","smer",  "cisloJednaci", "datumSchvaleni", "datumUlozeni", "rok", "kodRadku", "kodDruhoveTrideni", 
                                    "spolufinancovani", "kodZdrojFin", "ZdrojFinancovani", "castka", "Zustatek", "stavZablokovani", "poradiCerpaniRadku", 
                                    "id_platby", "stavPlatby"},
                      new string[]{"Limit/Příkaz", "Pohyb","Číslo jednací", "Datum a čas schválení", "Datum uložení","Rok", "Kód řádku", "Druhové tř.", 
                                   "Spolufinancování", "KodZdrojFin", "ZdrojFinancovani", "Částka",  "Zůstatek", "Zrušeno", "Pořadí čerpání", "ID platby",
                                   "Stav platby"},
                      true, "id", "idObjektu");

            base.Seznam.ZrusZebru();
            // The two arrays match by position: castka and Zustatek each get a sum.
            base.Seznam.SetAggregateColumns(new string[] { "castka", "Zustatek" }, new SummaryType[] { SummaryType.Sum, SummaryType.Sum });
        }
        #endregion
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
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
    }
}
