using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.CiselnikyVyber
{
    /// <summary>
    /// Výběr středisek (cStredisko: číslo, název) ze seznamu, obdoba CiselnikUtvarVyber: PripojData načte
    /// střediska s podmínkou do seznamu grid, DataProCiselnik jsou řádky seznamu. Varianty pro sestavy
    /// přepisují DataProCiselnik a podmínku GetWhereProSestavu.
    /// </summary>
    public class CiselnikStredisekVyber : AvFormBasedOnUserControl
    {
        protected AvSeznamSCudly grid;
        private DataProSeznam seznam;
        private bool multiselect = true;
        private bool uzProbehRequery = false;

        public CiselnikStredisekVyber()
        {
            grid = new AvSeznamSCudly();
            grid.Dock = DockStyle.Fill;
            grid.GroupingEnabled = false;
            grid.FilterTabPageVisible = false;
            grid.FilterEnabled = false;
            HorniPanel.Controls.Add(grid);
        }

        /// <summary>
        /// Lze vybrat víc středisek; seznam to převezme při načtení dat (IsMultiSelect).
        /// </summary>
        public bool Multiselect
        {
            get { return multiselect; }
            set { multiselect = value; }
        }

        public bool IsMultiSelect
        {
            get { return grid.IsMultiSelect; }
            set { grid.IsMultiSelect = value; }
        }

        /// <summary>
        /// Podmínka výběru středisek pro sestavu (rid je id záznamu sestavy); základní výběr žádnou nemá.
        /// </summary>
        public virtual string GetWhereProSestavu(string _rid, bool mimoradna)
        {
            return null;
        }

        /// <summary>
        /// Střediska k výběru; každé čtení je načte znovu.
        /// </summary>
        public virtual DataView DataProCiselnik
        {
            get
            {
                IsMultiSelect = Multiselect;
                PripojData(null, 2);
                return grid.AvROGrid1.GetDataTable().DefaultView;
            }
        }

        /// <summary>
        /// Mapování sloupců a zdroj dat vzniknou při prvním volání. Null podmínka ponechá předchozí;
        /// první načtení je Requery, další RefreshDataset. Po načtení není vybrán žádný řádek.
        /// </summary>
        public void PripojData(string sWhere, int ciselnik)
        {
            if (seznam == null)
            {
                grid.ColumnMapping(new string[] { "cislo", "nazev" }, new string[] { "Číslo", "Název" });
                seznam = new DataProSeznam("cStredisko", CYVETO.MileRio.Session.Current.ID);
                grid.ObjektProLoad = seznam;
            }
            if (sWhere != null)
                seznam.Where = sWhere;
            if (uzProbehRequery)
                grid.RefreshDataset();
            else
                grid.Requery();
            grid.ClearSelection();
            uzProbehRequery = true;
        }
    }
}
