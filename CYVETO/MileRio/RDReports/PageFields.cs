/*
 * Base settings for a report field, edited in a property grid. It covers the font, background and
 * text colours, and row height, each grouped under a Czech category. Font uses
 * FilteredFontConverter, so the grid shows a reduced, relabeled set of font sub-properties.
 * GroupField and TableField derive from this class.
 */
using static CYVETO.Sestavy.GeneralReportRdlc;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;

namespace CYVETO.MileRio.RDReports
{
    [DefaultProperty("Font")]
    public class PageFields
    {
        /// <summary>
        /// This has no initializer, so Font returns null until it is assigned.
        /// </summary>
        private Font _font;

        [Description("Font ....")]
        [Category("Font")]
        [TypeConverterAttribute(typeof(FilteredFontConverter))]
        public Font Font
        {
            get
            {
                return _font;
            }
            set
            {
                _font = (Font)value;
            }
        }

        /// <summary>
        /// New instances default to a white background and black text.
        /// </summary>
        private Color _backColor = Color.White;
        [Category("Barva")]
        [Description("Barva pozadí")]
        public Color BackColor
        {
            get
            {
                return _backColor;
            }
            set
            {
                _backColor = value;
            }
        }

        private Color _foreColor = Color.Black;
        [Category("Barva")]
        [Description("Barva textu")]
        public Color ForeColor
        {
            get
            {
                return _foreColor;
            }
            set
            {
                _foreColor = value;
            }
        }

        /// <summary>
        /// The row height behind Vyska defaults to 20 and is stored without a range check.
        /// </summary>
        private int _heigth = 20;
        [Category("Velikost")]
        [Description("Výška řádku")]
        public int Vyska
        {
            get
            {
                return _heigth;
            }
            set
            {
                _heigth = value;
            }
        }
    }
}
