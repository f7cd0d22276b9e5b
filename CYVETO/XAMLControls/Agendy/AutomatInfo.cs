using System;
using CYVETO.Sys;

namespace CYVETO.XAMLControls.Agendy
{
    /// <summary>
    /// Zprávy automatu (AvTrace.UserType == Automat) o akcích provedených v agendě: píší se do trasování AvTrace,
    /// zpráva s výjimkou jako chyba.
    /// </summary>
    public static class AutomatInfo
    {
        public static void ZapisZpravu(string agendaId, string zprava, bool doTrasovani, Exception ex)
        {
            if (!doTrasovani) return;
            AvTrace.WriteToTrace("Automat, agenda " + agendaId + ": " + zprava + (ex == null ? "" : " - " + ex.Message),
                (object)"AutomatInfo", ex == null ? AvTrace.TraceType.Info : AvTrace.TraceType.Error);
        }
    }
}
