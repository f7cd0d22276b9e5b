/*
 * Property-grid settings for a grouped report row. It extends PageFields (font, colours, row
 * height) with a border line style, colour and width, and a visibility flag for each of the four
 * sides. The attributes place these under the "Ohraničení" category with Czech descriptions.
 * Values are stored as set, with no validation. TableField builds on this class.
 */
using static CYVETO.Sestavy.GeneralReportRdlc;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;

namespace CYVETO.MileRio.RDReports
{
    /// <summary>
    /// Font is the property inherited from PageFields.
    /// </summary>
    [DefaultProperty("Font")]
    public class GroupField : PageFields
    {

        /// <summary>
        /// The border colour starts as Color.Empty and the width as 0, unlike the white and black
        /// defaults in PageFields.
        /// </summary>
        private Color _borderColor;
        private int _borderwidth;
        /// <summary>
        /// The type is fully qualified because inside this class the bare name BorderStyle would
        /// refer to the property of the same name.
        /// </summary>
        private CYVETO.Sestavy.GeneralReportRdlc.BorderStyle _borderStyle;
        /// <summary>
        /// All four sides start out visible, so hiding a side means clearing its flag.
        /// </summary>
        private bool _leftVisible = true;
        private bool _rightVisible = true;
        private bool _bottomVisible = true;
        private bool _topVisible = true;

        [Description("Styl čáry 1")]
        [Category("Ohraničení")]
        public CYVETO.Sestavy.GeneralReportRdlc.BorderStyle BorderStyle
        {
            get
            {
                return _borderStyle;
            }

            set
            {
                _borderStyle = (CYVETO.Sestavy.GeneralReportRdlc.BorderStyle)value;
            }
        }

        [Category("Ohraničení")]
        [Description("Barva čáry")]
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }

            set
            {
                _borderColor = value;
            }
        }


        /// <summary>
        /// This is a plain int with no range check, so 0 (the default) and negative values are
        /// stored as given.
        /// </summary>
        [Description("Tloušťka čáry")]
        [Category("Ohraničení")]
        public int BorderWidth
        {
            get
            {
                return _borderwidth;
            }

            set
            {
                _borderwidth = value;
            }
        }

        [Description("Zda bude viditelná levá čára")]
        [Category("Ohraničení")]
        public bool LeftVisible
        {
            get
            {
                return _leftVisible;
            }

            set
            {
                _leftVisible = value;
            }
        }
        [Category("Ohraničení")]
        [Description("Zda bude viditelná pravá čára")]
        public bool RigthVisible
        {
            get
            {
                return _rightVisible;
            }

            set
            {
                _rightVisible = value;
            }
        }
        [Description("Zda bude viditelná horní čára")]
        [Category("Ohraničení")]
        public bool TopVisible
        {
            get
            {
                return _topVisible;
            }

            set
            {
                _topVisible = value;
            }
        }
        [Description("Zda bude viditelná dolní čára")]
        [Category("Ohraničení")]
        public bool BottomVisible
        {
            get
            {
                return _bottomVisible;
            }

            set
            {
                _bottomVisible = value;
            }
        }
    }
}
