using System;
using System.Globalization;
using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Textové pole s maskou. Maska po znacích: '#' číslice, '$' písmeno nebo číslice, jiný znak se píše tak,
    /// jak stojí ("####" = rok). Maska "%#C,D" je číslo s nejvýš C místy před a D místy za desetinnou čárkou
    /// (znaménko povoluje KladnaZapornaOboji). Znak, který masce neodpovídá, pole nepřijme; text, který masce
    /// neodpovídá, pole při opuštění odmítne a vrátí poslední platný.
    /// </summary>
    public class AvTextBoxMask : AvTextBox
    {
        public enum KladnaZapornaObojiEnum
        {
            Kladna,
            Zaporna,
            Oboji
        }

        private string mask = "";
        private KladnaZapornaObojiEnum kladnaZapornaOboji = KladnaZapornaObojiEnum.Kladna;
        private string posledniPlatnyText = "";

        public string Mask
        {
            get { return mask; }
            set
            {
                mask = value ?? "";
                if (!JeCiselnaMaska && mask.Length > 0)
                    MaxLength = mask.Length;
            }
        }

        public KladnaZapornaObojiEnum KladnaZapornaOboji
        {
            get { return kladnaZapornaOboji; }
            set { kladnaZapornaOboji = value; }
        }

        protected bool JeCiselnaMaska
        {
            get { return mask.StartsWith("%#"); }
        }

        /// <summary>
        /// Počet míst před a za desetinnou čárkou z masky "%#C,D".
        /// </summary>
        protected void MistaCisla(out int cela, out int desetinna)
        {
            cela = 18;
            desetinna = 0;
            string[] casti = mask.Substring(2).Split(',');
            int c;
            if (int.TryParse(casti[0].Trim(), out c))
                cela = c;
            if (casti.Length > 1)
            {
                string d = "";
                foreach (char z in casti[1])
                {
                    if (!char.IsDigit(z))
                        break;
                    d += z;
                }
                if (d.Length > 0)
                    desetinna = int.Parse(d);
            }
        }

        protected virtual bool PovolenZnak(char znak, int pozice)
        {
            if (mask.Length == 0)
                return true;
            if (JeCiselnaMaska)
                return char.IsDigit(znak) || znak == ',' || znak == '.' || znak == ' '
                    || (znak == '-' && kladnaZapornaOboji != KladnaZapornaObojiEnum.Kladna);
            if (pozice >= mask.Length)
                return false;
            char m = mask[pozice];
            if (m == '#')
                return char.IsDigit(znak);
            if (m == '$')
                return char.IsLetterOrDigit(znak);
            return znak == m;
        }

        /// <summary>
        /// Zda text odpovídá masce (prázdný text odpovídá vždy; povinnost hlídá IsValid).
        /// </summary>
        public virtual bool JePlatnyText(string text)
        {
            if (text.Length == 0 || mask.Length == 0)
                return true;
            if (JeCiselnaMaska)
            {
                decimal d;
                return PrevedNaCislo(text, out d);
            }
            for (int i = 0; i < text.Length; i++)
                if (!PovolenZnak(text[i], i))
                    return false;
            return true;
        }

        /// <summary>
        /// Převede text na číslo; mezery a oddělovač tisíců vynechá, desetinná čárka i tečka platí.
        /// Nepřevede číslo se znaménkem, které KladnaZapornaOboji nepovoluje, ani číslo s více místy, než dá maska.
        /// </summary>
        protected bool PrevedNaCislo(string text, out decimal hodnota)
        {
            hodnota = 0;
            string s = text.Replace(" ", "").Replace("\u00a0", "").Replace(',', '.');
            if (s.Length == 0)
                return false;
            if (!decimal.TryParse(s, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out hodnota))
                return false;
            if ((hodnota < 0 && kladnaZapornaOboji == KladnaZapornaObojiEnum.Kladna)
                || (hodnota > 0 && kladnaZapornaOboji == KladnaZapornaObojiEnum.Zaporna))
                return false;
            if (JeCiselnaMaska)
            {
                int cela, desetinna;
                MistaCisla(out cela, out desetinna);
                string[] casti = s.TrimStart('-', '+').Split('.');
                if (casti[0].TrimStart('0').Length > cela || (casti.Length > 1 && casti[1].TrimEnd('0').Length > desetinna))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Text, jak jej pole ukáže po přijetí (potomci formátují čísla).
        /// </summary>
        protected virtual string Naformatuj(string text)
        {
            return text;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !PovolenZnak(e.KeyChar, SelectionStart))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (JePlatnyText(Text))
            {
                Text = Naformatuj(Text);
                posledniPlatnyText = Text;
            }
            else
                Text = posledniPlatnyText;
            base.OnValidating(e);
        }

        /// <summary>
        /// Text nastavený programem je platný výchozí stav pro případ odmítnutí.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                if (!Focused && JePlatnyText(base.Text))
                    posledniPlatnyText = base.Text;
            }
        }
    }
}
