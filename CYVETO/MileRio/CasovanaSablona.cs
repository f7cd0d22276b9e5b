/*
 * Runs a scheduler keyed to half-hour slots. Inicializuj creates the shared timer, and Synchronize
 * re-arms it on every tick with an interval computed from the current minute and second. On each
 * tick OnTimedEvent rounds server time to :00 or :30 with zaokrCas. Only when that rounded minute
 * changes does RefreshEvents load candidate rows from cGsCasovanaSablona. proccesRows matches each
 * row's timing fields against the rounded time and passes hits to launchner, which executes the
 * template through cCasovac and then updates its launch count.
 */
namespace CYVETO.MileRio
{
    /// <summary>
    /// CasovanaSablona.
    /// </summary>
    public class CasovanaSablona
    {
        /// <summary>
        /// Shared by Inicializuj, Synchronize and OnTimedEvent; Inicializuj has to run first,
        /// because Synchronize dereferences this field.
        /// </summary>
        private static System.Timers.Timer aTimer;
        /// <summary>
        /// Passed unchanged to ExecSablonaGS and to the error logs.
        /// </summary>
        private static DBGuid sid = (string)null;
        /// <summary>
        /// Starts at 60, which zaokrCas never yields (it gives only 0 or 30), so the first tick
        /// always calls RefreshEvents.
        /// </summary>
        private static int lastMinutes = 60;

        public CasovanaSablona()
        {
        }

        public static void Inicializuj()
        {
            // The timer stays disabled until Synchronize sets an interval and enables it; if that
            // first Synchronize throws, the error is logged and the timer does not start.
            aTimer = new System.Timers.Timer();
            aTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
            aTimer.Enabled = false;

            try
            {

                Synchronize();
            }
            catch (System.Exception ex)
            {
                CYVETOError.ErrorLog(ex, null, Enviroment.ServerInfo.Now,
                    "CasovanaSablona", "", "CasSablonaGS", ex.GetType().ToString(), ex.Message, null, "-",
                    "-", sid, "AvisMeServer", "-", -1);
                CYVETO.Sys.AvTrace.WriteToTrace("Problem: " + ex.ToString() + " - " + ex.Message, "CasovaniSablon", CYVETO.Sys.AvTrace.TraceType.Error, null);

            }
        }

        /// <summary>
        /// Synchronize.
        /// </summary>
        public static void Synchronize()
        {
            System.DateTime now = Enviroment.ServerInfo.Now;

            // Worked example at 10:20:15: min = 60 - 20 - 1 = 39, reduced to 9, and time = 9*60000
            // + 15*1000 = 555000 ms, so the next tick is at 10:29:30. There min = 30, reduced to
            // 0, and time = 30000, landing on 10:30:00. From 10:30:00 the wait is 29 minutes, to
            // 10:59:00.
            int min = 60 - now.Minute - 1;
            int sec = now.Second;
            if (min >= 30)
            {
                min = min - 30;
            }

            int time = min * 1000 * 60 + sec * 1000;
            // At xx:59:00 the sum is 0, so the clamp makes the timer tick every 2 s until the hour
            // turns.
            if (time < 2000) time = 2000; //... pokud je now.Minute == 59, pak by myotal v cyklu

            CYVETO.Sys.AvTrace.WriteToTrace("Synchronizace:" + now.ToShortTimeString() + " Intreval: " + time + " ms", "CasovaniSablon");

            aTimer.Interval = time;
            // AutoReset keeps the timer repeating, but every tick calls Synchronize again, so the
            // interval is recomputed each time.
            aTimer.AutoReset = true;
            aTimer.Enabled = true;
        }

