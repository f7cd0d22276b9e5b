using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace CYVETO.MileRio.RD
{
    /// <summary>
    /// Kontrola výrazu vypočítávaného sloupce datového zdroje, který se vkládá do SQL dotazu: smí obsahovat jen
    /// povolená slova (tabulky, aliasy a sloupce zdroje), běžná slova a funkce SQL, čísla, řetězce v apostrofech
    /// a operátory; středník a komentáře ne.
    /// </summary>
    public class SQLExpressionValidator
    {
        private static readonly HashSet<string> slovaSQL = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "case", "when", "then", "else", "end", "and", "or", "not", "null", "is", "in", "like", "between", "as",
            "isnull", "coalesce", "nullif", "cast", "convert", "iif",
            "abs", "round", "floor", "ceiling", "power", "sqrt", "sign",
            "len", "left", "right", "substring", "upper", "lower", "ltrim", "rtrim", "replace", "charindex", "str", "concat",
            "year", "month", "day", "getdate", "dateadd", "datediff", "datepart", "datename",
            "varchar", "nvarchar", "char", "nchar", "int", "bigint", "decimal", "numeric", "money", "float", "bit", "date", "datetime",
            "yy", "yyyy", "mm", "m", "dd", "d", "hh", "mi", "ss", "wk", "dw", "qq"
        };

        private static readonly Regex retezce = new Regex("'([^']|'')*'", RegexOptions.Compiled);
        private static readonly Regex slova = new Regex(@"\[[^\]]*\]|[\p{L}_@#][\p{L}\p{N}_@#$]*", RegexOptions.Compiled);

        /// <summary>
        /// True, když každé slovo výrazu (u "alias.sloupec" každá část) je mezi allowedWords nebo je to slovo SQL.
        /// </summary>
        public bool ValidAllowedWords(string expression, IEnumerable<string> allowedWords)
        {
            if (string.IsNullOrWhiteSpace(expression))
                return true;
            string bezRetezcu = retezce.Replace(expression, " 0 ");
            if (bezRetezcu.Contains("'") || bezRetezcu.Contains(";") || bezRetezcu.Contains("--") || bezRetezcu.Contains("/*"))
                return false;

            HashSet<string> povolena = new HashSet<string>(allowedWords.Select(w => w.Trim().Trim('[', ']')), StringComparer.OrdinalIgnoreCase);
            foreach (Match slovo in slova.Matches(bezRetezcu))
            {
                string s = slovo.Value.Trim('[', ']');
                if (!povolena.Contains(s) && !slovaSQL.Contains(s))
                    return false;
            }
            return true;
        }
    }
}
