using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Převody výrazu filtru. Prvky filtru skládají výraz v syntaxi gridu (DataView.RowFilter): sloupec,
    /// operátor a hodnota v apostrofech, datum jako 'dd.MM.yyyy HH:mm:ss'. Sloupce a jejich typy
    /// (např. "System.DateTime") jsou dvě pole se stejnými indexy.
    /// </summary>
    public static class FilterSluzby
    {
        private const string FormatDatumuFiltru = "dd.MM.yyyy HH:mm:ss";

        /// <summary>
        /// Datum v apostrofech za porovnáním sloupce typu DateTime převede na datum gridu (#MM/dd/yyyy HH:mm:ss#),
        /// aby je grid porovnával jako datum, ne jako text. Ostatní části výrazu nechá; null vrátí null.
        /// </summary>
        public static string ConvertToDateTimeGridSyntax(string vyraz, string[] columnNames, string[] types)
        {
            return prevedDatumy(vyraz, columnNames, types, delegate(DateTime d)
            {
                return "#" + d.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            });
        }

        /// <summary>
        /// Výraz v syntaxi gridu převede na podmínku SQL: datum u sloupce typu DateTime na
        /// convert(datetime, '...', 104) a jména sloupců gridu na jejich jména v SQL (sqlColumnNames se stejnými
        /// indexy; null položka jméno ponechá). Jména uvnitř hodnot v apostrofech se nemění. Prázdný výraz
        /// je podmínka bez omezení "1=1".
        /// </summary>
        public static string ConvertGridSyntaxToSQLWhere(string vyraz, string[] columnNames, string[] types, string[] sqlColumnNames)
        {
            if (string.IsNullOrEmpty(vyraz) || vyraz.Trim().Length == 0)
                return "1=1";

            vyraz = prevedDatumy(vyraz, columnNames, types, delegate(DateTime d)
            {
                return "convert(datetime, '" + d.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "', 104)";
            });
            if (columnNames == null || sqlColumnNames == null)
                return vyraz;

            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < vyraz.Length)
            {
                int apostrof = vyraz.IndexOf('\'', i);
                string mimoHodnotu = apostrof < 0 ? vyraz.Substring(i) : vyraz.Substring(i, apostrof - i);
                sb.Append(prejmenujSloupce(mimoHodnotu, columnNames, sqlColumnNames));
                if (apostrof < 0)
                    break;
                // Hodnota v apostrofech ('' je apostrof uvnitř hodnoty) se kopíruje beze změny.
                int konec = apostrof + 1;
                while (konec < vyraz.Length)
                {
                    if (vyraz[konec] == '\'')
                    {
                        if (konec + 1 < vyraz.Length && vyraz[konec + 1] == '\'')
                            konec += 2;
                        else
                            break;
                    }
                    else
                        konec++;
                }
                konec = Math.Min(konec, vyraz.Length - 1);
                sb.Append(vyraz, apostrof, konec - apostrof + 1);
                i = konec + 1;
            }
            return sb.ToString();
        }

        private static string prejmenujSloupce(string cast, string[] columnNames, string[] sqlColumnNames)
        {
            for (int i = 0; i < columnNames.Length && i < sqlColumnNames.Length; i++)
            {
                if (string.IsNullOrEmpty(columnNames[i]) || string.IsNullOrEmpty(sqlColumnNames[i]) || columnNames[i] == sqlColumnNames[i])
                    continue;
                string noveJmeno = sqlColumnNames[i];
                cast = Regex.Replace(cast, @"(?<![\w.\[])" + Regex.Escape(columnNames[i]) + @"(?![\w\]])",
                    delegate(Match m) { return noveJmeno; }, RegexOptions.IgnoreCase);
            }
            return cast;
        }

        private delegate string DatumNaText(DateTime d);

        private static string prevedDatumy(string vyraz, string[] columnNames, string[] types, DatumNaText naText)
        {
            if (vyraz == null || columnNames == null || types == null)
                return vyraz;
            for (int i = 0; i < columnNames.Length && i < types.Length; i++)
            {
                if (string.IsNullOrEmpty(columnNames[i]) || types[i] != typeof(DateTime).FullName)
                    continue;
                vyraz = Regex.Replace(vyraz, @"(?<![\w.\[])(" + Regex.Escape(columnNames[i]) + @"\s*(?:>=|<=|<>|=|>|<)\s*)'([^']*)'",
                    delegate(Match m)
                    {
                        DateTime d;
                        if (!DateTime.TryParseExact(m.Groups[2].Value, FormatDatumuFiltru, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                            && !DateTime.TryParse(m.Groups[2].Value, out d))
                            return m.Value;
                        return m.Groups[1].Value + naText(d);
                    }, RegexOptions.IgnoreCase);
            }
            return vyraz;
        }
    }
}
