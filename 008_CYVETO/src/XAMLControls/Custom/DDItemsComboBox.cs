using CYVETO.WinControls.Custom;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Drop-down list of the codes of a DropDownSeznam (DDItems); Kod is the code of the chosen item,
    /// items being (code, text) pairs.
    /// </summary>
    public class DDItemsComboBox : CYVETOComboBox
    {
        private DropDownSeznam ddItems;

        public DDItemsComboBox()
        {
            comboBox.SelectedValuePath = "Key";
            comboBox.DisplayMemberPath = "Value";
        }

        public DropDownSeznam DDItems
        {
            get { return ddItems; }
            set
            {
                ddItems = value;
                comboBox.ItemsSource = value == null ? null : value.Polozky;
            }
        }

        public string Kod
        {
            get { return comboBox.SelectedValue as string; }
            set { comboBox.SelectedValue = value; }
        }
    }
}