        /// <summary>
        /// OnTimedEvent.
        /// </summary>
        /// <param name="source">source.</param>
        /// <param name="e">e.</param>
        private static void OnTimedEvent(System.Object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Re-arming comes first, so the next interval is set even if the refresh below
                // throws.
                Synchronize();
                System.DateTime hhmm = zaokrCas(Enviroment.ServerInfo.Now);
                // Rounded minutes alternate between 0 and 30, so RefreshEvents runs once per slot
                // however many ticks fall into it; ticks at 10:29:30 and 10:30:00 both round to
                // 10:30, and only the first refreshes.
                if (hhmm.Minute != lastMinutes)
                {
                    lastMinutes = hhmm.Minute;
                    RefreshEvents();

                }

            }
            catch (System.Exception ex)
            {
                // Zaloguje exception takovy, aby se nevypinal Timer Event.
                if (ex.Message.IndexOf("Session ID není definováno") == -1)
                    CYVETOError.ZalogujExceptionANikdyNespadni(ex);
            }
        }

        /// <summary>
        /// Zaokrouhleni casu.
        /// </summary>
        /// <param name="source">zaokrouhlovany cas.</param>
        /// <returns>DateTime.</returns>
        private static System.DateTime zaokrCas(System.DateTime source)
        {
            string minuts = "00";
            int hh = 0;
            int dd = 0;
            // Minutes 0–15 round down to :00, 16–44 go to :30, and 45–59 go up to the next hour's
            // :00; seconds are dropped, so 10:16:40 gives 10:30:00 and 10:45:00 gives 11:00:00.
            if (source.Minute <= 15)
            {
                minuts = "00";
            }
            if (source.Minute >= 45)
            {
                hh = 1;
                minuts = "00";
            }
            if (source.Minute > 15 && source.Minute < 45)
            {
                minuts = "30";
            }
            // Passing hour 23 is handled by adding a day and subtracting 23 hours: 23:50 on the
            // 5th becomes 23:00 on the 5th, plus 1 day, minus 23 h, which is 00:00 on the 6th.
            if (source.Hour + hh == 24) { dd = 1; hh = -23; }

            System.DateTime result2 = new System.DateTime(source.Year, source.Month, source.Day, source.Hour, System.Int32.Parse(minuts), 0).AddDays(dd).AddHours(hh);
            return result2;
        }

        /// <summary>
        ///  po kazde zmene minuty, nacti zaznamy, ktley maji byt spusteny.
        ///  Volane v OnTimedEvent pri zmene minuty
        /// </summary>
        private static void RefreshEvents()
        {
            System.DateTime t = zaokrCas(Enviroment.ServerInfo.Now);
            System.Console.WriteLine(Enviroment.ServerInfo.Now.ToLongTimeString() + " - " + t.ToLongTimeString());
            CYVETO.Sys.AvTrace.WriteToTrace("Timer event: " + Enviroment.ServerInfo.Now.ToLongTimeString() + " - " + t.ToLongTimeString(), "CasovaniSablon");
            System.Collections.Hashtable parms = new System.Collections.Hashtable();

            parms.Add("cas", t);
            // The rounded slot time, sent as the cas parameter, is the only filter; no uid,
            // session id or where text is passed.
            System.Data.DataTable source = cBaseDataCommunication.VratTabulkuZSQL(null, "cGsCasovanaSablona", null, null, parms);
            if (source != null)
            {
                if (source.Rows != null)
                {
                    if (source.Rows.Count > 0)
                    {
                        proccesRows(source, t);
                    }
                }
            }
        }

