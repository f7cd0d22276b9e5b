/*
 * Tests the money, mask and date text boxes and the AvCiselnik code list as a user fills them in.
 * The small subclasses Castka, Maska and Datum call the controls' protected OnValidating and
 * OnKeyPress, so a test can play the user leaving a field or typing a key. The code-list tests
 * build a DataTable, bind its DefaultView and select rows by their code.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using Xunit;

namespace EDSformular.Tests
{
    // Pole formuláře a číselník: přijdou do překladu s rozhraními ICheckable/ICiselnik (viz EDSformular.Tests.csproj).
    public partial class WinControlsTests
    {
        // Pole, jak je uživatel opouští (Validating) a jak do nich píše (KeyPress).
        private class Castka : AvTextBoxMoney
        {
            /// <summary>
            /// Raising Validating stands for leaving the field; the tests expect the text to be
            /// parsed into Hodnota and reformatted only at this point.
            /// </summary>
            public void Opust() { OnValidating(new CancelEventArgs()); }
            /// <summary>
            /// A control refuses a key by setting Handled, so true means the key is accepted.
            /// </summary>
            public bool Pise(char znak) { KeyPressEventArgs e = new KeyPressEventArgs(znak); OnKeyPress(e); return !e.Handled; }
        }

        private class Maska : AvTextBoxMask
        {
            public bool Pise(char znak) { KeyPressEventArgs e = new KeyPressEventArgs(znak); OnKeyPress(e); return !e.Handled; }
        }

        private class Datum : AvTextBoxDatum
        {
            public void Opust() { OnValidating(new CancelEventArgs()); }
        }

        [Fact]
        public void CastkaSeNactePoOpusteniPoleAZobraziSOddelovacem()
        {
            Castka txt = new Castka();
            // With a space as thousands separator, "1234,5" is read as 1234.5 and shown again with
            // two decimals as "1 234,50".
            txt.OddelovacTisicu = " ";
            txt.Text = "1234,5";
            txt.Opust();
            Assert.Equal(1234.5m, txt.Hodnota.ToDecimal());
            Assert.Equal("1 234,50", txt.Text);
        }

        [Fact]
        public void CastkaOdmitnePismenoZapornouHodnotuITriDesetinnaMista()
        {
            Castka txt = new Castka();
            // The value is set to 10 first, so each rejected text can be seen leaving it
            // unchanged: a letter, a negative number under the default range, and three decimal
            // places.
            txt.Hodnota = 10m;
            Assert.False(txt.Pise('x'));
            Assert.False(txt.Pise('-'));
            Assert.True(txt.Pise('5'));
            foreach (string spatne in new[] { "abc", "-5", "1,234" })
            {
                txt.Text = spatne;
                txt.Opust();
                Assert.Equal(10m, txt.Hodnota.ToDecimal());
            }
        }

        [Fact]
        public void CastkaSRozsahemObojiPrijmeZapornou()
        {
            Castka txt = new Castka();
            // With both range settings set to Oboji, the minus key is accepted and "-5" is read as
            // a negative value.
            txt.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            txt.RozsahHodnot = AvTextBoxMoney.KladneZaporneOboji.Oboji;
            Assert.True(txt.Pise('-'));
            txt.Text = "-5";
            txt.Opust();
            Assert.Equal(-5m, txt.Hodnota.ToDecimal());
        }

        [Fact]
        public void RokSMaskouPrijmeJenCtyriCislice()
        {
            Maska txt = new Maska();
            // The mask "####" also sets MaxLength to 4 and accepts only digits, both when typing
            // and in JePlatnyText.
            txt.Mask = "####";
            Assert.True(txt.Pise('2'));
            Assert.False(txt.Pise('a'));
            Assert.Equal(4, txt.MaxLength);
            Assert.True(txt.JePlatnyText("2024"));
            Assert.False(txt.JePlatnyText("20a4"));
        }

        [Fact]
        public void DatumSePrijmeANeplatneOdmitne()
        {
            Datum txt = new Datum();
            // zmen counts DateChanged; 31.2.2024 is not a date, so the text falls back to the last
            // valid date and the event fires only once.
            int zmen = 0;
            txt.DateChanged += delegate { zmen++; };
            txt.Text = "5.3.2024";
            txt.Opust();
            Assert.Equal(new System.DateTime(2024, 3, 5), txt.Datum.ToDateTime());
            txt.Text = "31.2.2024";
            txt.Opust();
            Assert.Equal("5.3.2024", txt.Text);
            Assert.Equal(1, zmen);
        }

        [Fact]
        public void PovinneDatumBezHodnotyNeniPlatne()
        {
            Datum txt = new Datum();
            // A required date with empty text is invalid, and any valid date text makes it valid.
            txt.Povinne = true;
            Assert.False(txt.IsValid());
            txt.Text = "1.1.2020";
            Assert.True(txt.IsValid());
        }

        [Fact]
        public void CiselnikVyberePodleKoduANeznamyKodOdmitne()
        {
            DataTable t = new DataTable();
            t.Columns.Add("id");
            t.Columns.Add("kod");
            t.Columns.Add("nazev");
            t.Rows.Add("1", "CZ", "Česká republika");
            t.Rows.Add("2", "SK", "Slovensko");
            AvCiselnik c = new AvCiselnik();
            c.KeyField = "id";
            c.DisplayField = "kod";
            c.DetailField = "nazev";
            c.CurrentDataView = t.DefaultView;
            string zmena = null;
            c.AfterKeyChangeEvent += delegate (object s, string k) { zmena = k; };

            // The code lookup ignores case ("sk" finds SK), sets Key to the row's id and passes
            // that key to AfterKeyChangeEvent; an unknown code returns false and keeps the
            // previous key.
            Assert.True(c.VyberPodleKodu("sk"));
            Assert.Equal("2", c.Key);
            Assert.Equal("2", zmena);
            Assert.Equal("Slovensko", c.CurrentDataRow["nazev"]);
            Assert.False(c.VyberPodleKodu("XX"));
            Assert.Equal("2", c.Key);
        }

        [Fact]
        public void CiselnikNabidneJenRadkyPodleWhere()
        {
            DataTable t = new DataTable();
            t.Columns.Add("id");
            t.Columns.Add("kod");
            t.Rows.Add("1", "CZ");
            t.Rows.Add("2", "SK");
            AvCiselnik c = new AvCiselnik();
            c.KeyField = "id";
            c.DisplayField = "kod";
            c.CurrentDataView = t.DefaultView;
            // The Where filter removes SK both from the offered rows and from selection by its
            // code.
            c.Where = "kod <> 'SK'";
            Assert.Single(c.VratNabidku());
            Assert.False(c.VyberPodleKodu("SK"));
        }
    }
}
