/*
 * Workflow activity that records an approval task and pauses the workflow until it is resumed with
 * that task. Execution finds the running-workflow record for the current instance, then fills in,
 * saves and outputs the id of a new cWF4BaseTask. It then creates a bookmark named by that id. On
 * resumption the returned task is saved again, the accepted flag and answer are output, and a log
 * entry is written. Subclasses can adjust the task through setTaskClass before it is saved, and
 * can replace the resume handling.
 */
using System;
using System.Activities;
using System.Activities.Presentation.PropertyEditing;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using CYVETO.MileRio;
using static CYVETO.MileRio.CYVETODataCommunication;
using CYVETO.WF4;
using Utils = CYVETO.WF4.Utils;
using CYVETO.WF4.PropertyValueEditors;

namespace CYVETO.Sys.Activities.OF
{
    [ToolboxBitmap(typeof(EmbeddedResourceFinder), "CYVETO.Sys.WF4.Activities.task.ico")]
    [Description("Tato aktivita vytvoří požadavek do WF na schválení nebo zamítnutí.")]
    public class VytvorBasicTaskActivity : CYVETONativeActivity
    {
        [RequiredArgument]
        [Description("Tento text se objeví jako hlavní text požadavku.")]
        public InArgument<string> Popis { get; set; }

        [Editor(typeof(WF4RoleDPVE), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [Description("Komu je požadavek určen.")]
        public string Login { get; set; }

        [Editor(typeof(WF4MoznostOdeslatMailTaskDPVE), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [Description("Jestli se má odesílat mail s upozorněním na task.")]
        public string OdesilatMail { get; set; }

        [Description("Pro další WF se může použít identifikátor požadavku.")]
        public OutArgument<Guid> CWF4BaseTask_id { get; set; }

        [Description("Pro další WF se může použít výsledek, jestli byl požadavek akceptován nebo ne.")]
        public OutArgument<bool> Potvrzeno { get; set; }

        [Description("Odpověď na požadavek. Je možno tuto uložit do proměnné a použít dále ve WF.")]
        public OutArgument<string> Odpoved { get; set; }

        protected override void cyvetoExecute(DBGuid sId, NativeActivityContext context)
        {
            String popis = context.GetValue(Popis);
            String login = Login;

            // Both instance ids are compared as strings.
            Expression<Func<cWF4SpusteneWF, bool>> lambda = HL => HL.WorkFlowInstanceId.ToString() == context.WorkflowInstanceId.ToString();
            CYVETODataProviderParameters standardFactory = null;
            var spusteneWF = cWF4SpusteneWF.LoadToList(sId, lambda, standardFactory);

            // The first matching record is used, so at least one must exist for the current
            // workflow instance.
            DBGuid sSpusteneWF_id = (DBGuid)spusteneWF[0].ID;

            cWF4BaseTask task = new cWF4BaseTask(sId);
            task.Popis = popis;
            // The login is resolved to a user id, and the running-workflow id is passed along with
            // it.
            task.CUzivatel_id = Utils.GeUzivatelIDFromLogin(sId, login, sSpusteneWF_id.ToString());
            task.Vysledek = cWF4BaseTask.VysledekEnum.IN_PROGRESS.ToString();
            task.ActivityInstanceId = context.ActivityInstanceId;
            task.WorkflowInstanceId = context.WorkflowInstanceId;
            task.DatumVzniku = MileRio.Enviroment.ServerInfo.Now;
            task.OdesilatMail = OdesilatMail;
            // The id is generated before setTaskClass runs, so the hook can see it. BookmarkId is
            // set after the hook, so a BookmarkId set by the hook is overwritten.
            task.ID = Guid.NewGuid().ToString();
            setTaskClass(task);
            task.BookmarkId = task.ID;
            task.ServerSave();

            // The id is parsed back from its string form into a Guid.
            CWF4BaseTask_id.Set(context, new Guid(task.ID));

            // Whatever resumes this bookmark must use the task id as its name and pass a
            // cWF4BaseTask as the value, because the callback casts it.
            context.CreateBookmark(task.ID, onBookmarkCallback);
        }

        protected virtual void setTaskClass(cWF4BaseTask _task)
        {
        }

        /// <summary>
        /// Forwards to a virtual method so subclasses can change the resume handling.
        /// </summary>
        private void onBookmarkCallback(NativeActivityContext context, Bookmark bookmark, object val)
        {
            CYVETOOnBookmarkCallback(context, bookmark, val);
        }

        protected virtual void CYVETOOnBookmarkCallback(NativeActivityContext context, Bookmark bookmark, object val)
        {
            cWF4BaseTask task = (cWF4BaseTask)val;
            task.ServerSave();
            // Only the ACCEPTED result gives true; every other result gives false.
            Potvrzeno.Set(context, task.Vysledek.ToString() == cWF4BaseTask.VysledekEnum.ACCEPTED.ToString());
            Odpoved.Set(context, task.Odpoved.ToString());
            Utils.ZapisDoLogu(task.SessionId, context.WorkflowInstanceId, this.Id,
                String.Format("Task byl {0}, odpověď: {1}, task vyřídil: {2}",
                    task.Vysledek, task.Odpoved, task.KdoToPotvrdil), Utils.TypLoguEnum.Zakladni);
        }

        /// <summary>
        /// Must be true because cyvetoExecute creates a bookmark; Workflow Foundation refuses
        /// bookmarks from activities that cannot idle.
        /// </summary>
        protected override bool CanInduceIdle
        {
            get { return true; }
        }

        protected override bool ActivityPrerusiBookmark
        {
            get { return true; }
        }
    }
}
