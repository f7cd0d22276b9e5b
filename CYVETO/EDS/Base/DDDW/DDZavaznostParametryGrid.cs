using System.Windows.Forms;

namespace CYVETO.EDS.Base.DDDW
{
    /// <summary>
    /// Výběr závaznosti parametru projektu v mřížce parametrů (PanelParametryWPF), kódy jako u závaznosti termínů
    /// harmonogramu (DDZavaznostHarmonogramGrid); u kódu int mřížka nedovolí upravit minHodnota a maxHodnota.
    /// </summary>
    public class DDZavaznostParametryGrid : ComboBox
    {
        public DDZavaznostParametryGrid()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Items.AddRange(new object[] { "int", "max", "min", "ne", "ori", "pre" });
        }
    }
}
