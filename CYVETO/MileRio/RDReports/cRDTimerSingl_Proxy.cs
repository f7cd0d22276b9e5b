/*
 * Starts report timers and computes their next send time through cRDTimerSingl, using
 * CallProcedure.Invoke by method name when AvTrace.OnlyOneProxy is set and a new cRDTimerSingl
 * otherwise. The optional server and database names default to null and reach the target as null
 * on both routes.
 */
using System;
using CYVETO.MileRio.RDReports;

namespace CYVETO.MileRio.RDReports
{
	public class cRDTimerSingl_Proxy
    {
        public static void SpustCasovaceScheduler()
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cRDTimerSingl), "SpustCasovaceScheduler", new object[] {  }, null);
            else
            {
                var rDTimerSingl = new cRDTimerSingl();
                rDTimerSingl.SpustCasovaceScheduler();
            }
        }

        public static void SpustCasovace(DBGuid sId, string dbServerName = null, string dbName = null)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cRDTimerSingl), "SpustCasovace", new object[] { sId, dbServerName, dbName }, null);
            else
            {
                var rDTimerSingl = new cRDTimerSingl();
                rDTimerSingl.SpustCasovace(sId, dbServerName, dbName);
            }
        }


        public static void SpustCasovac(DBGuid sId, cRDTimer timer, string dbServerName = null, string dbName = null)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cRDTimerSingl), "SpustCasovac", new object[] { sId, timer, dbServerName, dbName }, null);
			else
			{
                var rDTimerSingl = new cRDTimerSingl();
                rDTimerSingl.SpustCasovac(sId, timer, dbServerName, dbName);
			}
		}
        //-------------------------------------------------------------------------------------------
        public static DateTime SpocitejNasledujiciOdeslani(cRDTimer timer,bool aktualniCas = false)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                return (DateTime)CallProcedure.Invoke(typeof(cRDTimerSingl), "SpocitejNasledujiciOdeslani", new object[] { timer, aktualniCas }, null);
			else
			{
                var rDTimerSingl = new cRDTimerSingl();
                return rDTimerSingl.SpocitejNasledujiciOdeslani(timer, aktualniCas);
			}
		}
	}
}
