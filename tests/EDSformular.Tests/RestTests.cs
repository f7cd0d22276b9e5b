using System;
using Xunit;

namespace EDSformular.Tests
{
    public class RestTests
    {
        // Bez aplikacniho serveru se servisni uzivatel WF4 neprihlasi: Utils to hlasi vyjimkou, ne prazdnym sezenim.
        [Fact]
        public void WF4ServiceLoginWithoutServerThrows()
        {
            Exception e = Assert.Throws<Exception>(() => CYVETO.WF4.Utils.GetSessionIdForWF());
            Assert.Contains("WF4AutoLogin", e.Message);
        }

        // AvTextBox3Point predava CYVETOTextChanged AvTextBoxu; text nastaveny programem (bez fokusu) to rika v argumentech.
        [Fact]
        public void TextSetByProgramIsReportedAsSuch()
        {
            var box = new CYVETO.WinControls.Custom.AvTextBox3Point();
            bool? programove = null;
            box.CYVETOTextChanged += (s, a) => programove = a.VyvolanoProgramove;
            box.Text = "x";
            Assert.True(programove);
        }
    }
}
