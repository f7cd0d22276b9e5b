using System;
using CYVETO.MileRio;

namespace CYVETO.Sys
{
    /// <summary>
    /// Minimal AvTrace (written under the MileRio core issue with the members MileRio files use; the start
    /// issue owns the full class). Switches of the process and the trace output.
    /// </summary>
    public static class AvTrace
    {
        public enum TraceType { Info, Warning, Error }

        public enum UserTypeEnum { Normal, System, Developer, TestUser, Automat, AutomatRecorder, agendaRemote, IgnorujOdhlasovaniUzivatelu }

        public class AutomatNastaveni
        {
            public bool PotlacitVeskereChyby { get; set; }
        }

        /// <summary>Calls of the *_Proxy classes go through CallProcedure (remoting/WCF) when true, else in process.</summary>
        public static bool OnlyOneProxy { get; set; }
        public static bool ZakazatRemoting { get; set; }
        public static bool TestujuAppleDatabazi { get; set; }
        public static bool CasovaneSablony { get; set; }
        public static bool LogujOdhlasovani { get; set; }
        public static string LogPathWcf { get; set; }
        public static int DeleteUserMinutes = 20;
        public static UserTypeEnum UserType { get; set; }
        public static AutomatNastaveni Automat = new AutomatNastaveni();

        private static bool bezimBezDatabaze;
        public static bool BezimBezDatabaze { get { return bezimBezDatabaze; } }
        public static void SetBezimBezDatabaze(bool hodnota) { bezimBezDatabaze = hodnota; }

        public static void WriteToTrace(string text, object CallingObject = null, TraceType Typ = TraceType.Info, string s = null)
        {
            System.Diagnostics.Trace.WriteLine(Typ + ": " + text + (s == null ? "" : " [" + s + "]"));
        }

        public static void WriteToTrace(string text, object CallingObject, string s)
        {
            WriteToTrace(text, CallingObject, TraceType.Info, s);
        }

        public static void WriteToTrace(string text, DBGuid sessionId, object CallingObject = null, TraceType traceType = TraceType.Info)
        {
            WriteToTrace(text, CallingObject, traceType, sessionId.ToString());
        }
    }
}
