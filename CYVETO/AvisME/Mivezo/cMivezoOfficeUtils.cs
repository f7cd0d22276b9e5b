/*
 * Static date and time helpers for attendance-style data. They count holiday rows from the
 * "cMivezoDnyVolna" data store and weekend days in a range, check and combine four-digit HHmm time
 * strings with dates, and build month and year lists with month boundaries. They also round to
 * minutes, shift times without leaving the day, pick Czech day-word forms and build SQL where
 * fragments for an employee and a date. Most methods stand alone. IsValidDatumOdDo relies on
 * SpojDatumICas, and the two public where builders share vratWhere.
 */
using System;
using CYVETO.MileRio;
using System.Data;
using CYVETO.AvisME.Mivezo;

namespace CYVETO.AvisME.Mivezo
{
    public class cMivezoOfficeUtils
    {
        public static int PocetSvatkuDnu(DateTime datumOd, DateTime datumDo)
        {
            // Uses the current session's ID for the data store query.
            return PocetSvatkuDnu(datumOd, datumDo, Session.Current.ID);
        }

        public static int PocetSvatkuDnu(DateTime datumOd, DateTime datumDo, DBGuid sessionId)
        {
            // Both bounds are inclusive and formatted as dates only, so the time of day in the
            // arguments is ignored.
            string where = string.Format(" HL.[datum] <= '{0}' and HL.[datum] >= '{1}' ", 
                datumDo.ToString("yyyy-MM-dd"), datumOd.ToString("yyyy-MM-dd"));

            DataTable cntSvatky = CYVETODataCommunication.GetDataTableFromDataStore("cMivezoDnyVolna", sessionId, null, where);

            // The result is the number of rows the store returns for the range.
            return cntSvatky.Rows.Count;
        }

        public static bool AktualniNeboBudouciMesic(DateTime datumOd)
        {
            bool existuje = false;

            DateTime now = Enviroment.ServerInfo.Now;

            // Only month numbers are compared, never years. When now is in December, AddMonths(1)
            // gives January, so January of any year passes.
            existuje = (now.Month == datumOd.Month || now.AddMonths(1).Month == datumOd.Month);

            return existuje;
        }




        /// <summary>
        /// Accepts only exactly four characters, read as HH 00–23 and mm 00–59. "0830" is valid,
        /// while "2400", "830", null and empty are not.
        /// </summary>
        public static bool IsValidCas(string cas)
        {
            bool isValid = false;
            if (!String.IsNullOrEmpty(cas))
            {
                isValid = true;
                if (cas.Length == 4)
                {
                    int hodin = 0;
                    if (!Int32.TryParse(cas.Substring(0, 2), out hodin)) isValid = false;
                    int minut = 0;
                    if (!Int32.TryParse(cas.Substring(2, 2), out minut)) isValid = false;
                    if (hodin > 23 || hodin < 0) isValid = false;
                    if (minut > 59 || minut < 0) isValid = false;
                }
                else isValid = false;
            }

            return isValid;
        }

        public static bool IsValidDatumOdDo(DateTime datumOd, DateTime datumDo, string casOd, string casDo)
        {
            bool isValid = false;

            // SpojDatumICas uses int.Parse and throws on a bad time, so check both strings with
            // IsValidCas first.
            datumOd = SpojDatumICas(datumOd, casOd);
            datumDo = SpojDatumICas(datumDo, casDo);

            // The end must be strictly later; equal moments give false.
            if (datumDo.CompareTo(datumOd) == 1)
                isValid = true;

            return isValid;
        }


        public static DateTime SpojDatumICas(DateTime datum, string cas)
        {
            int hodin = int.Parse(cas.Substring(0, 2));
            int minut = int.Parse(cas.Substring(2, 2));

            // Seconds are set to zero, and any time of day already in datum is replaced.
            DateTime dt = new DateTime(datum.Year, datum.Month, datum.Day, hodin, minut, 0);
            return dt;
        }

        public static object[] VratMesice()
        {
            // MonthNames has 13 entries, and the last is empty for 12-month calendars.
            object[] mesice = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.MonthNames;
            return mesice;
        }

        public enum CasPosunu { o8_5h, o1h }

        public static int VratCisloMesice(string mesic)
        {
            string[] mesice = (string[])VratMesice();
            // The result is 1-based and matched case-sensitively against current-culture names. An
            // unknown name runs past all 13 entries and returns 14.
            int cntMesic = 1;
            foreach (string item in mesice)
            {
                if (item.Equals(mesic))
                {
                    break;
                }
                cntMesic++;
            }
            return cntMesic;
        }

