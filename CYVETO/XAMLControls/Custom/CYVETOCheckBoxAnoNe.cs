using System.Windows.Controls;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Check box for a yes/no column stored as "A"/"N" (SSWMDAHodnota); any other stored value reads
    /// as not checked, and unchecked writes "N".
    /// </summary>
    public class CYVETOCheckBoxAnoNe : CYVETOUserControl
    {
        private readonly CheckBox checkBox = new CheckBox();

        public CYVETOCheckBoxAnoNe()
        {
            Content = checkBox;
        }

        public bool Checked
        {
            get { return checkBox.IsChecked == true; }
            set { checkBox.IsChecked = value; }
        }

        public string SSWMDAHodnota
        {
            get { return checkBox.IsChecked == true ? "A" : "N"; }
            set { checkBox.IsChecked = value != null && value.Trim().ToUpperInvariant() == "A"; }
        }

        public override bool CYVETOFocus()
        {
            return checkBox.Focus();
        }
    }
}
