using System;
using System.Collections.Generic;

namespace CYVETO.Sys.Pdf
{
    /// <summary>
    /// Texty viditelného podpisu z předmětu certifikátu ("CN=..., T=..., O=...").
    /// </summary>
    public static class ConvertMulti
    {
        /// <summary>
        /// Jméno podepisujícího (CN) z předmětu certifikátu; bez CN celý předmět.
        /// </summary>
        public static string GetCN(string subjectName)
        {
            string cn = getPolozka(subjectName, "CN");
            return cn ?? subjectName;
        }

        /// <summary>
        /// Titul / funkce podepisujícího (T, jinak OU); null, když v předmětu není.
        /// </summary>
        public static string GetTitle(string subjectName)
        {
            return getPolozka(subjectName, "T") ?? getPolozka(subjectName, "OU");
        }

        /// <summary>
        /// Text vrstvy 2 podpisu: jméno, titul a datum, každé na svém řádku; null části vynechá.
        /// </summary>
        public static string GetLayer2Text(string datum, string cn, string title)
        {
            List<string> radky = new List<string>();
            if (!string.IsNullOrEmpty(cn)) radky.Add("Digitálně podepsal: " + cn);
            if (!string.IsNullOrEmpty(title)) radky.Add(title);
            if (!string.IsNullOrEmpty(datum)) radky.Add("Datum: " + datum);
            return string.Join("\n", radky);
        }

        private static string getPolozka(string subjectName, string klic)
        {
            if (string.IsNullOrEmpty(subjectName))
                return null;
            foreach (string cast in subjectName.Split(','))
            {
                string c = cast.Trim();
                if (c.StartsWith(klic + "=", StringComparison.OrdinalIgnoreCase))
                    return c.Substring(klic.Length + 1).Trim().Trim('"');
            }
            return null;
        }
    }
}
