/*
 * Forwards three static calls to the same-named methods of cSVInterakceMailSingl, choosing
 * CallProcedure.Invoke or a new instance per call from AvTrace.OnlyOneProxy. One call takes no
 * arguments, one takes a session id, and one takes a session id with a key, a value and a string
 * array.
 */
using CYVETO.Sys;
using CYVETO.AvisME.Servis;

namespace CYVETO.MileRio
{
    public class cSVInterakceMailSingl_Proxy
    {
        #region Static

        public static void SpustInterakceMailScheduler()
        {
            if (AvTrace.OnlyOneProxy)
            {
                // The empty object array passes no arguments, matching the parameterless target
                // method.
                CallProcedure.Invoke(typeof(cSVInterakceMailSingl), "SpustInterakceMailScheduler", new object[] {  });
            }
            else
            {
                cSVInterakceMailSingl Wrk = new cSVInterakceMailSingl();
                Wrk.SpustInterakceMailScheduler();
            }
        }

        public static void SpustInterakceMail(DBGuid sId)
        {
            if (AvTrace.OnlyOneProxy)
            {
                CallProcedure.Invoke(typeof(cSVInterakceMailSingl), "SpustInterakceMail", new object[] { sId });
            }
            else
            {
                cSVInterakceMailSingl Wrk = new cSVInterakceMailSingl();
                Wrk.SpustInterakceMail(sId);
            }
        }

        public static void SmazatParametryInterakceMail(DBGuid sessionId, string cParametrInterakceKey, string cParametrInterakceValue, string[] typyAkce)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // The array holds four elements. The last one is the typyAkce string array as a
                // single element, not its items spread out.
                CallProcedure.Invoke(typeof(cSVInterakceMailSingl), "SmazatParametryInterakceMail", new object[] { sessionId, cParametrInterakceKey, cParametrInterakceValue, typyAkce });
            }
            else
            {
                cSVInterakceMailSingl Wrk = new cSVInterakceMailSingl();
                Wrk.SmazatParametryInterakceMail(sessionId, cParametrInterakceKey, cParametrInterakceValue, typyAkce);
            }
        }

        #endregion
    }
}
