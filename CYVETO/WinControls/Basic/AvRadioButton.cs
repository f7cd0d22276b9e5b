/*
 * A RadioButton that exposes Checked again as CYVETOChecked and carries a string UID, empty by
 * default, for IUID.
 */
using System.Windows.Forms;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Basic
{
    public class AvRadioButton : RadioButton, IUID
    {
        private string uid = "";

        public bool CYVETOChecked
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }
    }
}
