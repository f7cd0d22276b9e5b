using System.Text;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Text field with a mask: in Mask '0' stands for a digit, 'a' for a letter or digit, any other
    /// character is a fixed part of the text (e.g. "000 00" for a post code). TextBezMasky is the text
    /// without the fixed parts.
    /// </summary>
    public class CYVETOTextBoxMask : CYVETOTextBox
    {
        public string Mask { get; set; }

        public string TextBezMasky
        {
            get { return OdeberMasku(Text, Mask); }
            set { Text = PouzijMasku(value, Mask); }
        }

        public static string OdeberMasku(string text, string maska)
        {
            if (string.IsNullOrEmpty(maska) || text == null)
                return text;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                bool pevny = i < maska.Length && maska[i] != '0' && maska[i] != 'a';
                if (!pevny || text[i] != maska[i])
                    sb.Append(text[i]);
            }
            return sb.ToString();
        }

        public static string PouzijMasku(string hodnota, string maska)
        {
            if (string.IsNullOrEmpty(maska) || string.IsNullOrEmpty(hodnota))
                return hodnota;
            StringBuilder sb = new StringBuilder();
            int j = 0;
            for (int i = 0; i < maska.Length && j < hodnota.Length; i++)
            {
                if (maska[i] == '0' || maska[i] == 'a')
                    sb.Append(hodnota[j++]);
                else
                    sb.Append(maska[i]);
            }
            if (j < hodnota.Length)
                sb.Append(hodnota.Substring(j));
            return sb.ToString();
        }
    }
}
