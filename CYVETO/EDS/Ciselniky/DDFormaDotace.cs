using System.Windows.Forms;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Výběr formy poskytnutí dotace; Kod je kód vybrané formy.
    /// </summary>
    public class DDFormaDotace : CYVETO.WinControls.Custom.DropDownComboBox
    {
        public new string Kod
        {
            get { return this.Text; }
            set { this.Text = value; }
        }
    }
}
