/*
 * Adds alternate background and text colours to the border settings of GroupField and the font,
 * colour and height settings of PageFields. Both new properties sit under the "Barva" category
 * next to the inherited BackColor and ForeColor.
 */
using static CYVETO.Sestavy.GeneralReportRdlc;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;

namespace CYVETO.MileRio.RDReports
{
    [DefaultProperty("Font")]
    public class TableField : GroupField
    {
        /// <summary>
        /// Both alternate colours start as Color.Empty until assigned, unlike the inherited white
        /// and black defaults.
        /// </summary>
        private Color _backalternateColor;

        [Description("Barva pozadi alternativní")]
        [Category("Barva")]
        public Color BackAlternateColor
        {
            get
            {
                return _backalternateColor;
            }
            set
            {
                _backalternateColor = value;
            }
        }

        private Color _textalternateColor;
        [Category("Barva")]
        [Description("Barva textu alternativní")]
        public Color TextAlternateColor
        {
            get
            {
                return _textalternateColor;
            }
            set
            {
                _textalternateColor = value;
            }
        }
    }
}
