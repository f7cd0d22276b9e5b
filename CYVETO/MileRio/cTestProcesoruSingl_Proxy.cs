/*
 * Forwards four static calls to cTestProcesoruSingl, choosing CallProcedure.Invoke or a new
 * instance per call from AvTrace.OnlyOneProxy. Three methods return a String: one takes a repeat
 * count and two take nothing. TestSpojeniDoDatabaze returns a DataTable for a session id and two
 * repeat counts.
 */
using System;
using CYVETO.Servis;
using CYVETO.Sys;
using System.Data;

namespace CYVETO.MileRio
{
    public class cTestProcesoruSingl_Proxy
    {
        #region Static 

        public static String provedNarocnouAkci(int pocetOpakovaniSQL)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // The int count is boxed into the object array, and the result is cast back to
                // String, with null passing through.
                return (String)CallProcedure.Invoke(typeof(cTestProcesoruSingl), "provedNarocnouAkci", new object[] { pocetOpakovaniSQL });
            }
            else
            {
                cTestProcesoruSingl Wrk = new cTestProcesoruSingl();
                return Wrk.provedNarocnouAkci(pocetOpakovaniSQL);
            }
        }

        public static String provedCyvetoFibonacci()
        {
            if (AvTrace.OnlyOneProxy)
            {
                // The empty object array passes no arguments, matching the parameterless target.
                return (String)CallProcedure.Invoke(typeof(cTestProcesoruSingl), "provedCyvetoFibonacci", new object[] {  });
            }
            else
            {
                cTestProcesoruSingl Wrk = new cTestProcesoruSingl();
                return Wrk.provedCyvetoFibonacci();
            }
        }

        public static String provedCyvetoPrimes()
        {
            if (AvTrace.OnlyOneProxy)
            {
                return (String)CallProcedure.Invoke(typeof(cTestProcesoruSingl), "provedCyvetoPrimes", new object[] {  });
            }
            else
            {
                cTestProcesoruSingl Wrk = new cTestProcesoruSingl();
                return Wrk.provedCyvetoPrimes();
            }
        }

        public static DataTable TestSpojeniDoDatabaze(DBGuid sId, int pocetOpakovaniSQL, int pocetOpakovaniSS)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // Both int counts are boxed. Their order, pocetOpakovaniSQL then pocetOpakovaniSS,
                // mirrors the parameter order. Swapping them in the array would still compile,
                // since both are plain objects there.
                return (DataTable)CallProcedure.Invoke(typeof(cTestProcesoruSingl), "TestSpojeniDoDatabaze", new object[] { sId, pocetOpakovaniSQL, pocetOpakovaniSS });
            }
            else
            {
                cTestProcesoruSingl Wrk = new cTestProcesoruSingl();
                return Wrk.TestSpojeniDoDatabaze(sId, pocetOpakovaniSQL, pocetOpakovaniSS);
            }
        }

        #endregion
    }
}
