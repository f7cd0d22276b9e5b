using System;
using System.Diagnostics;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Zabaluje performance counter
    /// </summary>
    [Serializable]
    public class AvPerformanceCounter
    {
        /// <summary>
        /// Writable counter in the CYVETO_AplikacniServer category. The category must already
        /// exist, as created by InicializujKategoriiServerovychCitacu.
        /// </summary>
        private PerformanceCounter performanceCounter;

        public readonly int NonActivityResetTime;

        /// <summary>
        /// Pokusi se pripojit ke speciaklizovanemu performance counteru
        /// </summary>
        /// <param name="counterName">Nazev speciailizovaneho performance counteru. 
        /// Tento counter musi byt vytvoren jako soucast performance counter Category (AvPerformanceCounterCategory)
        /// </param>
        /// <param name="nazevInstance">Nazev instance. Pro inicializaci kategorii a counteru se pouziva funkce
        /// AvPerformanceCounterCategory.InicializujKategoriiServerovychCitacu()
        /// </param>
        public AvPerformanceCounter(string counterName, string nazevInstance)
            : this(counterName, nazevInstance, 0)
        {

        }

        private DateTime lastActivity = DateTime.Now;

        /// <summary>
        /// Pokusi se pripojit ke speciaklizovanemu performance counteru
        /// </summary>
        /// <param name="counterName">Nazev speciailizovaneho performance counteru. 
        /// Tento counter musi byt vytvoren jako soucast performance counter Category (AvPerformanceCounterCategory)
        /// </param>
        /// <param name="nazevInstance">Nazev instance. Pro inicializaci kategorii a counteru se pouziva funkce
        /// AvPerformanceCounterCategory.InicializujKategoriiServerovychCitacu().
        /// </param>
        /// <param name="nonActivityResetTime">Pokud je uvedeny cas vetsi nez 0, nastavi se citac na 0, pokud
        /// nebylo v citaci po dobu (v milisekundach) uvedenou v tomto parametru zadna aktivita</param>
        public AvPerformanceCounter(string counterName, string nazevInstance, int nonActivityResetTime)
        {
            // A null or blank instance name falls back to "default", because a multi-instance
            // counter needs a name.
            if (nazevInstance == null || nazevInstance.Trim().Length == 0)
                nazevInstance = "default";

            performanceCounter = new PerformanceCounter("CYVETO_AplikacniServer", counterName, nazevInstance, false);
            // Every new wrapper starts from zero and does not continue an earlier value of the
            // same instance.
            performanceCounter.RawValue = 0;

            NonActivityResetTime = nonActivityResetTime;
        }

        /// <summary>
        /// Called before each write. If more than NonActivityResetTime ms have passed since the
        /// previous write, the counter is zeroed before the new change is applied. Reads do not
        /// update lastActivity.
        /// </summary>
        private void checkLastActivityForResetCounter()
        {
            DateTime now = DateTime.Now;

            if (NonActivityResetTime == 0)
                return;

            if (now.CompareTo(lastActivity.AddMilliseconds(NonActivityResetTime)) > 0)
                performanceCounter.RawValue = 0;

            lastActivity = now;

        }

        /// <summary>
        /// Hodnota citace
        /// </summary>
        public long RawValue
        {
            get
            {
                return performanceCounter.RawValue;
            }
            set
            {
                checkLastActivityForResetCounter();

                performanceCounter.RawValue = value;
            }
        }

        /// <summary>
        /// Nazev citace
        /// </summary>
        public string CounterName
        {
            get
            {
                return performanceCounter.CounterName;
            }
        }

        /// <summary>
        /// Zvetsi citac o 1
        /// </summary>
        /// <returns></returns>
        public long Increment()
        {
            checkLastActivityForResetCounter();

            return performanceCounter.Increment();
        }

        /// <summary>
        /// zvetsi citac o 
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public long IncrementBy(long val)
        {
            checkLastActivityForResetCounter();

            return performanceCounter.IncrementBy(val);
        }

        /// <summary>
        /// Zmensi citac o 1
        /// </summary>
        /// <returns></returns>
        public long Decrement()
        {
            checkLastActivityForResetCounter();

            return performanceCounter.Decrement();
        }

        public void RemoveInstance()
        {
            performanceCounter.RemoveInstance();
        }
    }

    /// <summary>
    /// Performance category obsahujici server-related citace
    /// </summary>
    public class AvPerformanceCounterCategory
    {
        internal const string PerformanceCounterCategoryName = "CYVETO_AplikacniServer";
        /// <summary>
        /// 1800000 ms is 30 minutes of inactivity before the count counters reset.
        /// </summary>
        internal const int NonActivityResetTime = 1800000;

        /// <summary>
        /// Pocet prihlasenych uzivatelu
        /// </summary>
        public static AvPerformanceCounter Pc_prihlasehiUzivatele;

        /// <summary>
        /// Pocet dotazu na CYVETODatabazovy server
        /// </summary>
        public static AvPerformanceCounter Pc_pocetDotazu;

        /// <summary>
        /// Cas dotazu na CYVETODatabazovy server
        /// </summary>
        public static AvPerformanceCounter Pc_casDotazu;

        /// <summary>
        /// Pocet ukoncenych transakci na CYVETODatabazovem serveru
        /// </summary>
        public static AvPerformanceCounter Pc_pocetTransakci;

        /// <summary>
        /// Celkovy cas transakci na CYVETODatabazovem serveru
        /// </summary>
        public static AvPerformanceCounter Pc_casTransakci;

        /// <summary>
        /// Pocet vracenych radku z CYVETODatabazoveho serveru
        /// </summary>
        public static AvPerformanceCounter Pc_pocetVracenychRadku;

        /// <summary>
        /// Pocet ulozenych radku na CYVETODatabazovem serveru
        /// </summary>
        public static AvPerformanceCounter Pc_pocetUlozenychRadku;

        /// <summary>
        /// Pocet sestav
        /// </summary>
        public static AvPerformanceCounter Pc_pocetSestav;

        /// <summary>
        /// Pocet top-level vzdalenych volani
        /// </summary>
        public static AvPerformanceCounter Pc_pocetInvoke;

        /// <summary>
        /// Pocet pripadu, kdy byla zapoceta transakce
        /// </summary>
        public static AvPerformanceCounter Pc_pocetZahajenychTransakci;

        /// <summary>
        /// Pocet pripadu, kdy byla transakce ukoncena 'Commitem'
        /// </summary>
        public static AvPerformanceCounter Pc_pocetCommit;

        /// <summary>
        /// Pocet pripadu, kdy byla transakce ukoncena 'Rollbackem'
        /// </summary>
        public static AvPerformanceCounter Pc_pocetRollback;


        /// <summary>
        /// Konstruktor tridy
        /// </summary>
        public AvPerformanceCounterCategory()
        {
        }

        /// <summary>
        /// Size 12 must equal the number of counters created below.
        /// OdstranKategoriiServerovychCitacu compares against this length to detect an outdated
        /// category.
        /// </summary>
        static AvPerformanceCounter[] avPerformanceCounters = new AvPerformanceCounter[12];

        /// <summary>
        /// Dostane AvPerformanceCounter daneho indexu z pole vsech performanceCounteru
        /// </summary>
        /// <param name="index">index counteru</param>
        /// <returns>AvPerformanceCounter</returns>
        public static AvPerformanceCounter GetAvPerformanceCounter(int index)
        {
            return avPerformanceCounters[index];
        }

        /// <summary>
        /// Dostane velikost pole avPerformanceCounters
        /// </summary>
        /// <returns>velikost pole avPerformanceCounters</returns>
        public static int GetAvPerformanceCounterLength()
        {
            return avPerformanceCounters.Length;
        }

        /// <summary>
        /// Vytvori kategorii serverovych citacu a inicializuje vsechny citace pro danou instanci
        /// </summary>
        public static void InicializujKategoriiServerovychCitacu(string nazevInstance)
        {
            // Any failure, such as missing rights to create the category, is swallowed. The static
            // counter fields then stay null, so callers must tolerate that.
            try
            {
                CounterCreationDataCollection retCol = new CounterCreationDataCollection();

                int nonActivityResetTime = NonActivityResetTime;

                // Must run before the Exists check, so that a category with too few counters is
                // recreated with the full set.
                OdstranKategoriiServerovychCitacu();

                CounterCreationData pc_prihlasehiUzivatele = new CounterCreationData("PrihlaseniUzivatele", "Počet přihlášených uživatelů", PerformanceCounterType.NumberOfItems64);
                retCol.Add(pc_prihlasehiUzivatele);

                CounterCreationData pc_pocetDotazu = new CounterCreationData("PocetDotazu", "Počet dotazů na SQLServer",
                    PerformanceCounterType.NumberOfItems64);
                retCol.Add(pc_pocetDotazu);

                CounterCreationData pc_casDotazu = new CounterCreationData("CasDotazu", "Celkový čas dotazů na SQLServer v milisekundách",
                    PerformanceCounterType.NumberOfItems64);
                retCol.Add(pc_casDotazu);

                CounterCreationData pc_pocetTransakci = new CounterCreationData("PocetUkoncenychTransakci", "Celkový počet ukončených transakcí na SQLServeru",
                    PerformanceCounterType.NumberOfItems64);
                retCol.Add(pc_pocetTransakci);

                CounterCreationData pc_casTransakci = new CounterCreationData("CasTransakci", "Celkový čas transakcí na SQLServeru",
                    PerformanceCounterType.NumberOfItems64);
                retCol.Add(pc_casTransakci);

                CounterCreationData pc_pocetVracenychRadku = new CounterCreationData("PocetVracenychRadku", "Celkový počet vrácených řádků z SQLServeru",
                    PerformanceCounterType.NumberOfItems64);
                retCol.Add(pc_pocetVracenychRadku);

                CounterCreationData pc_pocetUlozenychRadku = new CounterCreationData("PocetUlozenychRadku", "Celkový počet uložených řádků na SQLServeru",
                    PerformanceCounterType.NumberOfItems64);
                retCol.Add(pc_pocetUlozenychRadku);

                CounterCreationData pc_pocetSestav = new CounterCreationData("PocetSestav", "Celkový počet sestav",
                    PerformanceCounterType.NumberOfItems64);
                retCol.Add(pc_pocetSestav);

                CounterCreationData pc_pocetInvoke = new CounterCreationData("RemoteCall", "Celkový počet vzdálených volání",
                    PerformanceCounterType.NumberOfItems64);
                retCol.Add(pc_pocetInvoke);

                CounterCreationData pc_pocetZahajenychTransakci = new CounterCreationData("PocetZahajenychTransakci", "Celkový počet zahajených transakcí na SQLServeru",
                    PerformanceCounterType.NumberOfItems64);
                retCol.Add(pc_pocetZahajenychTransakci);

                CounterCreationData pc_pocetCommit = new CounterCreationData("PocetCommit", "Celkový počet transakcí na SQLServeru ukončených výsledekem commit",
                    PerformanceCounterType.NumberOfItems64);
                retCol.Add(pc_pocetCommit);

                CounterCreationData pc_pocetRollback = new CounterCreationData("PocetRollback", "Celkový počet transakcí na SQLServeru ukončených výsledekem rollback",
                    PerformanceCounterType.NumberOfItems64);
                retCol.Add(pc_pocetRollback);

                if (!PerformanceCounterCategory.Exists(PerformanceCounterCategoryName))
                    PerformanceCounterCategory.Create(PerformanceCounterCategoryName, "Čítače CYVETO Aplikačního serveru", PerformanceCounterCategoryType.MultiInstance, retCol);

                // The user count and the two time totals get no inactivity reset; every other
                // counter resets after 30 minutes idle.
                Pc_prihlasehiUzivatele = new AvPerformanceCounter(pc_prihlasehiUzivatele.CounterName, nazevInstance);
                avPerformanceCounters[0] = Pc_prihlasehiUzivatele;

                Pc_pocetDotazu = new AvPerformanceCounter(pc_pocetDotazu.CounterName, nazevInstance, nonActivityResetTime);
                avPerformanceCounters[1] = Pc_pocetDotazu;

                Pc_casDotazu = new AvPerformanceCounter(pc_casDotazu.CounterName, nazevInstance);
                avPerformanceCounters[2] = Pc_casDotazu;

                Pc_pocetTransakci = new AvPerformanceCounter(pc_pocetTransakci.CounterName, nazevInstance, nonActivityResetTime);
                avPerformanceCounters[3] = Pc_pocetTransakci;

                Pc_casTransakci = new AvPerformanceCounter(pc_casTransakci.CounterName, nazevInstance);
                avPerformanceCounters[4] = Pc_casTransakci;

                Pc_pocetVracenychRadku = new AvPerformanceCounter(pc_pocetVracenychRadku.CounterName, nazevInstance, nonActivityResetTime);
                avPerformanceCounters[5] = Pc_pocetVracenychRadku;

                Pc_pocetUlozenychRadku = new AvPerformanceCounter(pc_pocetUlozenychRadku.CounterName, nazevInstance, nonActivityResetTime);
                avPerformanceCounters[6] = Pc_pocetUlozenychRadku;

                Pc_pocetSestav = new AvPerformanceCounter(pc_pocetSestav.CounterName, nazevInstance, nonActivityResetTime);
                avPerformanceCounters[7] = Pc_pocetSestav;

                // Array index order differs from the creation order above: RemoteCall is stored
                // last at index 11.
                Pc_pocetZahajenychTransakci = new AvPerformanceCounter(pc_pocetZahajenychTransakci.CounterName, nazevInstance, nonActivityResetTime);
                avPerformanceCounters[8] = Pc_pocetZahajenychTransakci;

                Pc_pocetCommit = new AvPerformanceCounter(pc_pocetCommit.CounterName, nazevInstance, nonActivityResetTime);
                avPerformanceCounters[9] = Pc_pocetCommit;

                Pc_pocetRollback = new AvPerformanceCounter(pc_pocetRollback.CounterName, nazevInstance, nonActivityResetTime);
                avPerformanceCounters[10] = Pc_pocetRollback;

                Pc_pocetInvoke = new AvPerformanceCounter(pc_pocetInvoke.CounterName, nazevInstance, nonActivityResetTime);
                avPerformanceCounters[11] = Pc_pocetInvoke;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Odstrani kategorii serverovych citacu, pokud obsahuje mene citacu, nez je potreba
        /// </summary>
        public static void OdstranKategoriiServerovychCitacu()
        {
            try
            {
                if (PerformanceCounterCategory.Exists(PerformanceCounterCategoryName))
                {
                    PerformanceCounterCategory category = new PerformanceCounterCategory(PerformanceCounterCategoryName);

                    // vyjom kategorii delame jen tehdy, pokud se lisi jeji pocet citacu od pole avPerformanceCounters
                    if (category.ReadCategory().Count < avPerformanceCounters.Length)
                        PerformanceCounterCategory.Delete(PerformanceCounterCategoryName);
                }
            }
            catch (Exception e)
            {
                EventLog.WriteEntry("Application", e.Message, EventLogEntryType.Warning);
            }
        }
    }
}
