using System;
using System.Drawing;
using System.Windows.Forms;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Textový sloupec DataGridu, jehož buňky si před vykreslením nechají nastavit formát
    /// (SetCellFormat, např. barvu řádku); sloupec pozná číslo a typ sloupce zdrojové tabulky.
    /// </summary>
    public class CellFormat : DataGridTextBoxColumn
    {
        private readonly int sloupec = -1;
        private readonly Type typ;

        public event FormatCellEventHandler SetCellFormat;

        public CellFormat()
        {
        }

        public CellFormat(int sloupec, Type typ)
        {
            this.sloupec = sloupec;
            this.typ = typ;
        }

        public int Sloupec { get { return sloupec; } }
        public Type Typ { get { return typ; } }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            if (SetCellFormat != null)
            {
                DataGridFormatCellEventArgs e = new DataGridFormatCellEventArgs(rowNum);
                SetCellFormat(this, e);
                if (e.BackBrush != null)
                    backBrush = e.BackBrush;
            }
            base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
        }
    }
}
