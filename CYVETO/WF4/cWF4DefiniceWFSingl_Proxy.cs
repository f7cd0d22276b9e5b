/*
 * Static entry points that forward six operations to cWF4DefiniceWFSingl. Each method checks
 * AvTrace.OnlyOneProxy on every call. When the flag is true, it hands CallProcedure.Invoke the
 * target type, the method name as a string and the arguments in parameter order. When it is false,
 * it constructs a new cWF4DefiniceWFSingl and calls the same method, so nothing is shared between
 * calls made through this class. Methods that return a value cast what Invoke returns, while the
 * void ones discard it.
 */
namespace CYVETO.WF4
{
    using Sys;
    using System;
    using System.Activities;
    using System.Data;
    using WF4;
    using CYVETO.MileRio;

    public class cWF4DefiniceWFSingl_Proxy
    {
        # region Operations

        public static void StartActivity(DBGuid sId, DBGuid cUzivatel_id, string _cWF4DefiniceWF_id, cWF4ParametrSpusteni _arguments = null)
        {
            if (AvTrace.OnlyOneProxy == true)
            {
                // _arguments defaults to null but is still placed in the array, so the array has
                // four entries even when the caller omits it.
                CallProcedure.Invoke(typeof(cWF4DefiniceWFSingl), "StartActivity", new object[] { sId, cUzivatel_id, _cWF4DefiniceWF_id, _arguments }, null);
            }
            else
            {
                cWF4DefiniceWFSingl o = new cWF4DefiniceWFSingl();
                o.StartActivity(sId, cUzivatel_id, _cWF4DefiniceWF_id, _arguments);
            }
        }

        public static WorkflowApplication GetWorkFlowInstance(DBGuid sId, System.Guid _workflowInstanceId)
        {
            if (AvTrace.OnlyOneProxy == true)
            {
                // The returned object is cast to System.Activities.WorkflowApplication. A null
                // result passes through as null, and any other type throws InvalidCastException.
                return (System.Activities.WorkflowApplication) CallProcedure.Invoke(typeof(cWF4DefiniceWFSingl), "GetWorkFlowInstance", new object[] { sId, _workflowInstanceId }, null);
            }
            else
            {
                cWF4DefiniceWFSingl o = new cWF4DefiniceWFSingl();
                return o.GetWorkFlowInstance(sId, _workflowInstanceId);
            }
        }

        public static void StornoWokflowActivity(DBGuid sId, string _cWF4SpusteneWF_id)
        {
            if (AvTrace.OnlyOneProxy == true)
            {
                // The name strings on this path repeat the method names letter for letter,
                // including Wokflow. Keep them in step if a method is renamed, because the
                // compiler does not check them.
                CallProcedure.Invoke(typeof(cWF4DefiniceWFSingl), "StornoWokflowActivity", new object[] { sId, _cWF4SpusteneWF_id }, null);
            }
            else
            {
                cWF4DefiniceWFSingl o = new cWF4DefiniceWFSingl();
                o.StornoWokflowActivity(sId, _cWF4SpusteneWF_id);
            }
        }

        public static void OznacWokflowJakoUkoncene(DBGuid sId, string _cWF4SpusteneWF_id, string _dalsiInfo)
        {
            if (AvTrace.OnlyOneProxy == true)
            {
                CallProcedure.Invoke(typeof(cWF4DefiniceWFSingl), "OznacWokflowJakoUkoncene", new object[] { sId, _cWF4SpusteneWF_id, _dalsiInfo }, null);
            }
            else
            {
                cWF4DefiniceWFSingl o = new cWF4DefiniceWFSingl();
                o.OznacWokflowJakoUkoncene(sId, _cWF4SpusteneWF_id, _dalsiInfo);
            }
        }
        public static string GetActualWokflowActivityID(DBGuid sId, string _cWF4SpusteneWF_id)
        {
            if (AvTrace.OnlyOneProxy == true)
            {
                // This is a reference-type cast, so a null result from Invoke comes back as null.
                return (System.String) CallProcedure.Invoke(typeof(cWF4DefiniceWFSingl), "GetActualWokflowActivityID", new object[] { sId, _cWF4SpusteneWF_id }, null);
            }
            else
            {
                cWF4DefiniceWFSingl o = new cWF4DefiniceWFSingl();
                return o.GetActualWokflowActivityID(sId, _cWF4SpusteneWF_id);
            }
        }

        public static void SaveGrid2GridAgendaDefinice(DBGuid sId, string cWF4SDefiniceWF_id, DataTable inserted, DataTable deleted)
        {
            if (AvTrace.OnlyOneProxy == true)
            {
                // Both DataTable arguments are passed on untouched by this method, in the order
                // inserted then deleted, matching the target's parameters.
                CallProcedure.Invoke(typeof(cWF4DefiniceWFSingl), "SaveGrid2GridAgendaDefinice", new object[] { sId, cWF4SDefiniceWF_id, inserted, deleted }, null);
            }
            else
            {
                cWF4DefiniceWFSingl o = new cWF4DefiniceWFSingl();
                o.SaveGrid2GridAgendaDefinice(sId, cWF4SDefiniceWF_id, inserted, deleted);
            }
        }
        # endregion
    } // class
}
