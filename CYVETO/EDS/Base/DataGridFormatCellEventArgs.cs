using System;
using System.Drawing;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Formátování buňky DataGridu při vykreslení (FormatCellEventHandler): řádek buňky a štětec
    /// pozadí, který obsluha může nastavit (null = výchozí pozadí).
    /// </summary>
    public class DataGridFormatCellEventArgs : EventArgs
    {
        private readonly int row;

        public DataGridFormatCellEventArgs(int row)
        {
            this.row = row;
        }

        public int Row
        {
            get { return row; }
        }

        public Brush BackBrush { get; set; }
    }
}
