/*
 * Forwards three static calls, each taking a cUzivatel_id string, to the same-named methods of
 * cMsgHandler. Each call chooses CallProcedure.Invoke or a new cMsgHandler according to
 * AvTrace.OnlyOneProxy.
 */
using System;
using CYVETO.Servis;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
    public class cMsgHandler_Proxy
    {
        #region Static 

        public static Boolean JeZpravaNonStatic(string cUzivatel_id)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // Unboxing to Boolean throws NullReferenceException if Invoke returns null.
                return (Boolean)CallProcedure.Invoke(typeof(cMsgHandler), "JeZpravaNonStatic", new object[] { cUzivatel_id });
            }
            else
            {
                // Each call builds its own cMsgHandler, so any instance fields it has last only
                // for this call.
                cMsgHandler Wrk = new cMsgHandler();
                return Wrk.JeZpravaNonStatic(cUzivatel_id);
            }
        }

        public static void OdregistrujNonStatic(string cUzivatel_id)
        {
            if (AvTrace.OnlyOneProxy)
            {
                CallProcedure.Invoke(typeof(cMsgHandler), "OdregistrujNonStatic", new object[] { cUzivatel_id });
            }
            else
            {
                cMsgHandler Wrk = new cMsgHandler();
                Wrk.OdregistrujNonStatic(cUzivatel_id);
            }
        }

        public static void PridejNovouZpravuNonStatic(string cUzivatel_id)
        {
            if (AvTrace.OnlyOneProxy)
            {
                CallProcedure.Invoke(typeof(cMsgHandler), "PridejNovouZpravuNonStatic", new object[] { cUzivatel_id });
            }
            else
            {
                cMsgHandler Wrk = new cMsgHandler();
                Wrk.PridejNovouZpravuNonStatic(cUzivatel_id);
            }
        }

        #endregion
    }
}
