using System.Activities;
using System.Data;
using System.Data.SqlClient;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Static proxy for saving and deleting document headers with their lines; both branches take
    /// the same arguments.
    /// </summary>
    public class cHlavickaDokladuSingle_Proxy
    {
        /// <summary>
        /// Ulozi hlavicku a radky
        /// </summary>
        /// <param name="hlavicka">hlavicka s hodnotami</param>
        /// <param name="dt">seznam radku</param>
        /// <returns>vraci ID hlavicky</returns>
        public static string SaveAll(cHlavickaDokladuSmall hlavicka, DataTable dt)
        {
            // The header and the DataTable of lines travel as one argument array so they are saved
            // in a single call.
            if (AvTrace.OnlyOneProxy)
                return (string)CallProcedure.Invoke(typeof(cHlavickaDokladuSingle), "SaveAll", new object[] { hlavicka, dt }, null);
            else
            {
                cHlavickaDokladuSingle cls = new cHlavickaDokladuSingle();
                return cls.SaveAll(hlavicka, dt);
            }
        }
        /// <summary>
        /// Ulozi hlavicku a radky dokladu.
        /// </summary>
        /// <param name="hlavicka">hlavicka s hodnotami.</param>
        /// <param name="dt">seznam radku.</param>
        /// <returns>vraci ID ulozeneho zaznamu a ID ulozenych radku.</returns>
        public static NH_HlavickaIDUlozeneRadky SaveAllAndReturnRecords(cHlavickaDokladuSmall hlavicka, DataTable dt)
        {
            // The result is cast to NH_HlavickaIDUlozeneRadky, so the remote method must return
            // that type or null.
            if (AvTrace.OnlyOneProxy)
                return (NH_HlavickaIDUlozeneRadky)CallProcedure.Invoke(typeof(cHlavickaDokladuSingle), "SaveAllAndReturnRecords", new object[] { hlavicka, dt }, null);
            else
            {
                cHlavickaDokladuSingle cls = new cHlavickaDokladuSingle();
                return cls.SaveAllAndReturnRecords(hlavicka, dt);
            }
        }
        /// <summary>
        /// Fyzicky smaze vybrany zaznam, nebo vsechny v hlavicce
        /// </summary>
        /// <param name="hlavicka">id xml prijmky</param>
        /// <param name="guid">1. id - zaznamu</param>
        public static void HardDeleteRadky(cHlavickaDokladuSmall hlavicka, string guid)
        {
            // Per the method summary, guid selects one line to delete or, otherwise, all lines of
            // the header.
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cHlavickaDokladuSingle), "HardDeleteRadky", new object[] { hlavicka, guid }, null);
            else
            {
                cHlavickaDokladuSingle cls = new cHlavickaDokladuSingle();
                cls.HardDeleteRadky(hlavicka, guid);
            }
        }
    }
}
