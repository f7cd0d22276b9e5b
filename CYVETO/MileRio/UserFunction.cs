using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Small helpers the framework shares: SQL text pieces (where in, dates, whole-word replacement),
    /// conversion of values to the DB value types, text to bool, dates by a Czech pattern.
    /// </summary>
    public static class UserFunction
    {
        public enum WhereConditionOperator { and, or }

        /// <summary>How often (ms) a client tells the server that it is alive; the server marks inactive the users idle three times as long.</summary>
        public const int IntervalProClientRefreshEvent = 60000;

        /// <summary>
        /// Načte objekt z řádku dat tak jako jeho načtení z databáze (ServerLoadMDA): id a vlastnosti
        /// přes FillPropertiesFromDataRowAfterLoadMDA objektu.
        /// </summary>
        public static void NactiZDataRow(DataRow dr, SmallBaseObject objekt)
        {
            if (dr.Table.Columns.Contains("id") && !dr.IsNull("id")) objekt.ID = dr["id"].ToString();
            typeof(SmallBaseObject).GetMethod("FillPropertiesFromDataRowAfterLoadMDA", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(objekt, new object[] { dr });
        }

        /// <summary>Replaces the whole-word occurrences of slovo (a word may begin with @, like a SQL parameter).</summary>
        public static string ReplaceWholeWord(string text, string slovo, string nahrada, RegexOptions volby)
        {
            if (text == null || string.IsNullOrEmpty(slovo))
                return text;
            return Regex.Replace(text, @"(?<![\w@])" + Regex.Escape(slovo) + @"(?![\w@])", (nahrada ?? "").Replace("$", "$$"), volby);
        }

        /// <summary>The accounting-year id that stands for "data of all years" (no year declaration is made for it).</summary>
        public static DBGuid VratPrazdnyGuidUcetniRokProNacteniVsechDat()
        {
            return new DBGuid(Guid.Empty);
        }

        /// <summary>A date as SQL Server reads it in any language setting (yyyyMMdd HH:mm:ss.fff).</summary>
        public static string GetDateTimeWhere(DateTime datum)
        {
            return datum.ToString("yyyyMMdd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        /// <summary>A date by a Czech pattern: DD day, MM month (minutes after HH), RRRR/RR year, HH hour.</summary>
        public static string DateTimeFormat(DateTime datum, string format)
        {
            string vysledek = format;
            int hodiny = vysledek.IndexOf("HH", StringComparison.Ordinal);
            if (hodiny >= 0)
            {
                int minuty = vysledek.IndexOf("MM", hodiny, StringComparison.Ordinal);
                if (minuty >= 0)
                    vysledek = vysledek.Substring(0, minuty) + datum.Minute.ToString("00") + vysledek.Substring(minuty + 2);
                vysledek = vysledek.Replace("HH", datum.Hour.ToString("00"));
            }
            return vysledek.Replace("RRRR", datum.Year.ToString("0000")).Replace("RR", (datum.Year % 100).ToString("00"))
                .Replace("DD", datum.Day.ToString("00")).Replace("MM", datum.Month.ToString("00"));
        }

        /// <summary>1/true/ano/a/yes (case ignored) is true; anything else, null included, is false.</summary>
        public static bool GetBoolFromString(this string hodnota)
        {
            if (hodnota == null)
                return false;
            switch (hodnota.Trim().ToLowerInvariant())
            {
                case "1": case "true": case "ano": case "a": case "yes":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// A value read from the database converted to the type of a property: DBNull and null give the
        /// null value of a DB value type (or null/default), a DB value type is built through its conversion
        /// from the value (or from its text), other types through Convert.ChangeType.
        /// </summary>
        public static object ConvertCustomDataTypes(object hodnota, Type typ)
        {
            if (hodnota == DBNull.Value)
                hodnota = null;
            Type cil = Nullable.GetUnderlyingType(typ) ?? typ;
            if (hodnota != null && cil.IsInstanceOfType(hodnota))
                return hodnota;
            if (cil.Namespace == typeof(DBGuid).Namespace && cil.Name.StartsWith("DB") && cil.IsValueType)
            {
                if (hodnota == null)
                    return konverze(cil, typeof(string)).Invoke(null, new object[] { null });
                MethodInfo mi = konverze(cil, hodnota.GetType());
                if (mi != null)
                    return mi.Invoke(null, new object[] { hodnota });
                string text = hodnota is IFormattable ? ((IFormattable)hodnota).ToString(null, CultureInfo.CurrentCulture) : hodnota.ToString();
                return konverze(cil, typeof(string)).Invoke(null, new object[] { text });
            }
            if (hodnota == null)
                return typ.IsValueType && Nullable.GetUnderlyingType(typ) == null ? Activator.CreateInstance(typ) : null;
            if (cil.IsEnum)
                return hodnota is string ? Enum.Parse(cil, (string)hodnota) : Enum.ToObject(cil, hodnota);
            if (cil == typeof(Guid))
                return new Guid(hodnota.ToString());
            return Convert.ChangeType(hodnota, cil, CultureInfo.CurrentCulture);
        }

        private static MethodInfo konverze(Type cil, Type z)
        {
            return cil.GetMethods(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(m =>
                (m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == cil
                && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == z);
        }

        /// <summary>"sloupec in ('a','b')" from a list of ids; "" for an empty list.</summary>
        public static string VratVyrazWhereIn(List<string> hodnoty, string sloupec)
        {
            if (hodnoty == null || hodnoty.Count == 0)
                return "";
            return sloupec + " in (" + string.Join(",", hodnoty.Select(h => "'" + (h ?? "").Replace("'", "''") + "'")) + ")";
        }

        /// <summary>
        /// "vyraz in ('a','b')" from the values of column sloupec of the table (vyraz is e.g. "HL.ID not");
        /// deleted rows count only when vcetneSmazanych is set (with their original value). "" when there is no value.
        /// </summary>
        public static string VratVyrazWhereIn(DataTable tabulka, string sloupec, string vyraz, bool vcetneSmazanych)
        {
            List<string> hodnoty = new List<string>();
            foreach (DataRow radek in tabulka.Rows)
            {
                object hodnota;
                if (radek.RowState == DataRowState.Deleted)
                {
                    if (!vcetneSmazanych)
                        continue;
                    hodnota = radek[sloupec, DataRowVersion.Original];
                }
                else
                    hodnota = radek[sloupec];
                if (hodnota != null && hodnota != DBNull.Value && hodnota.ToString() != "")
                    hodnoty.Add(hodnota.ToString());
            }
            return VratVyrazWhereIn(hodnoty, vyraz);
        }

        /// <summary>Joins an added condition to the where with the operator (each side in parentheses); an empty side is left out.</summary>
        public static void SetAdditionalWhere(string pridanaPodminka, ref string where, WhereConditionOperator operace)
        {
            if (string.IsNullOrWhiteSpace(pridanaPodminka))
                return;
            if (string.IsNullOrWhiteSpace(where))
                where = pridanaPodminka;
            else
                where = "(" + where + ") " + operace + " (" + pridanaPodminka + ")";
        }

        /// <summary>
        /// Puts the ids into the temporary table of the session (marked with the object name) and sets the where
        /// to the ids found there: "idColumnForJoin in (select ... from cTemp ...)".
        /// </summary>
        public static void SetTempTable(DBGuid sId, string[] ids, string znacka, string idColumnForJoin, CYVETODataCommunication.CYVETODataProviderParameters parametry, ref string where)
        {
            cTempTabulkaSingl_Proxy.NaplnTempTabulku(sId, ids, "IDselected", false, znacka, true);
            where = string.Format(" {0} in (select idselected from cTemp where znacka = @tempZnacka) ", idColumnForJoin);
            parametry["tempZnacka"] = znacka;
        }

        /// <summary>Adds the parents of obj (found among all by ParentID, up to the root) to vysledek.</summary>
        public static void GetAllParentObjects<T>(T obj, List<T> vsechny, List<T> vysledek) where T : SmallBaseObject, ITreeParent
        {
            T rodic = vsechny.FirstOrDefault(o => !string.IsNullOrEmpty(obj.ParentID) && o.ID == obj.ParentID);
            while (rodic != null && !vysledek.Contains(rodic))
            {
                vysledek.Add(rodic);
                string parentId = rodic.ParentID;
                rodic = string.IsNullOrEmpty(parentId) ? null : vsechny.FirstOrDefault(o => o.ID == parentId);
            }
        }

        /// <summary>
        /// Whether the organisation node of that number is the general directorate (node type "C" of cUzel);
        /// false without a number or without a database.
        /// </summary>
        public static bool IsGRC(string cisUzlu)
        {
            if (string.IsNullOrEmpty(cisUzlu) || Enviroment.BezimBezDatabaze)
                return false;
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStore("cUzel", Session.Current.ID, "cisUzlu = @cisUzlu",
                new CYVETODataCommunication.CYVETODataProviderParameters("cisUzlu", cisUzlu));
            return dt != null && dt.Rows.Count > 0 && dt.Rows[0]["typUzlu"].ToString() == "C";
        }

        /// <summary>
        /// The port of the application server the client talks to: of the first endpoint address in the client
        /// configuration (CYVETOAplication.ClientConfigFile); "" when there is none (no server, as in this program).
        /// </summary>
        public static string GetApplicationPort()
        {
            string soubor = CYVETO.Prizpusobeni.CYVETOAplication.ClientConfigFile;
            if (string.IsNullOrEmpty(soubor) || !System.IO.File.Exists(soubor))
                return "";
            System.Xml.Linq.XElement endpoint = System.Xml.Linq.XDocument.Load(soubor).Descendants("endpoint").FirstOrDefault(e => e.Attribute("address") != null);
            Uri adresa;
            return endpoint != null && Uri.TryCreate((string)endpoint.Attribute("address"), UriKind.Absolute, out adresa) ? adresa.Port.ToString() : "";
        }

        /// <summary>Whether two values of the DB value types are equal (two missing values are equal).</summary>
        public static bool CYVETOEquals(IAvDataType a, IAvDataType b)
        {
            if (a == null || b == null)
                return a == null && b == null;
            return a.Equals(b);
        }
    }
}
