using System.Windows.Forms;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Rozbalovací nabídka kódů; Kod je kód vybrané položky, GuidProPravo klíč práva, kterým se řídí přístup k poli.
    /// </summary>
    public class DropDownComboBox : ComboBox
    {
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
