/*
 * Static entry points for saving a DMS file and a file container. Each one checks
 * Sys.AvTrace.OnlyOneProxy, then either hands the call to CallProcedure.Invoke by type and method
 * name or runs it on a new local cDMSSouborSingle.
 */
using CYVETO.MileRio;

namespace CYVETO.DMS
{
    public class cDMSSouborSingle_Proxy
    {
        /// <summary>
        /// Metoda pro upload souboru do DMS
        /// </summary>
        /// <param name="dmsSoubor"></param>
        /// <returns></returns>
        public static CYVETO.DMS.cDMSSoubor SaveToSQL(CYVETO.DMS.cDMSSoubor dmsSoubor)
        {
            if (Sys.AvTrace.OnlyOneProxy)
            {
                // The target method is named only by this string, so it must match SaveToSQL on
                // cDMSSouborSingle. The object that comes back is cast to cDMSSoubor.
                return (CYVETO.DMS.cDMSSoubor)CallProcedure.Invoke (typeof(cDMSSouborSingle), "SaveToSQL",new  object[] {dmsSoubor});
            }
			else
			{
                cDMSSouborSingle self = new cDMSSouborSingle();
                return self.SaveToSQL(dmsSoubor);
			}
        }
        /// <summary>
        /// Metoda pro upload container dokumentu do DMS
        /// </summary>
        /// <param name="souborContainer"></param>
        /// <returns></returns>
        public static CYVETO.DMS.cDMSSouborContainer SaveContainer(CYVETO.DMS.cDMSSouborContainer souborContainer)
        {
            if (Sys.AvTrace.OnlyOneProxy)
            {
                return (CYVETO.DMS.cDMSSouborContainer)CallProcedure.Invoke (typeof(cDMSSouborSingle), "SaveContainer",new  object[] {souborContainer});
            }
			else
			{
                // A fresh instance is made for each call, so no instance state is shared between
                // calls.
                cDMSSouborSingle self = new cDMSSouborSingle();
                return self.SaveContainer(souborContainer);
			}
        }
    }
}
