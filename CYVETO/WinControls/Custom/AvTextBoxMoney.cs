/*
 * Amount entry field built on the masked textbox. JePlatnyText adds a sign check on top of the
 * base mask check, and IsValid adds a zero check for required fields. Text and Hodnota convert
 * through PrevedNaCislo for parsing and Naformatuj for display. A value written through Hodnota
 * therefore shows with the decimal places taken from MistaCisla and the chosen thousands
 * separator.
 */
using System.Drawing;
using System.Globalization;
using CYVETO.MileRio;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Pole pro částku: přijme jen číslo s nejvýš dvěma desetinnými místy (maska "%#C,D" je může změnit)
    /// a se znaménkem, které povolí KladnaZapornaOboji i RozsahHodnot; ukazuje je s oddělovačem tisíců.
    /// Hodnota je prázdná (Null), je-li pole prázdné.
    /// </summary>
    public class AvTextBoxMoney : AvTextBoxMask
    {
        /// <summary>
        /// Zero is allowed under every option: Kladne rejects only negatives, and Zaporne only
        /// positives.
        /// </summary>
        public enum KladneZaporneOboji
        {
            Kladne,
            Zaporne,
            Oboji
        }

        private KladneZaporneOboji rozsahHodnot = KladneZaporneOboji.Kladne;
        /// <summary>
        /// Empty means no grouping, and Naformatuj then uses the "F" format.
        /// </summary>
        private string oddelovacTisicu = "";
        private bool zvyraznit;
        private bool isZeroValid = true;
        private bool povolPridavatVNovymTextBoxu = true;

        public AvTextBoxMoney()
        {
            Mask = "%#15,2";
            TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        }

        public KladneZaporneOboji RozsahHodnot
        {
            get { return rozsahHodnot; }
            set { rozsahHodnot = value; }
        }

        public string OddelovacTisicu
        {
            get { return oddelovacTisicu; }
            set { oddelovacTisicu = value ?? ""; }
        }

        /// <summary>
        /// Zvýrazněná částka (součet) se píše tučně.
        /// </summary>
        public bool Zvyraznit
        {
            get { return zvyraznit; }
            set
            {
                zvyraznit = value;
                // The style is replaced whole, so any other style of the current font, such as
                // italic, is dropped.
                Font = new Font(Font, zvyraznit ? FontStyle.Bold : FontStyle.Regular);
            }
        }

        /// <summary>
        /// Zda povinné pole s nulou je vyplněné.
        /// </summary>
        public bool IsZeroValid
        {
            get { return isZeroValid; }
            set { isZeroValid = value; }
        }

        public bool PovolPridavatVNovymTextBoxu
        {
            get { return povolPridavatVNovymTextBoxu; }
            set { povolPridavatVNovymTextBoxu = value; }
        }

        public DBDecimal Hodnota
        {
            get
            {
                decimal d;
                // Unparsable text gives a null DBDecimal rather than zero.
                if (!PrevedNaCislo(Text, out d))
                    return new DBDecimal();
                return d;
            }
            // Null clears the field; otherwise the value goes to Naformatuj as an
            // invariant-culture string.
            set { Text = value.IsNull ? "" : Naformatuj(value.ToDecimal().ToString(CultureInfo.InvariantCulture)); }
        }

        public override bool JePlatnyText(string text)
        {
            if (!base.JePlatnyText(text))
                return false;
            decimal d;
            // Empty or unparsable text passes here, so only the base check judges it.
            if (text.Length == 0 || !PrevedNaCislo(text, out d))
                return true;
            // For example, -5 under Kladne or 5 under Zaporne is rejected, while 0 passes under
            // every option.
            return !((d < 0 && rozsahHodnot == KladneZaporneOboji.Kladne) || (d > 0 && rozsahHodnot == KladneZaporneOboji.Zaporne));
        }

        public override bool IsValid()
        {
            if (!base.IsValid())
                return false;
            // Only a required field with IsZeroValid false rejects zero; for example, Povinne
            // true, IsZeroValid false and text "0,00" is invalid.
            return !Povinne || isZeroValid || Hodnota.IsNull || Hodnota.ToDecimal() != 0;
        }

        protected override string Naformatuj(string text)
        {
            decimal d;
            // Unparsable text is left exactly as typed.
            if (!PrevedNaCislo(text, out d))
                return text;
            int cela, desetinna;
            MistaCisla(out cela, out desetinna);
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.NumberGroupSeparator = oddelovacTisicu;
            nfi.NumberDecimalSeparator = ",";
            nfi.NegativeSign = "-";
            // A comma is always the decimal separator. For example, 1234.5 with two decimal places
            // gives "1 234,50" with a space separator ("N2"), and "1234,50" with no separator
            // ("F2").
            return d.ToString((oddelovacTisicu.Length > 0 ? "N" : "F") + desetinna, nfi);
        }
    }
}
