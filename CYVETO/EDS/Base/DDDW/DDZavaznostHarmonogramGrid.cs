using System.Windows.Forms;

namespace CYVETO.EDS.Base.DDDW
{
    /// <summary>
    /// Výběr závaznosti termínu harmonogramu. Kódy: int (interval), max, min, ne (není), ori
    /// (orientační), pre (přesně); GridHarmonogram.NaplnReportTable je převádí na popisy.
    /// </summary>
    public class DDZavaznostHarmonogramGrid : ComboBox
    {
        public DDZavaznostHarmonogramGrid()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Items.AddRange(new object[] { "int", "max", "min", "ne", "ori", "pre" });
        }
    }
}
