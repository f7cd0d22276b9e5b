/*
 * Fetches all version info from cVersionInfoSingl as a string array, by reflection when
 * AvTrace.OnlyOneProxy is set or by a direct call.
 */
using System.Activities;
using System.Windows.Forms;
using System.Management;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
    public class cVersionInfoSingl_Proxy
    {
        public static string[] GetAllVersionInfoInOne(DBGuid sId)
        {
            if (AvTrace.OnlyOneProxy)
                return (string[])CallProcedure.Invoke(typeof(cVersionInfoSingl), "GetAllVersionInfoInOne", new object[] { sId }, null);
            else
            {
                cVersionInfoSingl cls = new cVersionInfoSingl();
                return cls.GetAllVersionInfoInOne(sId);
            }
        }
    }
}
