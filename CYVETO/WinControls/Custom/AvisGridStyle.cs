/*
 * Holds one row-colouring rule and evaluates it. Splnuje tests a cell value against the condition
 * and one or two bounds, and Barva turns the stored GridColors choice into a concrete Color
 * through VratBarvu. All fields are set once in the constructor, so a rule cannot change after
 * creation. The caller reads ColumnName to know which cell value to pass to Splnuje.
 */
using System;
using System.Drawing;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Obarvení řádků seznamu: řádek, jehož sloupec ColumnName splní Podminka s Hodnota1 (a Hodnota2 u rozsahu),
    /// dostane barvu Barva.
    /// </summary>
    public class AvisGridStyle
    {
        /// <summary>
        /// VratBarvu gives each slot its colour. NonEditableCell has no case there, so it falls to
        /// SystemColors.Control.
        /// </summary>
        public enum GridColors
        {
            SectionColor,
            ColumnColor,
            GRAYBACK1,
            GRAYBACK2,
            BlueForeColor,
            IncorectRow,
            NonEditableCell
        }

        private readonly ColorConditionsEnum podminka;
        private readonly object hodnota1;
        private readonly object hodnota2;
        private readonly string columnName;
        private readonly GridColors barva;

        public AvisGridStyle(ColorConditionsEnum podminka, object hodnota1, object hodnota2, string columnName, GridColors barva)
        {
            this.podminka = podminka;
            this.hodnota1 = hodnota1;
            this.hodnota2 = hodnota2;
            this.columnName = columnName;
            this.barva = barva;
        }

        public ColorConditionsEnum Podminka { get { return podminka; } }
        public object Hodnota1 { get { return hodnota1; } }
        public object Hodnota2 { get { return hodnota2; } }
        public string ColumnName { get { return columnName; } }
        /// <summary>
        /// Computed from the stored enum on every read; the Color is not cached.
        /// </summary>
        public Color Barva { get { return VratBarvu(barva); } }

        /// <summary>
        /// Zda hodnota sloupce splní podmínku. Čísla se porovnávají jako čísla, ostatní jako text
        /// (EqualsI bez ohledu na velikost písmen, Char jako text přesně).
        /// </summary>
        public bool Splnuje(object hodnota)
        {
            // Null and DBNull never match any condition, including NotEqual and NotBetween, so
            // empty cells stay uncoloured.
            if (hodnota == null || hodnota == DBNull.Value)
                return false;
            // Both text modes are checked before Porovnej. So "10" and "10.0" differ under EqualsI
            // and Char, although the numeric path would treat them as equal.
            if (podminka == ColorConditionsEnum.EqualsI)
                return string.Equals(hodnota.ToString(), Convert.ToString(hodnota1), StringComparison.OrdinalIgnoreCase);
            if (podminka == ColorConditionsEnum.Char)
                return hodnota.ToString() == Convert.ToString(hodnota1);
            int c1 = Porovnej(hodnota, hodnota1);
            // Without a second bound, c2 stays 0. Between then checks only the lower bound: value
            // 5 with Hodnota1 3 gives c1 > 0 and c2 = 0, so it returns true. NotBetween then
            // reports only values below Hodnota1.
            int c2 = hodnota2 == null ? 0 : Porovnej(hodnota, hodnota2);
            switch (podminka)
            {
                case ColorConditionsEnum.Equal:
                case ColorConditionsEnum.EQUAL:
                case ColorConditionsEnum.Je: return c1 == 0;
                case ColorConditionsEnum.NotEqual:
                case ColorConditionsEnum.NeniOperatorObsahuje:
                case ColorConditionsEnum.conditionNEQ: return c1 != 0;
                case ColorConditionsEnum.Greater:
                case ColorConditionsEnum.Vetsi:
                case ColorConditionsEnum.conditionGT: return c1 > 0;
                case ColorConditionsEnum.GreaterOrEqual:
                case ColorConditionsEnum.VetsiRovno:
                case ColorConditionsEnum.conditionGTEQ: return c1 >= 0;
                case ColorConditionsEnum.Less:
                case ColorConditionsEnum.Mensi:
                case ColorConditionsEnum.conditionLT: return c1 < 0;
                case ColorConditionsEnum.LessOrEqual:
                case ColorConditionsEnum.MensiRovno:
                case ColorConditionsEnum.conditionLTEQ: return c1 <= 0;
                case ColorConditionsEnum.Between:
                case ColorConditionsEnum.MeziInkluziv: return c1 >= 0 && c2 <= 0;
                case ColorConditionsEnum.NotBetween: return c1 < 0 || c2 > 0;
                case ColorConditionsEnum.MeziExkluziv: return c1 <= 0 || c2 >= 0;
            }
            // Any condition not listed in the switch is treated as no match.
            return false;
        }

        private static int Porovnej(object a, object b)
        {
            decimal da, db;
            // Both sides must parse as decimal, using the current culture's number format, to be
            // compared as numbers; 9 against 10 then gives a negative result, whereas as text "9"
            // sorts after "10". If either side fails to parse, both are compared as culture-aware
            // text, and case counts.
            if (decimal.TryParse(Convert.ToString(a), out da) && decimal.TryParse(Convert.ToString(b), out db))
                return da.CompareTo(db);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }

        /// <summary>
        /// Barva pozadí (u BlueForeColor barva písma) pro danou barvu stylu.
        /// </summary>
        private static Color VratBarvu(GridColors barva)
        {
            switch (barva)
            {
                case GridColors.SectionColor: return Color.FromArgb(200, 215, 235);
                case GridColors.ColumnColor: return Color.FromArgb(225, 235, 245);
                case GridColors.GRAYBACK1: return Color.FromArgb(220, 220, 220);
                case GridColors.GRAYBACK2: return Color.FromArgb(240, 240, 240);
                case GridColors.BlueForeColor: return Color.Blue;
                case GridColors.IncorectRow: return Color.FromArgb(255, 200, 200);
                default: return SystemColors.Control;
            }
        }
    }
}