        public static object[] VratRoky()
        {
            int zacatek = 2009;
            int konec = Enviroment.ServerInfo.Now.Year + 2;
            // Yields years from 2009 through the current year plus one. For current year Y, konec
            // is Y+2, which the exclusive length leaves out.
            object[] roky = new object[konec - zacatek];
            for (int i = 0; i < roky.Length; i++)
                roky[i] = zacatek + i;
            return roky;
        }

        public static DateTime VratPrvniDenMesice(int cisloMesice, int rok)
        {
            return new DateTime(rok, cisloMesice, 1, 0, 0, 0);
        }

        public static DateTime VratPosledniDenMesice(int cisloMesice, int rok)
        {
            int pocetDnuVmesici = DateTime.DaysInMonth(rok, cisloMesice);
            DateTime dt = VratPrvniDenMesice(cisloMesice, rok);
            // Ends at 23:59:59 of the last day in whole seconds.
            dt = dt.AddDays((pocetDnuVmesici - 1));
            dt = dt.AddHours(23);
            dt = dt.AddMinutes(59);
            return dt.AddSeconds(59);
        }

        public static DateTime ZaokrouhliNaMinuty(DateTime datum)
        {
            DateTime dto = new DateTime(datum.Year,
                datum.Month,
                datum.Day,
                datum.Hour,
                datum.Minute,
                0);
            // Rounds half up, but only before 23:59, so the result never crosses midnight.
            // 23:59:45 becomes 23:59:00.
            if (datum.Second >= 30 && datum.CompareTo(new DateTime(datum.Year, datum.Month, datum.Day, 23, 59, 0)) < 0)
                dto = dto.AddMinutes(1);
            return dto;
        }

        public static int PocetVikendDnu(DateTime datumOd, DateTime datumDo)
        {
            TimeSpan sp = datumDo.Subtract(datumOd);
            int pocetVikendovychDnu = 0;
            // Counts both end days, but sp.Days drops partial days. Friday 18:00 to Sunday 10:00
            // is 1 day 16 hours, so only Friday and Saturday are checked, giving 1.
            for (int i = 0; i < sp.Days + 1; i++)
            {
                if (datumOd.DayOfWeek == DayOfWeek.Saturday || datumOd.DayOfWeek == DayOfWeek.Sunday)
                {
                    pocetVikendovychDnu++;
                }
                datumOd = datumOd.AddDays(1);
            }
            return pocetVikendovychDnu;
        }

        public static string VratSpravnyTvarDne(int den)
        {
            // Czech forms: 1, then 2–4, then 5 and above. Zero or a negative number gives an empty
            // string.
            if (den == 1) return "den";
            else if (den > 1 && den < 5) return "dny";
            else if (den >= 5) return "dnů";

            else return "";
        }

        public static DateTime ProdluzDatumOCas(DateTime datum, CasPosunu posunoutOCas)
        {
            DateTime dt = new DateTime();
            switch (posunoutOCas)
            {
                case CasPosunu.o8_5h:
                    dt = datum.AddHours(8).AddMinutes(30); break;
                case CasPosunu.o1h:
                    dt = datum.AddHours(1); break;
            }

            // If the shift lands on another day, the result is clamped to 23:59 of the original
            // day. For example, 20:00 plus 8.5 hours becomes 23:59.
            if (dt.Day != datum.Day)
                dt = new DateTime(datum.Year, datum.Month, datum.Day, 23, 59, 0, 0);

            return dt;
        }

        public static string VratWhereProAutomat(DBGuid cZamestnanec_id, DateTime date)
        {   
            // {1} appears twice, so the date must lie within both inclusive validity bounds.
            string where = vratWhere(cZamestnanec_id, date, "cZamestnanec_id = '{0}' and [HL].platnostOd <= '{1}' and [HL].platnostDo >= '{1}'");
            
            return where;
        }

        public static string VratWhereProDochazku(DBGuid cZamestnanec_id, DateTime date)
        {

            // Only the calendar date of datumOd is compared, through the database function.
            string where = vratWhere(cZamestnanec_id, date, "HL.cZamestnanec_id = '{0}' and dbo.fnc_getDateFromDateTime(HL.datumOd) = dbo.fnc_getDateFromDateTime('{1}')");

            return where;
        }

        private static string vratWhere(DBGuid cZamestnanec_id, DateTime date, string where)
        {
            // In the template, {0} receives the employee ID and {1} the date with seconds.
            string dateFormated = date.ToString("yyyy-MM-dd HH:mm:ss");
            return string.Format(where, cZamestnanec_id, dateFormated);
        }
    }
}
