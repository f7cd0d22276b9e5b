/*
 * Base for workflow code activities. It logs the start, end and failure of each run around the
 * overridable cyvetoExecute. It raises DostalJsemId once, the first time metadata caching sees a
 * non-empty Id.
 */
using CYVETO.MileRio;
using CYVETO.WF4;
using Utils = CYVETO.WF4.Utils;
using System;
using System.Activities;
using System.Activities.Validation;

namespace CYVETO.Sys.Activities.OF
{
    [System.ComponentModel.Designer(typeof(CYVETOActivityDesigner))]
    public abstract class CYVETOCodeActivity : System.Activities.CodeActivity, IAktivitaSDesignerem
    {
        private string lastId;

        public event System.EventHandler DostalJsemId;

        public CYVETOCodeActivity()
        { }

        /// <summary>
        /// The session id is read before the try so the error entry can use it. The exception is
        /// rethrown after logging so the workflow still sees the failure.
        /// </summary>
        protected override void Execute(CodeActivityContext context)
        {
            DBGuid sId = Utils.GetSessionIdForWF();
            try
            {
                Utils.ZapisDoLogu(sId, context.WorkflowInstanceId, this.Id, string.Format("Spuštění activity {0}", VratPopisAktivity()), Utils.TypLoguEnum.Zakladni);
                cyvetoExecute(sId, context);
                Utils.ZapisDoLogu(sId, context.WorkflowInstanceId, this.Id, string.Format("Ukončení activity {0}", VratPopisAktivity()), Utils.TypLoguEnum.Zakladni);
            }
            catch (Exception e)
            {
                Utils.ZapisDoLogu(sId, context.WorkflowInstanceId, this.Id, string.Format("Chyba v aktivitě {0}, {1}", VratPopisAktivity(), e.ToString()), Utils.TypLoguEnum.Error);
                throw;
            }
        }

        protected override void CacheMetadata(CodeActivityMetadata metadata)
        {
            base.CacheMetadata(metadata);
            // lastId keeps the first non-empty Id, so the event fires at most once per instance
            // even if CacheMetadata runs again.
            if (!string.IsNullOrEmpty(this.Id) && string.IsNullOrEmpty(lastId))
            {
                this.lastId = this.Id;
                if (DostalJsemId != null)
                    this.DostalJsemId(this, new EventArgs());
            }
        }

        protected virtual string VratPopisAktivity()
        {
            return this.ToString();
        }

        protected virtual void cyvetoExecute(DBGuid sId, CodeActivityContext context)
        { }

        string IAktivitaSDesignerem.Id => this.Id;
    }
}
