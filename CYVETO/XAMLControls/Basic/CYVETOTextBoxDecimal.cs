using System;
using System.Globalization;
using CYVETO.MileRio;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Decimal field. The text takes a decimal comma or point and spaces between thousands; a text that
    /// is no number, has the wrong sign or too many digits gives a Null Hodnota. Hodnota is shown rounded
    /// to PocetDesetinnychMist places.
    /// </summary>
    public class CYVETOTextBoxDecimal : CYVETOTextBox
    {
        private int pocetDesetinnychMist = 2;

        public event EventHandler CYVETOValueChanged;

        public MaskParams.KladnaZapornaObojiEnum KladnaZapornaOboji { get; set; }

        /// <summary>
        /// Digits in all, both sides of the decimal separator; 0 means no limit.
        /// </summary>
        public int PocetCiselnychMistCelkem { get; set; }

        public int PocetDesetinnychMist
        {
            get { return pocetDesetinnychMist; }
            set { pocetDesetinnychMist = value; }
        }

        protected override void OnTextChanged(bool vyvolanoProgramove)
        {
            base.OnTextChanged(vyvolanoProgramove);
            if (CYVETOValueChanged != null)
                CYVETOValueChanged(this, EventArgs.Empty);
        }

        public DBDecimal Hodnota
        {
            get
            {
                decimal d;
                return PrevedText(Text, KladnaZapornaOboji, PocetCiselnychMistCelkem, PocetDesetinnychMist, out d) ? (DBDecimal)d : new DBDecimal();
            }
            set
            {
                Text = value.IsNull ? "" : Math.Round(value.ToDecimal(), pocetDesetinnychMist, MidpointRounding.AwayFromZero).ToString("N" + pocetDesetinnychMist, CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Reads a number the user typed: "1 234,5" or "1234.5"; an empty text, another sign than allowed,
        /// more decimal places than desetinnych or more digits than celkem (when above 0) give false.
        /// </summary>
        public static bool PrevedText(string text, MaskParams.KladnaZapornaObojiEnum znamenko, int celkem, int desetinnych, out decimal hodnota)
        {
            hodnota = 0;
            if (string.IsNullOrWhiteSpace(text))
                return false;
            string t = text.Replace(" ", "").Replace("\u00a0", "").Replace(',', '.');
            if (!decimal.TryParse(t, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out hodnota))
                return false;
            if ((znamenko == MaskParams.KladnaZapornaObojiEnum.Kladna && hodnota < 0) || (znamenko == MaskParams.KladnaZapornaObojiEnum.Zaporna && hodnota > 0))
                return false;
            string cislice = t.TrimStart('-', '+');
            int tecka = cislice.IndexOf('.');
            int mistZaTeckou = tecka < 0 ? 0 : cislice.Length - tecka - 1;
            if (mistZaTeckou > desetinnych)
                return false;
            if (celkem > 0 && cislice.Replace(".", "").TrimStart('0').Length > celkem)
                return false;
            return true;
        }
    }
}
