/*
 * Forwards three static calls to cSynchronizaceDatCilSingl. The types line up across them.
 * PripravKontrolniSouctyProImport returns Dictionary<String, Dictionary<String, String>>, the type
 * VratDataExport accepts. VratDataExport returns the three-level dictionary type that
 * NaimportujDataDoDB accepts. So each result can be passed to the next call without conversion.
 */
using System;
using System.Collections.Generic;
using CYVETO.Sys;
using CYVETO.Sys.SynchroDat;

namespace CYVETO.MileRio
{
    public class cSynchronizaceDatCilSingl_Proxy
    {
        #region Static

        public static Dictionary<String, Dictionary<String, Dictionary<String, Object>>> VratDataExport(Dictionary<String, Dictionary<String, String>> kSoucty)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // The cast must match the full nested generic type exactly. A dictionary with any
                // other type arguments throws InvalidCastException.
                return (Dictionary<String, Dictionary<String, Dictionary<String, Object>>>)CallProcedure.Invoke(typeof(cSynchronizaceDatCilSingl), "VratDataExport", new object[] { kSoucty });
            }
            else
            {
                cSynchronizaceDatCilSingl Wrk = new cSynchronizaceDatCilSingl();
                return Wrk.VratDataExport(kSoucty);
            }
        }

        public static Dictionary<String, Dictionary<String, String>> PripravKontrolniSouctyProImport()
        {
            if (AvTrace.OnlyOneProxy)
            {
                // The empty object array passes no arguments, matching the parameterless target.
                return (Dictionary<String, Dictionary<String, String>>)CallProcedure.Invoke(typeof(cSynchronizaceDatCilSingl), "PripravKontrolniSouctyProImport", new object[] {  });
            }
            else
            {
                cSynchronizaceDatCilSingl Wrk = new cSynchronizaceDatCilSingl();
                return Wrk.PripravKontrolniSouctyProImport();
            }
        }

        public static void NaimportujDataDoDB(Dictionary<String, Dictionary<String, Dictionary<String, Object>>> dataKUlozeni)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // dataKUlozeni goes into the array as one element, and the Invoke result is
                // discarded.
                CallProcedure.Invoke(typeof(cSynchronizaceDatCilSingl), "NaimportujDataDoDB", new object[] { dataKUlozeni });
            }
            else
            {
                cSynchronizaceDatCilSingl Wrk = new cSynchronizaceDatCilSingl();
                Wrk.NaimportujDataDoDB(dataKUlozeni);
            }
        }

        #endregion
    }
}
