/*
 * Forwards AcceptDeclineTasks to cWF4BaseTaskSingl with sId, the List<string> _cWF4BaseTasks, the
 * _accept flag, _odpoved and _login. CallProcedure.Invoke carries the call when
 * AvTrace.OnlyOneProxy is true, and otherwise a new instance runs it. The arguments keep the same
 * order on both paths.
 */
namespace CYVETO.WF4
{
    using Sys;
    using System.Collections.Generic;
    using WF4;
    using CYVETO.MileRio;


    public class cWF4BaseTaskSingl_Proxy
    {
        # region Operations

        public static void AcceptDeclineTasks(DBGuid sId, List<string> _cWF4BaseTasks, bool _accept, string _odpoved, string _login)
        {
            if (AvTrace.OnlyOneProxy == true)
            {
                CallProcedure.Invoke(typeof(cWF4BaseTaskSingl), "AcceptDeclineTasks", new object[] { sId, _cWF4BaseTasks, _accept, _odpoved, _login }, null);
            }
            else
            {
                cWF4BaseTaskSingl o = new cWF4BaseTaskSingl();
                o.AcceptDeclineTasks(sId, _cWF4BaseTasks, _accept, _odpoved, _login);
            }
        }

        # endregion

    } // class
}
