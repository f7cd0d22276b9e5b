/*
 * Subclasses the basic task-creating activity so that the tasks it creates are bound to the
 * TaskPodepisUkol class in the caMivezo assembly.
 */
using System.Activities;

using CYVETO.MileRio;
using CYVETO.WF4;

namespace CYVETO.Sys.Activities.MIVEZO
{
    public class TestUkazUkolTaskActvity : CYVETO.Sys.Activities.OF.VytvorBasicTaskActivity
    {
        protected override void setTaskClass(cWF4BaseTask _task)
        {
            _task.TaskAssembly = "caMivezo";
            _task.TaskClassName = "CYVETO.MIVEZO.WF4.TaskPodepisUkol";

            // Called after the assignments, so the base implementation receives the task with both
            // values already set.
            base.setTaskClass(_task);
        }

    }
}
