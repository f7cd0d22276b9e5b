using System;

namespace CYVETO.MileRio.Excel
{
    /// <summary>
    /// The font of a cell; null (and colour Default) leaves Excel's default.
    /// </summary>
    [Serializable]
    public class CYVETOFont
    {
        public string FontFamily { get; set; }

        public bool? Bold { get; set; }

        public bool? Italic { get; set; }

        public bool? Strikethrough { get; set; }

        public double? Size { get; set; }

        private CYVETOColor.ColorPallete color = CYVETOColor.ColorPallete.Default;
        public CYVETOColor.ColorPallete Color
        {
            get { return color; }
            set { color = value; }
        }
    }
}
