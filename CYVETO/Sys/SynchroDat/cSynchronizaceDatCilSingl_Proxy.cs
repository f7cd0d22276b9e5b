/*
 * Forwards three calls to cSynchronizaceDatCilSingl. Each one chooses on AvTrace.OnlyOneProxy
 * between CallProcedure.Invoke, which gets the method name as a string, and a direct call on a new
 * instance. Because of that, no instance state carries over from one call to the next. Data moves
 * as nested dictionaries keyed by strings. The optional skupina is passed on in both paths, and it
 * is null when the caller leaves it out.
 */
namespace CYVETO.Sys.SynchroDat
{
    using CYVETO.MileRio;
    using System.Collections.Generic;

    public class cSynchronizaceDatCilSingl_Proxy
    {
        public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>> VratDataExport(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> kSoucty, string skupina = null)
        {
            if (AvTrace.OnlyOneProxy == true)
            {
                // The object from Invoke is cast to the three-level dictionary. A null result
                // stays null, and an object of any other type throws InvalidCastException.
                return (System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>>) CallProcedure.Invoke(typeof(CYVETO.Sys.SynchroDat.cSynchronizaceDatCilSingl), "VratDataExport", new object[]{kSoucty, skupina}, null);
            }
            else
            {
                cSynchronizaceDatCilSingl o = new cSynchronizaceDatCilSingl();
                return o.VratDataExport(kSoucty, skupina);
            }
        }


        public static Dictionary<string, Dictionary<string, string>> PripravKontrolniSouctyProImport(string skupina = null)
        {
            if (AvTrace.OnlyOneProxy == true)
            {
                return (System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>) CallProcedure.Invoke(typeof(CYVETO.Sys.SynchroDat.cSynchronizaceDatCilSingl), "PripravKontrolniSouctyProImport", new object[]{skupina}, null);
            }
            else
            {
                cSynchronizaceDatCilSingl o = new cSynchronizaceDatCilSingl();
                return o.PripravKontrolniSouctyProImport(skupina);
            }
        }


        public static void NaimportujDataDoDB(Dictionary<string, Dictionary<string, Dictionary<string, object>>> dataKUlozeni, string skupina = null)
        {
            if (AvTrace.OnlyOneProxy == true)
            {
                // Arguments go in an object array in parameter order, and the method name is a
                // plain string. A rename of the target method is therefore not caught by the
                // compiler on this path.
                CallProcedure.Invoke(typeof(CYVETO.Sys.SynchroDat.cSynchronizaceDatCilSingl), "NaimportujDataDoDB", new object[]{dataKUlozeni, skupina}, null);
            }
            else
            {
                cSynchronizaceDatCilSingl o = new cSynchronizaceDatCilSingl();
                o.NaimportujDataDoDB(dataKUlozeni, skupina);
            }
        }
    }
}
