using System.Windows.Forms;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Pole s tlačítkem pro výčet dat ve filtru (TextBoxDatumWhere): hodnoty oddělené středníkem vybírá
    /// tlačítko (ButtonClick); EnableEdit false zakáže psaní do pole.
    /// </summary>
    public class AvTextBoxButtonFiltrDatum : AvTextBox3Point
    {
        private AvTextBox pole
        {
            get
            {
                foreach (Control c in Controls)
                    if (c is AvTextBox) return (AvTextBox)c;
                return null;
            }
        }

        public bool EnableEdit
        {
            get { return !pole.ReadOnly; }
            set { pole.ReadOnly = !value; }
        }

        public bool Povinne
        {
            get { return pole.Povinne; }
            set { pole.Povinne = value; }
        }

        /// <summary>
        /// Odebere a uvolní vložené pole a tlačítko.
        /// </summary>
        public void OdstranSiObjekty()
        {
            while (Controls.Count > 0)
            {
                Control c = Controls[0];
                Controls.Remove(c);
                c.Dispose();
            }
        }
    }
}
