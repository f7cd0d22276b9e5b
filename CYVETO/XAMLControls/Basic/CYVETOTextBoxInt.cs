using CYVETO.MileRio;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Whole-number field; Hodnota is Null while the text is empty or not a number (spaces between
    /// thousands are allowed).
    /// </summary>
    public class CYVETOTextBoxInt : CYVETOTextBox
    {
        public DBInt Hodnota
        {
            get
            {
                int i;
                return int.TryParse(Text.Replace(" ", "").Replace("\u00a0", ""), out i) ? (DBInt)i : DBInt.Null;
            }
            set { Text = value.IsNull ? "" : value.ToString(); }
        }
    }
}
