/*
 * Evaluates one read-only rule against a DataRow. JeReadOnly reads the row's ColumnName value,
 * compares it with the bounds through Porovnej, and returns whether ReadOnlyColumn should be
 * locked in that row. The rule cannot change after construction. ReadOnlyColumn is only stored
 * here; callers apply the result to it.
 */
using System;
using System.Data;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Podmínka, kdy je buňka editovatelného seznamu jen ke čtení: sloupec ReadOnlyColumn je needitovatelný
    /// v řádcích, jejichž sloupec ColumnName splní Podminka s Hodnota1 (a Hodnota2 u rozsahu).
    /// RowColumnReadOnlyTrueFalse: needitovatelný, když má ColumnName hodnotu Hodnota1 (např. "N").
    /// </summary>
    public class ReadOnlyConditions
    {
        private readonly ColumnsConditionsEnum podminka;
        private readonly object hodnota1;
        private readonly object hodnota2;
        private readonly string columnName;
        private readonly string readOnlyColumn;

        public ReadOnlyConditions(ColumnsConditionsEnum podminka, object hodnota1, object hodnota2, string columnName, string readOnlyColumn)
        {
            this.podminka = podminka;
            this.hodnota1 = hodnota1;
            this.hodnota2 = hodnota2;
            this.columnName = columnName;
            this.readOnlyColumn = readOnlyColumn;
        }

        public ColumnsConditionsEnum Podminka { get { return podminka; } }
        public object Hodnota1 { get { return hodnota1; } }
        public object Hodnota2 { get { return hodnota2; } }
        public string ColumnName { get { return columnName; } }
        public string ReadOnlyColumn { get { return readOnlyColumn; } }

        /// <summary>
        /// Zda je sloupec ReadOnlyColumn v řádku jen ke čtení.
        /// </summary>
        public bool JeReadOnly(DataRow radek)
        {
            // A null row, or a table without ColumnName, yields false. A rule for an absent column
            // therefore leaves the cell editable instead of throwing.
            if (radek == null || !radek.Table.Columns.Contains(columnName))
                return false;
            object h = radek[columnName];
            // DBNull also means editable, even under NotEqual.
            if (h == DBNull.Value)
                return false;
            int c1 = Porovnej(h, hodnota1);
            switch (podminka)
            {
                case ColumnsConditionsEnum.Equal:
                case ColumnsConditionsEnum.EQUAL:
                // RowColumnReadOnlyTrueFalse is a plain equality test. With Hodnota1 "N", a row
                // holding "n" or " N" is locked, because Porovnej trims the row value and ignores
                // case.
                case ColumnsConditionsEnum.RowColumnReadOnlyTrueFalse: return c1 == 0;
                case ColumnsConditionsEnum.NotEqual: return c1 != 0;
                case ColumnsConditionsEnum.Greater: return c1 > 0;
                case ColumnsConditionsEnum.GreaterOrEqual: return c1 >= 0;
                case ColumnsConditionsEnum.Less: return c1 < 0;
                case ColumnsConditionsEnum.LessOrEqual: return c1 <= 0;
                // Hodnota2 is compared only in the two range cases, so it may stay null for every
                // other condition.
                case ColumnsConditionsEnum.Between: return c1 >= 0 && Porovnej(h, hodnota2) <= 0;
                case ColumnsConditionsEnum.NotBetween: return c1 < 0 || Porovnej(h, hodnota2) > 0;
            }
            return false;
        }

        private static int Porovnej(object a, object b)
        {
            decimal da, db;
            // Numbers compare as decimals, parsed with the current culture: a row value "7.50"
            // equals a bound of 7.5. Otherwise the comparison is ordinal and case-insensitive, and
            // only the row value is trimmed, not the bound.
            if (decimal.TryParse(Convert.ToString(a), out da) && decimal.TryParse(Convert.ToString(b), out db))
                return da.CompareTo(db);
            return string.Compare(Convert.ToString(a).Trim(), Convert.ToString(b), StringComparison.OrdinalIgnoreCase);
        }
    }
}
