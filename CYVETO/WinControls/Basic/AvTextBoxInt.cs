/*
 * An integer field on the numeric mask "%#9,0": at most 9 whole digits and no decimal places.
 * Hodnota reads the text through PrevedNaCislo and gives Null when it does not convert. Naformatuj
 * rewrites convertible text using OddelovacTisicu as the group separator.
 */
using CYVETO.MileRio;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Pole pro celé číslo; Hodnota je prázdná (Null), je-li pole prázdné.
    /// </summary>
    public class AvTextBoxInt : AvTextBoxMask
    {
        private string oddelovacTisicu = "";

        public AvTextBoxInt()
        {
            Mask = "%#9,0";
            TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        }

        public string OddelovacTisicu
        {
            get { return oddelovacTisicu; }
            set { oddelovacTisicu = value ?? ""; }
        }

        public DBInt Hodnota
        {
            get
            {
                decimal d;
                if (!PrevedNaCislo(Text, out d))
                    return DBInt.Null;
                return (int)d;
            }
            set { Text = value.IsNull ? "" : Naformatuj(((int)value).ToString()); }
        }

        protected override string Naformatuj(string text)
        {
            decimal d;
            if (!PrevedNaCislo(text, out d))
                return text;
            System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
            nfi.NumberGroupSeparator = oddelovacTisicu;
            // With a separator of " ", 1234567 becomes "1 234 567" through N0. With no separator,
            // F0 gives "1234567".
            return d.ToString(oddelovacTisicu.Length > 0 ? "N0" : "F0", nfi);
        }
    }
}
