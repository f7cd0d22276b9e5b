/*
 * Tests the EDS form file round trip through cFileDataEDS. zapisFormular fills a cDataFormu with
 * rows in the project, goal, schedule and investment-balance tables plus header values, and saves
 * it. PreulozitDoXML then writes an .xml beside it, and NacistDDSUlozitDoSouboru rebuilds the .EDS
 * from that XML. Missing or damaged input must surface as OnlyMessageBoxException and leave the
 * existing files alone. Two more tests pin the balance-year range and the header rules for
 * JeToCerpani and KapitolaRok.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using Xunit;

namespace EDSformular.Tests
{
    public partial class EdsFileTests
    {
        private static string novySoubor(string nazev)
        {
            // Each call makes a new folder named by a GUID, so tests do not share files.
            string adresar = Path.Combine(Path.GetTempPath(), "edsfile-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(adresar);
            return Path.Combine(adresar, nazev);
        }

        /// <summary>A form file with rows in several tables, written by cFileDataEDS.</summary>
        private static cDataFormu zapisFormular(string soubor, Guid projekt)
        {
            cDataFormu data = new cDataFormu();
            data.SouborPracovni = soubor;
            data.eProjektID = projekt;
            // Rows[0] is used without a row being added first, so a new cDataFormu already holds
            // one project row; the year 2025 set here is what KapitolaRok reads back later.
            data.VratTabulku("_eProjekt").Rows[0]["rok"] = 2025;
            DataTable cile = data.VratTabulku("_eCil");
            // Values go in column order: id, project id, order number and the goal text, which is
            // read back as column cil.
            cile.Rows.Add(Guid.NewGuid().ToString(), projekt.ToString(), 1, "Oprava střechy školy");
            cile.Rows.Add(Guid.NewGuid().ToString(), projekt.ToString(), 2, "Zateplení tělocvičny");
            DataTable harmonogram = data.VratTabulku("_eHarmonogramGrid");
            DataRow h = harmonogram.NewRow();
            h["id"] = Guid.NewGuid().ToString(); h["poradoveCislo"] = 1; h["datumZahajeni"] = new DateTime(2025, 3, 1); h["systemovy"] = true;
            harmonogram.Rows.Add(h);
            // The row is created from the table VratTabulkyBilance returns but added to
            // InvesticniBilance by name; DataTable refuses a row from another table, so both must
            // be the same table.
            DataRow b = data.VratTabulkyBilance(2025).RetDataTableI.NewRow();
            b["id"] = "radek-1"; b["R2026"] = 1234.5m;
            data.VratTabulku("InvesticniBilance").Rows.Add(b);
            data.NastavHodnotu(KlicovaSlovaEDS.DatumExpirace, "2026-06-30");
            // Obsah holds the number of ProjektCerpani as text, and after reloading JeToCerpani
            // must be true.
            data.NastavHodnotu(KlicovaSlovaEDS.Obsah, ((int)KlicovaSlovaEDS.ProjektCerpani).ToString());
            cFileDataEDS.Uloz(data);
            return data;
        }

        [Fact]
        public void ExportDoXMLWritesTheFileRowsAsXmlAndExportDoSouboruWritesThemBack()
        {
            string soubor = novySoubor("akce.EDS");
            Guid projekt = Guid.NewGuid();
            zapisFormular(soubor, projekt);

            // The XML goes beside the file, with the same name and the extension .xml.
            cFileDataEDS.PreulozitDoXML(soubor);
            string xml = Path.ChangeExtension(soubor, ".xml");
            string text = File.ReadAllText(xml);
            Assert.Contains("Zateplení tělocvičny", text);
            Assert.Contains("1234.5", text);
            Assert.Contains("2026-06-30", text);
            Assert.Equal(2, XDocument.Load(xml).Root.Elements("_eCil").Count());

            // With the .EDS deleted, the reload below can only come from the XML.
            File.Delete(soubor);
            cFileDataEDS.NacistDDSUlozitDoSouboru(soubor);
            cDataFormu data = new cDataFormu();
            data.SouborPracovni = soubor;
            cFileDataEDS.Nacti(data);
            Assert.Equal(2, data.VratTabulku("_eCil").Rows.Count);
            Assert.Equal("Oprava střechy školy", data.VratTabulku("_eCil").Rows[0]["cil"]);
            Assert.Equal(new DateTime(2025, 3, 1), data.VratTabulku("_eHarmonogramGrid").Rows[0]["datumZahajeni"]);
            // The balance is read back through KapitolaRok, which must have come back as 2025 from
            // the project row.
            Assert.Equal(1234.5m, data.VratTabulkyBilance(data.KapitolaRok).RetDataTableI.Rows[0]["R2026"]);
            Assert.True(data.eProjektID == (DBGuid)projekt && data.KapitolaRok == 2025 && data.JeToCerpani);
            Assert.Equal("2026-06-30", data.VratHodnotu(KlicovaSlovaEDS.DatumExpirace));
        }

        [Fact]
        public void MissingOrDamagedFileGivesTheFormError()
        {
            string soubor = novySoubor("chybi.EDS");
            var chybi = Assert.Throws<OnlyMessageBoxException>(() => cFileDataEDS.PreulozitDoXML(soubor));
            Assert.Contains("neexistuje", chybi.Message);
            Assert.Throws<OnlyMessageBoxException>(() => cFileDataEDS.NacistDDSUlozitDoSouboru(soubor));

            // Plain text can't be read as a form file, so loading fails; the message must say the
            // file can't be loaded, and no XML may be left behind.
            File.WriteAllText(soubor, "<DataFormu>není to gzip</DataFormu>");
            var poskozeny = Assert.Throws<OnlyMessageBoxException>(() => cFileDataEDS.PreulozitDoXML(soubor));
            Assert.Contains("nelze načíst", poskozeny.Message);
            Assert.False(File.Exists(Path.ChangeExtension(soubor, ".xml")));

            // Truncated XML makes the rebuild fail, and the existing .EDS must keep its content.
            File.WriteAllText(Path.ChangeExtension(soubor, ".xml"), "<DataFormu><_eCil>");
            Assert.Throws<OnlyMessageBoxException>(() => cFileDataEDS.NacistDDSUlozitDoSouboru(soubor));
            Assert.Equal("<DataFormu>není to gzip</DataFormu>", File.ReadAllText(soubor));
        }

        [Fact]
        public void BalanceYearsFollowTheServerRuleAndBothTablesShareThem()
        {
            cDataFormu prazdny = new cDataFormu();
            var nh = prazdny.VratTabulkyBilance(2025);
            // For an empty form and the year 2025, both ranges run from 2023 to 2028, two years
            // back and three ahead, with an Rnnnn column for each year.
            Assert.Equal(new[] { 2023, 2028, 2023, 2028 }, new[] { nh.MinRokInvest, nh.MaxRokInvest, nh.MinRokNeInvest, nh.MaxRokNeInvest });
            Assert.True(nh.RetDataTableN.Columns.Contains("R2028") && !nh.RetDataTableI.Columns.Contains("R2029"));

            cDataFormu ulozeny = new cDataFormu();
            // A row added to the table built for 2019 (years 2017 to 2022) makes that range
            // stored, and the next call merges it with the range for 2025.
            ulozeny.VratTabulkyBilance(2019).RetDataTableN.Rows.Add(ulozeny.VratTabulku("NeinvesticniBilance").NewRow());
            nh = ulozeny.VratTabulkyBilance(2025); // stored 2017..2022, current 2025: 2017..2027
            Assert.Equal(new[] { 2017, 2027 }, new[] { nh.MinRokInvest, nh.MaxRokNeInvest });
            // Each year has an IDR column beside its R column, and the stored row survives the
            // rebuild.
            Assert.True(nh.RetDataTableI.Columns.Contains("R2017") && nh.RetDataTableI.Columns.Contains("IDR2027"));
            Assert.Equal(1, nh.RetDataTableN.Rows.Count);
        }

        [Fact]
        public void HeaderObsahDecidesCerpaniAndKapitolaRokFallsBackToTheCurrentYear()
        {
            cDataFormu data = new cDataFormu();
            // A new form has no Obsah, so it is not drawing, and KapitolaRok falls back to
            // caMain.Rok.
            Assert.False(data.JeToCerpani);
            Assert.Equal(caMain.Rok, data.KapitolaRok);
            // Obsah is accepted both as the enum name and as its number written as text.
            data.NastavHodnotu(KlicovaSlovaEDS.Obsah, "ProjektCerpani");
            Assert.True(data.JeToCerpani);
            data.NastavHodnotu(KlicovaSlovaEDS.Obsah, ((int)KlicovaSlovaEDS.Projekt).ToString());
            Assert.False(data.JeToCerpani);
            // A new form also has a null eProjektUcastnikID.
            Assert.True(data.eProjektUcastnikID.IsNull);
        }
    }
}
