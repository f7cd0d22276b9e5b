/*
 * Applies one decision to a batch of workflow tasks on the server. Each listed task is loaded and
 * stamped with the reply, the confirming login and an ACCEPTED or DECLINE result, and then its
 * workflow is resumed at the task's bookmark.
 */
using CYVETO.MileRio;
using static CYVETO.MileRio.CYVETODataCommunication;

using System.Collections.Generic;

using System.Activities;
using System.Activities.XamlIntegration;
using System.Activities.DurableInstancing;
using System.Activities.Presentation;
using System.Activities.Debugger;

using CYVETO.MileRio.Attribute;


namespace CYVETO.WF4
{
    /// <summary>
    /// Class represent global server side functions for task if need 
    /// </summary>
    [ServerSideAttribute(ServerMode.Both)]
    class cWF4BaseTaskSingl
    {
        [MethodSinglAttribute]
        public void AcceptDeclineTasks(DBGuid sId, List<string> _cWF4BaseTasks, bool _accept, string _odpoved, string _login)
        {
            foreach (var item in _cWF4BaseTasks)
            {
                // A fresh task object is made for each item, so no field carries over between list
                // entries, and an empty list does nothing.
                cWF4BaseTask task = new cWF4BaseTask(sId);
                task.ServerLoad(item);
                task.Odpoved = _odpoved;
                task.KdoToPotvrdil  = _login;
                if (_accept) task.Vysledek = cWF4BaseTask.VysledekEnum.ACCEPTED.ToString();
                else task.Vysledek = cWF4BaseTask.VysledekEnum.DECLINE.ToString();

                //Probuzeni podminky
                System.Activities.WorkflowApplication wfa = Utils.GetWorkFlowInstance(sId, task.WorkflowInstanceId.ToGuid());
                // The updated task is passed as the resume value to the bookmark named by its
                // BookmarkId.
                wfa.ResumeBookmark(task.BookmarkId.ToString(), task);
            }
        }

    }
}
