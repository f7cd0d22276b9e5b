/*
 * Static pass-through to CiselnikCacheCislaVerzi. Each method calls it by name through
 * CallProcedure.Invoke when AvTrace.OnlyOneProxy is set; otherwise it creates a new instance and
 * calls it directly. Both routes build a fresh object per call, so the proxy itself holds no
 * state.
 */
using System.Data;
using System.Activities;
using CYVETO.Sys;


namespace CYVETO.MileRio
{
    public class CiselnikCacheCislaVerzi_Proxy
    {
        /// <summary>
        /// vrati tabulku vsech objektu a jejich verzi
        /// </summary>
        public static DataTable GetSeznamObjektu(int posledniKontrolniSoucet)
        {
            // The reflected call returns object, so the result is cast back to DataTable, and a
            // null result stays null.
            if (AvTrace.OnlyOneProxy)
                return (DataTable)CallProcedure.Invoke(typeof(CiselnikCacheCislaVerzi), "GetSeznamObjektu", new object[] {posledniKontrolniSoucet}, null);
            else
            {
                CiselnikCacheCislaVerzi cls = new CiselnikCacheCislaVerzi();
                return cls.GetSeznamObjektu(posledniKontrolniSoucet);
            }
        }

        /// <summary>
        /// Zmena vsech verzi
        /// </summary>
        public static void ZmenVsechnyVerze()
        {
            // An empty argument array is needed because CallProcedure matches the method by
            // parameter count, which is zero here.
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(CiselnikCacheCislaVerzi), "ZmenVsechnyVerze", new object[] { }, null);
            else
            {
                CiselnikCacheCislaVerzi cls = new CiselnikCacheCislaVerzi();
                cls.ZmenVsechnyVerze();
            }
        }

        /// <summary>
        /// Zadany objekt a vsechny ktere ho vyuzivaji, budou oznameny jako zmenene
        /// </summary>
        /// <param name="objektID">nazev ciselniku nebo transakce</param>
        public static void ZmenVerzi(string objektID)
        {
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(CiselnikCacheCislaVerzi), "ZmenVerzi", new object[] { objektID }, null);
            else
            {
                CiselnikCacheCislaVerzi cls = new CiselnikCacheCislaVerzi();
                cls.ZmenVerzi(objektID);
            }
        }
    }
}
