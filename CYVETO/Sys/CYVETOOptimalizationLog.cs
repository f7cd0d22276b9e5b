/*
 * Times actions with a stopwatch and writes each duration to the trace under the category
 * "CYVETOOptimalizationLog". A Begin call builds a record, starts its stopwatch and stores it in a
 * shared dictionary under a fresh Guid, which it returns. The matching End call removes that
 * record, stops the stopwatch and writes one trace line. Header records are written flush left and
 * action records are indented by two spaces, so actions read as nested under their header in the
 * output.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace CYVETO.Sys
{
    /// <summary>
    /// Měření doby trvání akcí pro optimalizaci: hlavička (spuštění agendy, načtení číselníků) a
    /// akce uvnitř ní (načtení dat). Begin* vrací klíč, End* s ním zapíše dobu do trasování.
    /// </summary>
    public static class CYVETOOptimalizationLog
    {
        public enum ActionTypeEnum { Loading, Custom }

        private class Zaznam
        {
            public string Popis;
            public bool Hlavicka;
            public Stopwatch Stopky;
        }

        /// <summary>
        /// Records still running, keyed by the Guid given to the caller; every access is under a
        /// lock on this dictionary, so Begin and End may run on different threads.
        /// </summary>
        private static readonly Dictionary<Guid, Zaznam> otevrene = new Dictionary<Guid, Zaznam>();

        /// <summary>
        /// The zobrazit argument is not read; the record is always a header.
        /// </summary>
        public static Guid BeginHeader(object objekt, string metoda, string popis, bool zobrazit)
        {
            return begin(objekt, metoda, popis, true);
        }

        public static void EndHeader(Guid klic)
        {
            end(klic, null);
        }

        public static Guid BeginAction(object objekt, string metoda, string popis, ActionTypeEnum typ)
        {
            // The action type is put before the description, e.g. typ Loading and popis "orders"
            // give "Loading: orders".
            return begin(objekt, metoda, typ + ": " + popis, false);
        }

        public static void EndAction(Guid klic)
        {
            end(klic, null);
        }

        /// <summary>
        /// Adds the row count to the trace line; zobrazit is not read.
        /// </summary>
        public static void EndAction(Guid klic, int pocetRadku, bool zobrazit)
        {
            end(klic, pocetRadku);
        }

        private static Guid begin(object objekt, string metoda, string popis, bool hlavicka)
        {
            Guid klic = Guid.NewGuid();
            // Gives "TypeName.metoda: popis", with an empty type name when objekt is null, e.g.
            // ".Load: x".
            Zaznam z = new Zaznam { Popis = string.Format("{0}.{1}: {2}", objekt == null ? "" : objekt.GetType().Name, metoda, popis), Hlavicka = hlavicka, Stopky = Stopwatch.StartNew() };
            lock (otevrene)
                otevrene[klic] = z;
            return klic;
        }

        /// <summary>
        /// Neznámý (už ukončený) klíč se ignoruje.
        /// </summary>
        private static void end(Guid klic, int? pocetRadku)
        {
            Zaznam z;
            lock (otevrene)
            {
                // An unknown key, or a second End with the same key, returns without writing
                // anything.
                if (!otevrene.TryGetValue(klic, out z))
                    return;
                otevrene.Remove(klic);
            }
            z.Stopky.Stop();
            // E.g. an action of 120 ms with 5 rows writes "  X.Load: Loading: orders (120 ms,
            // řádků 5)".
            Trace.WriteLine(string.Format("{0}{1} ({2} ms{3})", z.Hlavicka ? "" : "  ", z.Popis, z.Stopky.ElapsedMilliseconds, pocetRadku.HasValue ? ", řádků " + pocetRadku.Value : ""), "CYVETOOptimalizationLog");
        }
    }
}
