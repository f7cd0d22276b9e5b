/*
 * Holds process-wide settings as static members: the no-database flag, remoting and WCF proxy
 * switches, compression, login options, user type and automated-test settings. The database flag
 * alone is guarded, read through BezimBezDatabaze and changed only through SetBezimBezDatabaze.
 * WriteToTrace builds one timestamped line, sends it to System.Diagnostics.Trace and, while
 * tracing is on with a path set, appends it to TraceFilePath; the two shorter overloads forward to
 * it.
 */
using System;
using System.Data;
using CYVETO.MileRio;

namespace CYVETO.Sys
{
    /// <summary>
    /// Přepínače procesu (bez databáze, bez remotingu, typ uživatele, komprese, WCF) a zápis do trace.
    /// The EDS/SMVS form sets ZakazatRemoting and SetBezimBezDatabaze(true) before anything else.
    /// </summary>
    public static class AvTrace
    {
        public enum TraceType { Info, Warning, Error }

        /// <summary>
        /// Druh uživatele; Standard je běžný uživatel (hlavní okno pak nepřidává do titulku režim).
        /// </summary>
        public enum UserTypeEnum
        {
            /// <summary>
            /// Standard is the first member, so UserType reads Standard until something assigns it.
            /// </summary>
            Standard, User, Admin, System, Developer, Vyvojar, Tester, TestUser, ESTest,
            Automat, automat, AutomatRecorder, AutomatickyTest, TESTOVAC_AUTOMAT_01,
            agendaRemote, IgnorujOdhlasovaniUzivatelu
        }

        /// <summary>
        /// Nastavení automatického testování.
        /// </summary>
        public class AutomatNastaveni
        {
            public string TypAutomatu { get; set; }
            public bool PotlacitVeskereChyby { get; set; }
            public bool AutomatickyZalogovat { get; set; }
            public int PocetRestartAppPoDokonceni { get; set; }
            public int PocetInstanciApp { get; set; }
        }

        /// <summary>
        /// Komprese dat přenášených remotingem: od jaké velikosti (kB) se komprimuje.
        /// </summary>
        public class CompressNastaveni
        {
            public bool Komprimovat { get; set; }
            public int OdJakeVelikosti { get; set; }
        }

        /// <summary>Volání tříd *_Proxy jde přes CallProcedure (remoting/WCF), jinak v procesu.</summary>
        public static bool OnlyOneProxy { get; set; }
        public static bool OneProxyWCF { get; set; }
        public static bool ZakazatRemoting { get; set; }
        public static bool CompressSink { get; set; }
        /// <summary>
        /// Compress and Automat are created when the class loads, so their properties can be set
        /// without a null check unless the field itself is replaced.
        /// </summary>
        public static CompressNastaveni Compress = new CompressNastaveni();
        public static SerializationFormat DataSetRemotingFormat = SerializationFormat.Xml;
        public static bool TestujuAppleDatabazi { get; set; }
        public static bool CasovaneSablony { get; set; }
        public static bool LogujOdhlasovani { get; set; }
        public static bool LogWcf { get; set; }
        public static string LogPathWcf { get; set; }
        public static bool CertLoginEnabled { get; set; }
        public static bool WindowsLoginEnabled = true;
        public static bool jsemNaKlientu = true;
        public static int DeleteUserMinutes = 20;
        public static UserTypeEnum UserType { get; set; }
        public static AutomatNastaveni Automat = new AutomatNastaveni();

        /// <summary>
        /// Název konfiguračního souboru klienta pro daný identifikátor aplikace (např. EDS.config).
        /// </summary>
        public static string FileNameClientConfigApplicationIdentifier
        {
            // Built anew on each read from the application identifier's text plus ".config"; an
            // identifier whose text is EDS gives EDS.config.
            get { return CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier.ToString() + ".config"; }
        }

        public static bool TraceZapnut { get; set; }
        public static string TraceFilePath { get; set; }

        private static bool bezimBezDatabaze;
        public static bool BezimBezDatabaze { get { return bezimBezDatabaze; } }
        public static void SetBezimBezDatabaze(bool hodnota) { bezimBezDatabaze = hodnota; }

        public static void WriteToTrace(string text, object CallingObject = null, TraceType Typ = TraceType.Info, string s = null)
        {
            // Error lines pass even with tracing off; with TraceZapnut false, an Info or Warning
            // call returns here and writes nothing.
            if (!TraceZapnut && Typ != TraceType.Error)
                return;
            // Example: text "Load", a caller of type MainWindow, Warning and s "x" give
            // "14:05:09.042 Warning: Load (MainWindow) [x]"; a string caller is printed as is, and
            // null parts are left out.
            string radek = DateTime.Now.ToString("HH:mm:ss.fff") + " " + Typ + ": " + text
                + (CallingObject == null ? "" : " (" + (CallingObject is string ? CallingObject : CallingObject.GetType().Name) + ")")
                + (s == null ? "" : " [" + s + "]");
            System.Diagnostics.Trace.WriteLine(radek);
            // An Error logged with tracing off reaches only System.Diagnostics.Trace; the file
            // gets lines only while tracing is on and a path is set.
            if (TraceZapnut && !string.IsNullOrEmpty(TraceFilePath))
            {
                // A failed append is swallowed, so a file problem does not reach the caller and
                // the line is just missing from the file.
                try { System.IO.File.AppendAllText(TraceFilePath, radek + Environment.NewLine); }
                catch { }
            }
        }

        /// <summary>
        /// A string third argument selects this overload over the TraceType one; the line is
        /// written as Info with s in brackets.
        /// </summary>
        public static void WriteToTrace(string text, object CallingObject, string s)
        {
            WriteToTrace(text, CallingObject, TraceType.Info, s);
        }

        public static void WriteToTrace(string text, DBGuid sessionId, object CallingObject = null, TraceType traceType = TraceType.Info)
        {
            // The session id's ToString text becomes the bracketed suffix.
            WriteToTrace(text, CallingObject, traceType, sessionId.ToString());
        }
    }
}
