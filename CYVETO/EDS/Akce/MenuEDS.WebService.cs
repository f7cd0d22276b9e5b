using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYVETO.EDS.Base;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Příkazy webové služby v menu formuláře EDS: test spojení, stav projektu na serveru a odeslání
    /// dat formuláře, vše přes cCallWebService. Ukáže odpověď serveru (s dobou odezvy, kterou
    /// cCallWebService připojí), nebo chybu, když server neběží či odpoví chybou.
    /// </summary>
    public partial class MenuEDS
    {
        public const string IdTestSpojeni = "TESTSPOJENI";
        public const string IdStav = "STAV";
        public const string IdOdeslat = "ODESLAT";

        /// <summary>
        /// Id, pod kterým server uložil naposledy odeslaná data (null, dokud se neodesílalo).
        /// </summary>
        private string odeslaneId = null;

        partial void PridejPolozkyWebService(List<Item> polozky)
        {
            polozky.Add(this.vytvorPolozku(IdTestSpojeni, "Test spojení", "Ověří spojení se serverem", this.testSpojeni_Click));
            polozky.Add(this.vytvorPolozku(IdStav, "Stav na serveru", "Zjistí stav projektu v centrální databázi", this.stav_Click));
            polozky.Add(this.vytvorPolozku(IdOdeslat, "Odeslat", "Odešle data formuláře na server", this.odeslat_Click));
        }

        private void testSpojeni_Click(string uid)
        {
            zobrazOdpoved("Test spojení", delegate { return new cCallWebService().TestSpojeni(); });
        }

        private void stav_Click(string uid)
        {
            string id = String.IsNullOrEmpty(this.odeslaneId) ? caMain.DataFormu.eProjektID.ToString() : this.odeslaneId;
            zobrazOdpoved("Stav projektu", delegate { return new cCallWebService().DejStav(id); });
        }

        /// <summary>
        /// Neuložené změny záložek nejdřív uloží (jako Uložit), pak pošle tabulky formuláře:
        /// bilance, harmonogram, parametry, cíle, indikátory a poznámky.
        /// </summary>
        private void odeslat_Click(string uid)
        {
            zobrazOdpoved("Odeslání na server", delegate
            {
                if (this.formular.Zmeneno)
                    this.formular.Uloz();
                cDataFormu data = caMain.DataFormu;
                NH_DT_DT_Int_Int_Int_Int bil = data.VratTabulkyBilance(data.KapitolaRok);
                this.odeslaneId = new cCallWebService().UlozData(data.eProjektID, null, null,
                    bil.RetDataTableI, bil.RetDataTableN, bil.MinRokInvest, bil.MaxRokInvest, bil.MinRokNeInvest, bil.MaxRokNeInvest,
                    data.VratTabulku("_eHarmonogramGrid"), data.VratTabulku("_eParametr"), data.VratTabulku("_eCil"),
                    data.VratTabulku("_eIndikator"), data.VratTabulku("_ePoznamka"));
                return "Data formuláře byla odeslána, server je uložil pod id " + this.odeslaneId + ".";
            });
        }

        /// <summary>
        /// Zavolá server a ukáže jeho odpověď; výjimku (server neběží, neodpovídá, vrátil chybu)
        /// ukáže jako chybu.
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
                AvMessageBox.Show("Nezdařilo se:\n" + ex.Message, nadpis, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
