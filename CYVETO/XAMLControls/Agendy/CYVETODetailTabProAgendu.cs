using System.Data;
using System.Windows.Controls;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.XAMLControls.Agendy
{
    /// <summary>
    /// Detail agendy ze záložek pod seznamem: první záložka je formulář z konstruktoru (může chybět), další přidá
    /// AddFormAsTabPage. Jako ObjektProSynchronizaci seznamu předá vybraný řádek každé záložce, která to umí.
    /// </summary>
    public class CYVETODetailTabProAgendu : TabControl, AvISynchronize
    {
        public CYVETODetailTabProAgendu(object detailForm)
        {
            if (detailForm != null)
                AddFormAsTabPage(detailForm, "Detail");
        }

        /// <summary>Přidá formulář jako záložku; pozice -1 (nebo mimo rozsah) = na konec.</summary>
        public void AddFormAsTabPage(object form, string nadpis, int pozice = -1)
        {
            TabItem tab = new TabItem();
            tab.Header = nadpis;
            tab.Content = form;
            if (pozice < 0 || pozice > Items.Count)
                Items.Add(tab);
            else
                Items.Insert(pozice, tab);
        }

        public void Synchronize(string UID, DataRow dr)
        {
            foreach (TabItem tab in Items)
            {
                AvISynchronize synchro = tab.Content as AvISynchronize;
                if (synchro != null)
                    synchro.Synchronize(UID, dr);
            }
        }
    }
}
