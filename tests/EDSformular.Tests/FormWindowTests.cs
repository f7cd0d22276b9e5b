/*
 * Drives the EDS form window end to end over a temporary form file. zapisSoubor builds a
 * cDataFormu with a project, a goal, two schedule rows and investment and non-investment balance
 * rows, then saves it with cFileDataEDS. otevri sets the static caMain year and form data, creates
 * AgendaEDS and hosts its frmEDS in a shown Form. The tests find controls by name through prvek,
 * edit them as a user would, and assert on the form's tables and its Zmeneno flag. odpovez answers
 * the next modal dialog by timer, so it must be armed before the action that shows the dialog.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CYVETO.DataSets;
using CYVETO.EDS.Akce;
using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.Prizpusobeni;
using Xunit;

namespace EDSformular.Tests
{
    public class FormWindowTests
    {
        /// <summary>Soubor formuláře s projektem, cílem, harmonogramem a oběma bilancemi.</summary>
        internal static string zapisSoubor()
        {
            // A new folder per call keeps each test's file apart, so reopening reads back only
            // what that test saved.
            string adresar = Path.Combine(Path.GetTempPath(), "formwin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(adresar);
            cDataFormu data = new cDataFormu();
            data.SouborPracovni = Path.Combine(adresar, "akce.EDS");
            data.eProjektID = Guid.NewGuid();
            // Rows[0] is written without adding a row, so VratTabulku returns the project table
            // with one row already in it. The added columns are the ones the tests later read
            // through txtNazev, txtObec and txtCisloPopisne.
            DataTable projekt = data.VratTabulku("_eProjekt");
            projekt.Columns.Add("nazev"); projekt.Columns.Add("obec"); projekt.Columns.Add("cisloPopisne");
            projekt.Rows[0]["rok"] = 2025; projekt.Rows[0]["nazev"] = "Oprava školy"; projekt.Rows[0]["obec"] = "Brno"; projekt.Rows[0]["cisloPopisne"] = "12";
            // Positional values: row id, owning project id, order 1 and the goal text, which the
            // first test expects in txtZamer.
            data.VratTabulku("_eCil").Rows.Add(Guid.NewGuid().ToString(), data.eProjektID.ToString(), 1, "Zateplit budovu");
            DataTable harmonogram = data.VratTabulku("_eHarmonogramGrid");
            // Two rows with poradoveCislo 1 and 2, starting on 1 January and 1 February 2025 and
            // both ending 30 June. The delete test removes the first and expects number 2 to
            // remain.
            foreach (int poradi in new[] { 1, 2 })
            {
                DataRow h = harmonogram.NewRow();
                h["id"] = Guid.NewGuid().ToString(); h["poradoveCislo"] = poradi; h["editKod_ra"] = "A";
                h["datumZahajeni"] = new DateTime(2025, poradi, 1); h["datumUkonceni"] = new DateTime(2025, 6, 30);
                harmonogram.Rows.Add(h);
            }
            // The investment table gets 6111 = 100 and the non-investment table gets 5111 = 40 and
            // 5169 = 2. The summary test relies on these numbers: 140 under 7111 (100 + 40) and
            // 142 under 74ps (100 + 40 + 2).
            NH_DT_DT_Int_Int_Int_Int bilance = data.VratTabulkyBilance(2025);
            pridejRadekBilance(bilance.RetDataTableI, "6111", 100m);
            pridejRadekBilance(bilance.RetDataTableN, "5111", 40m);
            pridejRadekBilance(bilance.RetDataTableN, "5169", 2m);
            // The file is written here because otevri and the reload tests read only from disk.
            cFileDataEDS.Uloz(data);
            return data.SouborPracovni;
        }

        private static void pridejRadekBilance(DataTable tabulka, string kod, decimal castka2025)
        {
            // The helper code column is added only when missing, because the non-investment table
            // receives two rows through this method.
            if (!tabulka.Columns.Contains("_helper_eKodyRadku_ID"))
                tabulka.Columns.Add("_helper_eKodyRadku_ID");
            DataRow r = tabulka.NewRow();
            // Writing R2025 needs the table to hold that year's column, which
            // VratTabulkyBilance(2025) is relied on to provide.
            r["id"] = Guid.NewGuid().ToString(); r["_helper_eKodyRadku_ID"] = kod; r["R2025"] = castka2025;
            tabulka.Rows.Add(r);
        }

        /// <summary>Hlavní agenda nad souborem, jak ji otevře hlavní okno; formulář je zobrazený.</summary>
        private static frmEDS otevri(string soubor, out AgendaEDS agenda)
        {
            // These static settings are made before AgendaEDS is created, so the agenda opens this
            // file for the year 2025.
            CYVETOAplication.Instance.ApplicationIdentifier = CYVETOAplication.ApplicationIdentifierEnum.EDS;
            caMain.Rok = 2025;
            caMain.DataFormu = new cDataFormu();
            caMain.DataFormu.SouborPracovni = soubor;
            agenda = new AgendaEDS(new AgendaItem() { ID = "AgendaEDS", Label = "EDS" });
            frmEDS frm = (frmEDS)agenda.Seznam;
            // The form only loads and lays out its controls once it sits in a shown window.
            // DoEvents then runs the pending messages before the tests read any control.
            Form okno = new Form();
            okno.Controls.Add(frm);
            frm.Dock = DockStyle.Fill;
            okno.Show();
            Application.DoEvents();
            return frm;
        }

        private static T prvek<T>(Control kde, string jmeno) where T : Control
        {
            // Searches all nested controls. If the name is missing, [0] throws
            // IndexOutOfRangeException; if several controls share the name, the first is taken.
            return (T)kde.Controls.Find(jmeno, true)[0];
        }

        /// <summary>Odpoví na nejbližší dotaz (MessageBox) zadanou volbou.</summary>
        private static void odpovez(DialogResult odpoved)
        {
            // The WinForms timer ticks on the UI thread, and it keeps ticking while a MessageBox
            // runs its own modal loop. The first tick that finds a modal form stops the timer and
            // sets the answer. If no dialog ever appears, the timer keeps running and will answer
            // a later one.
            Timer casovac = new Timer() { Interval = 50 };
            casovac.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Modal)
                    {
                        casovac.Stop();
                        // Setting DialogResult on a modal form closes it and returns that result
                        // to the code that showed it.
                        f.DialogResult = odpoved;
                        return;
                    }
            };
            casovac.Start();
        }

        [Fact]
        public void ZalozkyUkazujiHodnotySouboru()
        {
            AgendaEDS agenda;
            frmEDS frm = otevri(zapisSoubor(), out agenda);
            Assert.Equal("Oprava školy", prvek<TextBox>(frm, "txtNazev").Text);
            Assert.Equal("Brno", prvek<TextBox>(frm, "txtObec").Text);
            Assert.Equal("2025", prvek<TextBox>(frm, "txtRok").Text);
            Assert.Equal("Zateplit budovu", prvek<TextBox>(frm, "txtZamer").Text);
            Assert.Equal(2, prvek<GridHarmonogram>(frm, "gridPredek").GetDataTable().Rows.Count);
            Assert.Equal(1, frm.ObjDataZalozek.bilance.InvestPanel.VratPocetRadku());
            Assert.Equal(2, frm.ObjDataZalozek.bilance.NeinvestPanel.VratPocetRadku());
            // Loading the file into the form does not count as an edit, so Zmeneno stays false.
            Assert.False(frm.Zmeneno);
        }

        [Fact]
        public void UpravaPridanyASmazanyRadekSeUlozeniSouboruZnovuNactou()
        {
            AgendaEDS agenda;
            string soubor = zapisSoubor();
            frmEDS frm = otevri(soubor, out agenda);
            prvek<TextBox>(frm, "txtNazev").Text = "Oprava a přístavba školy";
            GridBilancePanel invest = frm.ObjDataZalozek.bilance.InvestPanel;
            // Pridej appends after the one loaded row, so the new row is Rows[1]. It gets a value
            // in R2026, a year the file did not contain.
            invest.Pridej();
            DataRow novy = invest.VratBusinessVzdy<DataTable>().Rows[1];
            novy["_helper_eKodyRadku_ID"] = "6121"; novy["R2026"] = 7m;
            GridHarmonogram harmonogram = prvek<GridHarmonogram>(frm, "gridPredek");
            // Selects the first schedule row, number 1. Yes is armed before SmazatRadek because
            // deleting asks for confirmation.
            harmonogram.CurrentRowNumber = 0;
            odpovez(DialogResult.Yes);
            harmonogram.SmazatRadek();
            Assert.True(frm.Zmeneno);

            // Saving goes through the menu item with ID IdUlozit, as a user would do it, and this
            // clears Zmeneno.
            foreach (AvSeznamMenu.Item polozka in agenda.AvMenu.Items)
                if (polozka.ID == MenuEDS.IdUlozit)
                    polozka.Click();
            Assert.False(frm.Zmeneno);

            // Reopening from the same file shows whether the saved name, the new row 6121 with 7
            // in R2026, and the deletion were all stored. After the deletion, only schedule row 2
            // is left.
            frm = otevri(soubor, out agenda);
            Assert.Equal("Oprava a přístavba školy", prvek<TextBox>(frm, "txtNazev").Text);
            DataTable investice = frm.ObjDataZalozek.bilance.InvestPanel.VratBusinessVzdy<DataTable>();
            Assert.Equal(2, investice.Rows.Count);
            Assert.Equal(7m, investice.Select("_helper_eKodyRadku_ID = '6121'")[0]["R2026"]);
            DataTable zbyly = prvek<GridHarmonogram>(frm, "gridPredek").GetDataTable();
            Assert.Equal(1, zbyly.Rows.Count);
            Assert.Equal(2, zbyly.Rows[0]["poradoveCislo"]);
        }

        /// <summary>Buňka upravená jako uživatelem (editační prvek, EndEdit) zůstane v řádku a Celkem ji sečte.</summary>
        [Fact]
        public void UpravaBunkyGriduZustaneVRadkuASecteSe()
        {
            AgendaEDS agenda;
            frmEDS frm = otevri(zapisSoubor(), out agenda);
            // Tab 3 holds the investment grid. DoEvents lets the tab switch finish before the cell
            // is edited.
            prvek<TabControl>(frm, "zalozky").SelectedIndex = 3;
            Application.DoEvents();
            DataGridView grid = prvek<GridBilance>(frm.ObjDataZalozek.bilance.InvestPanel, "gridBilance2").GridView;
            grid.CurrentCell = grid.Rows[0].Cells["R2025"];
            // BeginEdit, then text in EditingControl, then EndEdit: the value passes through the
            // editing control and is committed to the row. cel is the row total, 250 with only
            // R2025 filled (it was 100 before).
            grid.BeginEdit(true);
            grid.EditingControl.Text = "250";
            grid.EndEdit();
            DataRow radek = frm.ObjDataZalozek.bilance.InvestPanel.VratBusinessVzdy<DataTable>().Rows[0];
            Assert.Equal(250m, radek["R2025"]);
            Assert.Equal(250m, radek["cel"]);
            Assert.True(frm.Zmeneno);
        }

        [Fact]
        public void SouctovaBilanceSecteInvesticniANeinvesticniRadky()
        {
            AgendaEDS agenda;
            frmEDS frm = otevri(zapisSoubor(), out agenda);
            // Tab 5 shows the summary balance. Its amounts are in millionths, so 100 in the file
            // reads as 100 000 000.
            prvek<TabControl>(frm, "zalozky").SelectedIndex = 5;
            DataTable soucty = frm.ObjDataZalozek.bilance.gridBilanceSoucet.GetDataTable();
            // Celková bilance (kódy 7xxx) sčítá řádky obou druhů se stejným kódem; částky jsou
            // v milióntinách.
            Assert.Equal(100m * 1000000, soucty.Select("kodRadku = '6111'")[0]["R2025"]);
            Assert.Equal(140m * 1000000, soucty.Select("kodRadku = '7111'")[0]["R2025"]);
            Assert.Equal(142m * 1000000, soucty.Select("kodRadku = '74ps'")[0]["R2025"]);

            DataRow dalsi = frm.ObjDataZalozek.bilance.NeinvestPanel.VratBusinessVzdy<DataTable>().Rows[0];
            // Rows[0] is 5111, the first non-investment row added. Raising it from 40 to 60
            // changes the sums only after PrepocitejSouctovouBilanci: 7111 becomes 160 (100 + 60)
            // and 74ps becomes 162.
            dalsi["R2025"] = 60m;
            frm.PrepocitejSouctovouBilanci();
            soucty = frm.ObjDataZalozek.bilance.gridBilanceSoucet.GetDataTable();
            Assert.Equal(160m * 1000000, soucty.Select("kodRadku = '7111'")[0]["R2025"]);
            Assert.Equal(162m * 1000000, soucty.Select("kodRadku = '74ps'")[0]["R2025"]);
            Assert.Equal("Neinvestiční bilance", soucty.Select("kodRadku = '5111'")[0]["skupina"]);

            // Rok přidaný jen investiční bilanci (Přidat rok) se v souhrnu také sečte.
            GridBilancePanel invest = frm.ObjDataZalozek.bilance.InvestPanel;
            prvek<TabControl>(frm, "zalozky").SelectedIndex = 3;
            Application.DoEvents();
            // Pridat rok adds a year column to the investment table only, and MaxRok names it.
            // After recalculation the summary row 6111 holds 5 000 000 in that column.
            prvek<Button>(invest, "isButtonPridatRok").PerformClick();
            string novyRok = "R" + invest.MaxRok;
            invest.VratBusinessVzdy<DataTable>().Rows[0][novyRok] = 5m;
            frm.PrepocitejSouctovouBilanci();
            soucty = frm.ObjDataZalozek.bilance.gridBilanceSoucet.GetDataTable();
            Assert.Equal(5m * 1000000, soucty.Select("kodRadku = '6111'")[0][novyRok]);
        }

        /// <summary>Řádek bilance bez kódu řádku (formulář ho dovolí uložit) otevření formuláře nezastaví.</summary>
        [Fact]
        public void UlozenyRadekBilanceBezKoduSeZnovuOtevre()
        {
            AgendaEDS agenda;
            string soubor = zapisSoubor();
            frmEDS frm = otevri(soubor, out agenda);
            // The added row has no code. It is saved through frm.Uloz, and reopening must still
            // list both investment rows.
            frm.ObjDataZalozek.bilance.InvestPanel.Pridej();
            frm.Uloz();
            frm = otevri(soubor, out agenda);
            Assert.Equal(2, frm.ObjDataZalozek.bilance.InvestPanel.VratPocetRadku());
        }

        /// <summary>Číselník projektu nabízí řádky své tabulky v otevřeném souboru; uloží se id vybraného řádku.</summary>
        [Fact]
        public void KodZCiselnikuVSouboruSePrijmeAJehoIdUlozi()
        {
            string soubor = zapisSoubor();
            cDataFormu data = new cDataFormu() { SouborPracovni = soubor };
            cFileDataEDS.Nacti(data);
            DataTable kapitoly = data.VratTabulku("_eKodyKapitola");
            kapitoly.Columns.Add("kod"); kapitoly.Columns.Add("popis");
            string id = null;
            foreach (string kod in new[] { "301", "333" })
            {
                // The loop leaves id holding the row of code 333, the one chosen below, whose id
                // must end up in the project row.
                DataRow radek = kapitoly.Rows.Add();
                radek["id"] = id = Guid.NewGuid().ToString(); radek["kod"] = kod; radek["popis"] = "Kapitola " + kod;
            }
            cFileDataEDS.Uloz(data);

            AgendaEDS agenda;
            frmEDS frm = otevri(soubor, out agenda);
            CYVETO.EDS.Ciselniky.CiselnikKodyKa kapitola = prvek<CYVETO.EDS.Ciselniky.CiselnikKodyKa>(frm, "cisKapitola");
            // Setting Display to a code finds that row in the file's chapter table, and
            // DisplayDetail shows its popis.
            kapitola.Display = "333";
            Assert.Equal("Kapitola 333", kapitola.DisplayDetail);
            frm.Uloz();
            // The same data object is reloaded from the file after the form has saved it.
            cFileDataEDS.Nacti(data);
            Assert.Equal(id, data.VratTabulku("_eProjekt").Rows[0]["eKodyKapitola_id"]);
        }

        /// <summary>Kód zapsaný do Kód řádku harmonogramu se najde v číselníku souboru; neopakovatelný kód jen jednou.</summary>
        [Fact]
        public void KodHarmonogramuZapsanyDoGriduDostaneIdAPoradi()
        {
            string soubor = zapisSoubor();
            cDataFormu data = new cDataFormu() { SouborPracovni = soubor };
            cFileDataEDS.Nacti(data);
            DataTable kody = data.VratTabulku("_eKodyHarmonogram");
            // Code 101 may be used once and code 900 may repeat. The second positional value is
            // left null.
            kody.Columns.Add("kodRadku"); kody.Columns.Add("popisRadku"); kody.Columns.Add("opakovatelny", typeof(bool));
            kody.Rows.Add("id101", null, "101", "Zahajeni stavby", false);
            kody.Rows.Add("id900", null, "900", "Kontrolni den", true);
            cFileDataEDS.Uloz(data);

            AgendaEDS agenda;
            frmEDS frm = otevri(soubor, out agenda);
            prvek<TabControl>(frm, "zalozky").SelectedIndex = 2;
            Application.DoEvents();
            GridHarmonogram harmonogram = prvek<GridHarmonogram>(frm, "gridPredek");
            // Types a code into the helper code cell of a row and commits it, as a user edit
            // would.
            Action<int, string> zapis = (radek, kod) =>
            {
                harmonogram.GridView.CurrentCell = harmonogram.GridView.Rows[radek].Cells["_helper_eKodyHarmonogram_id"];
                harmonogram.GridView.BeginEdit(true);
                harmonogram.GridView.EditingControl.Text = kod;
                harmonogram.GridView.EndEdit();
            };
            DataTable tabulka = harmonogram.GetDataTable();
            // The repeatable code 900 is accepted on both rows, and each keeps its order number, 1
            // and 2.
            zapis(0, "900");
            zapis(1, "900");
            Assert.Equal("id900 1 id900 2", String.Join(" ", tabulka.Rows[0]["eKodyHarmonogram_id"], tabulka.Rows[0]["poradoveCislo"], tabulka.Rows[1]["eKodyHarmonogram_id"], tabulka.Rows[1]["poradoveCislo"]));
            zapis(1, "101");
            Assert.Equal("id101", tabulka.Rows[1]["eKodyHarmonogram_id"]);
            // Code 101 already sits on row 1, so writing it on row 0 brings up a message, answered
            // OK here. Both the id and the typed helper value of row 0 are then emptied.
            odpovez(DialogResult.OK);
            zapis(0, "101");
            Assert.Equal(DBNull.Value, tabulka.Rows[0]["eKodyHarmonogram_id"]);
            Assert.Equal(DBNull.Value, tabulka.Rows[0]["_helper_eKodyHarmonogram_id"]);
        }

        [Fact]
        public void KontrolaUvedePrazdnouPovinnouPolozkuJmenem()
        {
            AgendaEDS agenda;
            frmEDS frm = otevri(zapisSoubor(), out agenda);
            // With Název empty the protocol names it. Obec is still filled, so it is not
            // mentioned. Refilling Název removes the message.
            prvek<TextBox>(frm, "txtNazev").Text = "";
            string protokol = frm.VratProtokolKontroly();
            Assert.Contains("Není vyplněna povinná položka Název.", protokol);
            Assert.DoesNotContain("Obec", protokol);
            prvek<TextBox>(frm, "txtNazev").Text = "Oprava školy";
            Assert.DoesNotContain("Název", frm.VratProtokolKontroly());
        }

        [Fact]
        public void KontrolaNajdePrazdnouPolozkuProjektuIZJineZalozky()
        {
            AgendaEDS agenda;
            frmEDS frm = otevri(zapisSoubor(), out agenda);
            prvek<TextBox>(frm, "txtObec").Text = "";
            // Obec is cleared and then another tab is selected. The check still reports it, so it
            // covers project fields not on the current tab.
            prvek<TabControl>(frm, "zalozky").SelectedIndex = 2;
            Application.DoEvents();
            Assert.Contains("Není vyplněna povinná položka Obec.", frm.VratProtokolKontroly());
        }

        [Fact]
        public void KontrolaCislaPopisnehoARadkuBilanceBezKodu()
        {
            AgendaEDS agenda;
            frmEDS frm = otevri(zapisSoubor(), out agenda);
            prvek<TextBox>(frm, "txtCisloPopisne").Text = "";
            Assert.Contains("Číslo popisné", frm.VratProtokolKontroly());
            // Liniová stavba ani stavba s číslem evidenčním číslo popisné nepotřebuje.
            prvek<CheckBox>(frm, "chbLiniovaStavba").Checked = true;
            Assert.DoesNotContain("Číslo popisné", frm.VratProtokolKontroly());

            // The file already holds two non-investment rows, so the new row without a code is
            // reported as row 3 (numbering starts at 1).
            frm.ObjDataZalozek.bilance.NeinvestPanel.Pridej();
            Assert.Contains("Neinvestiční bilance: na řádku 3 není zadán Kód řádku.", frm.VratProtokolKontroly());
        }

        [Fact]
        public void ZavreniSNeulozenouZmenouSeZepta()
        {
            AgendaEDS agenda;
            string soubor = zapisSoubor();
            frmEDS frm = otevri(soubor, out agenda);
            // With nothing changed, closing needs no question and is allowed.
            Assert.True(agenda.SpustKontrolyPredUkoncenim());

            prvek<TextBox>(frm, "txtObec").Text = "Praha";
            // Cancel keeps the form open. No closes without saving, so the reopened file still
            // shows Brno. Yes saves, so the file then shows Praha.
            odpovez(DialogResult.Cancel);
            Assert.False(agenda.SpustKontrolyPredUkoncenim());
            odpovez(DialogResult.No);
            Assert.True(agenda.SpustKontrolyPredUkoncenim());
            Assert.Equal("Brno", prvek<TextBox>(otevri(soubor, out agenda), "txtObec").Text);

            // otevri above replaced agenda, so the form is taken from the new agenda before it is
            // edited again.
            frm = (frmEDS)agenda.Seznam;
            prvek<TextBox>(frm, "txtObec").Text = "Praha";
            odpovez(DialogResult.Yes);
            Assert.True(agenda.SpustKontrolyPredUkoncenim());
            Assert.Equal("Praha", prvek<TextBox>(otevri(soubor, out agenda), "txtObec").Text);
        }
    }
}
