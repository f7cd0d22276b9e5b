using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Rozbalovací výběr kódu: Kod je kód vybrané položky (text pole). EmptyValue je prázdná položka
    /// ("nic nevybráno"), kterou lze přidat do položek; její text je po oříznutí prázdný.
    /// </summary>
    public class DropDownComboBox : AvComboBox
    {
        public static readonly string EmptyValue = " ";

        private string guidProPravo;

        public string Kod
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public string GuidProPravo
        {
            get { return guidProPravo; }
            set { guidProPravo = value; }
        }
    }
}