        /// <summary>
        /// launchner.
        /// </summary>
        private static void launchner(string cGsSablona_id, System.DateTime launchTime)
        {
            try
            {
                cCasovac.ExecSablonaGS(cGsSablona_id, launchTime, sid);
            }
            catch (System.Exception ex)
            {
                // Only the innermost exception is logged, with launchTime as the logged time.
                while (ex.InnerException != null)
                    ex = ex.InnerException;
                CYVETOError.ErrorLog(ex, null, launchTime,
                    "cCasovac", "", "ExecSablonaGS", ex.GetType().ToString(), ex.Message, null, "-",
                    "-", sid, "AvisMeServer", "-", -1);
            }
            // Runs after the try/catch, so the launch count is updated even when ExecSablonaGS
            // threw; the template id is passed as uid, and proccesRows compares the resulting
            // pocetSpusteni with konecPocet.
            cBaseDataCommunication.SpustSQLProceduru(cGsSablona_id, "dsp_cGsCasSablonaUpdPocetSpusteni", DBGuid.Null);
        }
        /// <summary>
        /// Vrati den v tydnu v jake je "1". Pokud je jich zadne, vrati Monday
        /// -string je pravidlo o delce 7. "0000010" vrati DayOfWeek.Saturday
        /// </summary>
        private static System.DayOfWeek getDayExlusive(string den)
        {
            // Index 0 maps to Monday and index 6 to Sunday, and only the first '1' counts, so
            // "0110000" gives Tuesday; a string of another length, or one with no '1', falls back
            // to Monday.
            if (den.Length == 7)
            {
                if (den[0] == '1') return System.DayOfWeek.Monday;
                if (den[1] == '1') return System.DayOfWeek.Tuesday;
                if (den[2] == '1') return System.DayOfWeek.Wednesday;
                if (den[3] == '1') return System.DayOfWeek.Thursday;
                if (den[4] == '1') return System.DayOfWeek.Friday;
                if (den[5] == '1') return System.DayOfWeek.Saturday;
                if (den[6] == '1') return System.DayOfWeek.Sunday;
            }
            return System.DayOfWeek.Monday;
        }
        /// <summary>
        /// - vraci true, pokud je jakykoliv den v tydnu casovan pomoci pravidlo "0000010"
        /// </summary>
        private static bool isDayExlusive(string den)
        {
            // True when the string has at least one '1' at any position, whatever its length.
            int presence = 0;
            for (int i = 0; i < den.Length; i++)
                presence = presence + (den[i] == '1' ? 1 : 0);
            if (presence == 0) return false;
            return true;
        }
        /// <summary>
        /// - vrati den minuly 1 den
        /// </summary>
        private static System.DayOfWeek getPrevDey(System.DayOfWeek day)
        {
            // Steps back one day with wrap-around, so Monday gives Sunday; the Monday after the
            // switch is reached only for a value outside the seven named days.
            switch (day)
            {
                case System.DayOfWeek.Monday:
                    return System.DayOfWeek.Sunday;
                case System.DayOfWeek.Tuesday:
                    return System.DayOfWeek.Monday;
                case System.DayOfWeek.Wednesday:
                    return System.DayOfWeek.Tuesday;
                case System.DayOfWeek.Thursday:
                    return System.DayOfWeek.Wednesday;
                case System.DayOfWeek.Friday:
                    return System.DayOfWeek.Thursday;
                case System.DayOfWeek.Saturday:
                    return System.DayOfWeek.Friday;
                case System.DayOfWeek.Sunday:
                    return System.DayOfWeek.Saturday;
            }
            return System.DayOfWeek.Monday;
        }
        /// <summary>
        /// - vrati kolikaty je "den" v mesici (is DayOfWeek)
        /// </summary>
        private static int getNthDayInMonth(System.DateTime dattime)
        {
            int daysCount = dattime.Day;
            System.DayOfWeek theDay = dattime.DayOfWeek;
            System.DayOfWeek runnerDay = dattime.DayOfWeek;
            int count = 0;
            // The runner starts on the date's own weekday and steps back one day per day of the
            // month so far, so count equals (Day - 1) / 7 + 1; the 15th counts days 15, 8 and 1
            // and returns 3.
            for (; daysCount > 0; daysCount--)
            {
                if (runnerDay == theDay)
                {
                    count++;
                }
                runnerDay = getPrevDey(runnerDay);
            }
            return count;
        }
        /// <summary>
        /// - zpracuje radky
        /// </summary>
        private static void proccesRows(System.Data.DataTable dtab, System.DateTime dtime)
        {
            bool TRUE = true;
            string rowGuid;
            string rowsSablona_id;
            System.DateTime rowCas;
            System.DateTime rowZacatek;
            char rowTypCasovani;
            int poradi1 = 0;
            int poradi2 = 0;
            string den = "0000000";
            int mesic = 1;
            int konecPocet = -1;
            int pocetSpusteni = 0;
            foreach (System.Data.DataRow dtRow in dtab.Rows)
            {
                rowGuid = dtRow["id"].ToString();
                // The optional columns are reset to defaults for every row, so a DBNull never
                // inherits the previous row's value; cas, typCasovani, konecPocet, pocetSpusteni
                // and zacatek are converted without a DBNull check, and a DBNull there throws and
                // ends processing of the remaining rows for this slot.
                poradi1 = 0;
                poradi2 = 0;
                den = "0000000";
                mesic = 1;
                rowsSablona_id = dtRow["cGsSablona_id"].ToString();
                rowCas = System.Convert.ToDateTime(dtRow["cas"]);
                rowTypCasovani = System.Convert.ToChar(dtRow["typCasovani"]);
                if (dtRow["poradi1"] != System.DBNull.Value)
                    poradi1 = System.Convert.ToInt32(dtRow["poradi1"]);
                if (dtRow["poradi2"] != System.DBNull.Value)
                    poradi2 = System.Convert.ToInt32(dtRow["poradi2"]);
                if (dtRow["den"] != System.DBNull.Value)
                    den = dtRow["den"].ToString();
                if (dtRow["mesic"] != System.DBNull.Value)
                    mesic = System.Convert.ToInt32(dtRow["mesic"]);
                // A konecPocet of -1 means no limit; otherwise a row runs only while pocetSpusteni
                // is below it, so with a limit of 3 the row stops once 3 launches are counted.
                konecPocet = System.Convert.ToInt32(dtRow["konecPocet"]);
                pocetSpusteni = System.Convert.ToInt32(dtRow["pocetSpusteni"]);
                rowZacatek = System.Convert.ToDateTime(dtRow["zacatek"]);
                //pokud je stanoven konecny pocet spusteni, nevolej dane pravidlo, pokud je vrsi nez povolny pocet spusteni
                if (konecPocet == -1 || konecPocet > pocetSpusteni)
                {

                    // pokud je vybrano casovani v dnech
                    switch (rowTypCasovani)
                    {
                        // Every branch requires rowCas.Minute to equal the rounded minute, so a
                        // row fires only when its cas minute is 0 or 30. Type 'K' is a one-off
                        // that takes its date from zacatek and its hour and minute from cas; any
                        // letter other than the five handled matches no case, and the row is
                        // skipped.
                        case 'K':
                            if (rowCas.Hour == dtime.Hour
                                && rowCas.Minute == dtime.Minute
                                && rowZacatek.Day == dtime.Day
                                && rowZacatek.Month == dtime.Month
                                && rowZacatek.Year == dtime.Year)
                            {
                                launchner(rowsSablona_id, dtime);
                            }
                            break;
                        case 'D':
                            // A poradi1 of 0 means every weekday from Monday to Friday; any other
                            // value runs on days whose DayOfYear is divisible by it, so 3 gives
                            // the 3rd, 6th, 9th and later days, restarting each January.
                            switch (poradi1)
                            {
                                case 0:
                                    if (rowCas.Hour == dtime.Hour
                                        && rowCas.Minute == dtime.Minute)
                                        if (dtime.DayOfWeek.ToString() != "Saturday" && dtime.DayOfWeek.ToString() != "Sunday")
                                            launchner(rowsSablona_id, dtime);
                                    break;
                                default://....pocet dnu
                                    if (rowCas.Hour == dtime.Hour
                                        && rowCas.Minute == dtime.Minute
                                        && (dtime.DayOfYear % poradi1 == 0))
                                        launchner(rowsSablona_id, dtime);
                                    break;
                            }
                            break;

                        // pokud je vybrano casovani v tydnich
                        case 'T':
                            string den_string = "";
                            // The integer division happens before the decimal conversion, so
                            // actTyden is DayOfYear / 7 rounded down: day 13 gives 1 and day 14
                            // gives 2. A poradi1 of 0 makes the modulo below throw
                            // DivideByZeroException.
                            int actTyden = System.Convert.ToInt32(System.Math.Ceiling(System.Convert.ToDecimal(dtime.DayOfYear / 7)));
                            if (den.Length == 7)
                            {
                                // The selected English day names are concatenated and the current
                                // day is found with IndexOf, so "1000100" builds "MondayFriday"
                                // and matches only those two days; a den that is not 7 characters
                                // long never matches.
                                if (den[0] == '1') { den_string = den_string + System.DayOfWeek.Monday.ToString(); }
                                if (den[1] == '1') { den_string = den_string + System.DayOfWeek.Tuesday.ToString(); }
                                if (den[2] == '1') { den_string = den_string + System.DayOfWeek.Wednesday.ToString(); }
                                if (den[3] == '1') { den_string = den_string + System.DayOfWeek.Thursday.ToString(); }
                                if (den[4] == '1') { den_string = den_string + System.DayOfWeek.Friday.ToString(); }
                                if (den[5] == '1') { den_string = den_string + System.DayOfWeek.Saturday.ToString(); }
                                if (den[6] == '1') { den_string = den_string + System.DayOfWeek.Sunday.ToString(); }
                                if (rowCas.Hour == dtime.Hour
                                    && rowCas.Minute == dtime.Minute
                                    && ((actTyden % poradi1) == 0)
                                    && (den_string.IndexOf(dtime.DayOfWeek.ToString()) > -1))
                                {
                                    launchner(rowsSablona_id, dtime);
                                }
                            }
                            break;
                        // pokud je vybrano casovani v mecisich
                        case 'M':
                            // Without day flags this fires on day poradi2 of every month divisible
                            // by poradi1, so a poradi1 of 3 gives March, June, September and
                            // December. With flags it fires on the poradi2-th occurrence of the
                            // first flagged weekday, so den "0010000" with a poradi2 of 2 gives
                            // the second Wednesday.
                            if (!isDayExlusive(den))
                            {
                                if (rowCas.Hour == dtime.Hour
                                    && rowCas.Minute == dtime.Minute
                                    && (dtime.Day == poradi2)
                                    && (dtime.Month % poradi1 == 0))
                                {
                                    launchner(rowsSablona_id, dtime);
                                }
                            }
                            else
                                if (isDayExlusive(den) == TRUE)
                                {
                                    if (rowCas.Hour == dtime.Hour
                                        && rowCas.Minute == dtime.Minute
                                        && dtime.DayOfWeek.ToString() == getDayExlusive(den).ToString()
                                        && getNthDayInMonth(dtime) == poradi2
                                        && (dtime.Month % (poradi1) == 0))
                                    {
                                        launchner(rowsSablona_id, dtime);
                                    }
                                }
                            break;
                        // pokud je vybrano casovani v rocich
                        case 'R':
                            // Without day flags this fires on day poradi1 of month mesic; with
                            // flags it compares only the first flagged weekday and its occurrence
                            // number poradi1 within the month.
                            if (!isDayExlusive(den))
                            {
                                if (rowCas.Hour == dtime.Hour
                                    && rowCas.Minute == dtime.Minute
                                    && poradi1 == dtime.Day
                                    && mesic == dtime.Month)
                                {
                                    launchner(rowsSablona_id, dtime);
                                }
                            }
                            else
                                if (isDayExlusive(den) == TRUE)
                                {
                                    if (rowCas.Hour == dtime.Hour
                                        && rowCas.Minute == dtime.Minute
                                        && dtime.DayOfWeek.ToString() == getDayExlusive(den).ToString()
                                        && getNthDayInMonth(dtime) == poradi1)
                                    {
                                        launchner(rowsSablona_id, dtime);
                                    }
                                }
                            break;
                    }
                }
            }
        }

    }
}
