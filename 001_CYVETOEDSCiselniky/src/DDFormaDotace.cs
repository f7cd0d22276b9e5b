using System.Windows.Forms;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Výběr formy poskytnutí dotace; Kod je kód vybrané formy.
    /// </summary>
    public class DDFormaDotace : ComboBox
    {
        public string Kod
        {
            get { return this.Text; }
            set { this.Text = value; }
        }
    }
}
