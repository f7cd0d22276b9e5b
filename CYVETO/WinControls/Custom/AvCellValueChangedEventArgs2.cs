/*
 * Carries a list-cell change to event handlers: the column name, the table row behind the list row
 * and the new value. All three are set once in the constructor and exposed through read-only
 * properties.
 */
using System;
using System.Data;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Změna hodnoty buňky seznamu: sloupec (FieldName), řádek tabulky (RowInTable) a nová hodnota.
    /// </summary>
    public class AvCellValueChangedEventArgs2 : EventArgs
    {
        private readonly string fieldName;
        private readonly DataRow rowInTable;
        private readonly object value;

        public AvCellValueChangedEventArgs2(string fieldName, DataRow rowInTable, object value)
        {
            this.fieldName = fieldName;
            this.rowInTable = rowInTable;
            this.value = value;
        }

        public string FieldName { get { return fieldName; } }
        public DataRow RowInTable { get { return rowInTable; } }
        public object Value { get { return value; } }
    }
}
