using System;

namespace CYVETO.MileRio.Excel
{
    /// <summary>
    /// One cell of a sheet: its value or formula, font and background colour.
    /// </summary>
    [Serializable]
    public class CYVETOCell
    {
        public CYVETOCell()
        {
        }

        public CYVETOCell(string value)
        {
            Value = value;
        }

        /// <summary>
        /// Hodnota buňky: text, číslo, datum nebo DB typ (do Excelu se zapíše jako text).
        /// </summary>
        public object Value { get; set; }

        public string Formula { get; set; }

        public bool HasFormula
        {
            get { return !string.IsNullOrEmpty(Formula); }
        }

        private CYVETOFormat format = new CYVETOFormat();
        public CYVETOFormat Format
        {
            get { return format; }
        }

        private CYVETOFont font = new CYVETOFont();
        public CYVETOFont Font
        {
            get { return font; }
        }

        private CYVETOColor.ColorPallete backgroundColor = CYVETOColor.ColorPallete.Default;
        public CYVETOColor.ColorPallete BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; }
        }
    }
}
