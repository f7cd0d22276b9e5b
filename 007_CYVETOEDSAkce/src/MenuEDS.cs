using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.WinControls.Basic;
using CYVETO.XAMLControls.Agendy;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Menu hlavní agendy formuláře EDS. Tato nejmenší verze (zapsaná pro odesílání formuláře) nese
    /// příkazy webové služby: test spojení, stav projektu na serveru a odeslání dat formuláře;
    /// ostatní položky doplní vlastník okna formuláře.
    /// </summary>
    public class MenuEDS : CYVETOObecneMenu
    {
        public AvItem ItemTestSpojeni;
        public AvItem ItemDejStav;
        public AvItem ItemOdeslat;

        /// <summary>Id, pod kterým server uložil poslední odeslaná data (null, dokud se neodesílalo).</summary>
        private string odeslaneId = null;

        public MenuEDS(AgendaEDS agenda)
            : base(agenda, null, null)
        {
            ItemTestSpojeni = vytvorItem("menuItemTestSpojeni", "&Test spojení", menuItemTestSpojeni_OnItemClick);
            ItemDejStav = vytvorItem("menuItemDejStav", "Stav na &serveru", menuItemDejStav_OnItemClick);
            ItemOdeslat = vytvorItem("menuItemOdeslat", "&Odeslat na server", menuItemOdeslat_OnItemClick);
            SetItems(new AvSeznamMenu.Item[] { ItemTestSpojeni, ItemDejStav, ItemOdeslat });
        }

        private AvItem vytvorItem(string id, string label, CancelEventHandler akce)
        {
            AvItem item = new AvItem(MenuItemType.Standard, this);
            item.ID = id;
            item.Label = label;
            item.Description = "";
            item.Action += akce;
            return item;
        }

        private void menuItemTestSpojeni_OnItemClick(object sender, CancelEventArgs e)
        {
            zobrazOdpoved("Test spojení", delegate { return new cCallWebService().TestSpojeni(); });
        }

        private void menuItemDejStav_OnItemClick(object sender, CancelEventArgs e)
        {
            string id = String.IsNullOrEmpty(odeslaneId) ? caMain.DataFormu.eProjektID.ToString() : odeslaneId;
            zobrazOdpoved("Stav projektu", delegate { return new cCallWebService().DejStav(id); });
        }

        /// <summary>
        /// Pošle tabulky formuláře (bilance, harmonogram, parametry, cíle, indikátory, poznámky)
        /// a ukáže, co server vrátil (id uloženého projektu).
        /// </summary>
        private void menuItemOdeslat_OnItemClick(object sender, CancelEventArgs e)
        {
            zobrazOdpoved("Odeslání na server", delegate
            {
                cDataFormu data = caMain.DataFormu;
                NH_DT_DT_Int_Int_Int_Int bil = data.VratTabulkyBilance(data.KapitolaRok);
                odeslaneId = new cCallWebService().UlozData(data.eProjektID, null, null,
                    bil.RetDataTableI, bil.RetDataTableN, bil.MinRokInvest, bil.MaxRokInvest, bil.MinRokNeInvest, bil.MaxRokNeInvest,
                    data.VratTabulku("_eHarmonogramGrid"), data.VratTabulku("_eParametr"), data.VratTabulku("_eCil"),
                    data.VratTabulku("_eIndikator"), data.VratTabulku("_ePoznamka"));
                return "Data formuláře byla odeslána. Server je uložil pod id " + odeslaneId + ".";
            });
        }

        /// <summary>
        /// Zavolá službu a ukáže její odpověď; chybu spojení (server neběží, neodpovídá) ukáže
        /// jako chybu místo odpovědi.
        /// </summary>
        private static void zobrazOdpoved(string nadpis, Func<string> volani)
        {
            string odpoved;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                odpoved = volani();
            }
            catch (Exception ex)
            {
                AvMessageBox.Show("Volání serveru se nezdařilo:\n" + ex.Message, nadpis, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            AvMessageBox.Show(odpoved, nadpis, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
