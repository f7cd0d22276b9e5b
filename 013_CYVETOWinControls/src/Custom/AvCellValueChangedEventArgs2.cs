using System;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Změna hodnoty buňky seznamu: sloupec (FieldName), řádek a nová hodnota.
    /// </summary>
    public class AvCellValueChangedEventArgs2 : EventArgs
    {
        private readonly string fieldName;
        private readonly int rowHandle;
        private readonly object value;

        public AvCellValueChangedEventArgs2(string fieldName, int rowHandle, object value)
        {
            this.fieldName = fieldName;
            this.rowHandle = rowHandle;
            this.value = value;
        }

        public string FieldName { get { return fieldName; } }
        public int RowHandle { get { return rowHandle; } }
        public object Value { get { return value; } }

        /// <summary>
        /// Řádek tabulky dat, ve kterém se hodnota změnila.
        /// </summary>
        public System.Data.DataRow RowInTable { get; set; }
    }
}
