/*
 * PravaSPodminkama returns true for every ConditionList value except Test and None, and returns
 * false for those two.
 */
using System.Windows.Forms;
using System.Security.Principal;
using System.Security.AccessControl;

namespace CYVETO.MileRio.Security
{
    public class Utils
    {
        #region PravaSPodminkama
        public static bool PravaSPodminkama(ConditionList _conList)
        {
            return _conList != ConditionList.Test && _conList != ConditionList.None ? true : false;
        }
        #endregion
    }
}
