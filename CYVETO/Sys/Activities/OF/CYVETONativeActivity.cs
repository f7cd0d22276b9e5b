/*
 * Base class for workflow activities that log their own run. Execute writes a start entry, runs
 * the subclass hook cyvetoExecute, and then writes either an end entry or a pause entry. Any
 * exception is logged as an error and aborts the workflow instance. CacheMetadata raises
 * DostalJsemId the first time the runtime-assigned Id becomes non-empty. The designer attribute
 * relies on this event to learn the Id.
 */
using System;
using System.Activities;
using System.Activities.Presentation;
using System.Activities.Presentation.Toolbox; //toolbox
using System.Activities.Presentation.Model; //Model
using System.Activities.Presentation.PropertyEditing; //PropertyEditing
using System.Activities.Presentation.View; //View

using System.ComponentModel;

using CYVETO.MileRio;

namespace CYVETO.Sys.Activities.OF
{
    using WF4 = CYVETO.WF4;

    /// <summary>
    /// funkce pro logování a ermnit
    /// </summary>
    [Designer(typeof(CYVETOActivityDesigner))]
    public abstract class CYVETONativeActivity : NativeActivity, IAktivitaSDesignerem // opět musí být abstract
    {
        #region IAktivitaSDesignerem
        /// <summary>
        /// Exposes Activity.Id through the interface, so designers can read it without knowing the
        /// concrete activity type.
        /// </summary>
        string IAktivitaSDesignerem.Id
        {
            get { return this.Id; }
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised from CacheMetadata with this activity as sender; designers cast the sender to
        /// Activity.
        /// </summary>
        public event EventHandler DostalJsemId;
        #endregion


        #region Members
        /// <summary>
        /// Remembers the first non-empty Id, so DostalJsemId fires at most once per activity
        /// instance.
        /// </summary>
        private string lastId;
        #endregion


        #region CYVETO

        protected override void Execute(NativeActivityContext context)
        {
            CYVETO.MileRio.DBGuid sId = WF4.Utils.GetSessionIdForWF();

            // Every log call in this block uses sId, so all entries of one run share a session.
            try
            {
                WF4.Utils.ZapisDoLogu(sId, context.WorkflowInstanceId, this.Id, string.Format("Spuštění activity {0}", VratPopisAktivity()), WF4.Utils.TypLoguEnum.Zakladni);

                cyvetoExecute(sId, context);
                
                // ActivityPrerusiBookmark is read after cyvetoExecute returns; when it is true, a
                // pause entry replaces the end entry.
                if (!ActivityPrerusiBookmark)
                    WF4.Utils.ZapisDoLogu(sId, context.WorkflowInstanceId, this.Id, string.Format("Ukončení activity {0}", VratPopisAktivity()), WF4.Utils.TypLoguEnum.Zakladni);
                else
                    WF4.Utils.ZapisDoLogu(sId, context.WorkflowInstanceId, this.Id, string.Format("Pozastavení activity {0}", VratPopisAktivity()), WF4.Utils.TypLoguEnum.Zakladni);
            }
            catch (Exception ex)
            {
                WF4.Utils.ZapisDoLogu(sId, context.WorkflowInstanceId, this.Id, string.Format("Chyba v aktivitě {0}, {1}", VratPopisAktivity(), ex.ToString()), WF4.Utils.TypLoguEnum.Error);
                // The exception is not rethrown; after the error entry is written, the whole
                // workflow instance is aborted with it.
                context.Abort(ex);
            }
        }
        #endregion

        #region to be spodded

        protected override void CacheMetadata(System.Activities.NativeActivityMetadata metadata)
        {
            // ještě se nepočítá..dokud není zmáčknuté...teprve po vykreslení atd...se něco načítá
            base.CacheMetadata(metadata);

            // Id is empty until the runtime assigns it, so the event fires on the first
            // CacheMetadata call after assignment.
            if (!string.IsNullOrEmpty(this.Id) && string.IsNullOrEmpty(lastId))
            {
                lastId = this.Id;
                if (DostalJsemId != null) DostalJsemId(this, new EventArgs());
            }
        }

        /// <summary>
        /// Returning true lets cyvetoExecute create bookmarks; the workflow runtime rejects
        /// bookmark creation when CanInduceIdle is false.
        /// </summary>
        protected override bool CanInduceIdle
        {
            get { return true; }
        }
        #endregion


        #region Methods

        /// <summary>
        /// Text placed into the log messages; it defaults to ToString.
        /// </summary>
        protected virtual string VratPopisAktivity()
        {
            return this.ToString();
        }
        /// <summary>
        /// Empty by default; subclasses put their work here, and Execute wraps it with logging and
        /// error handling.
        /// </summary>
        protected virtual void cyvetoExecute(DBGuid sId, NativeActivityContext context)
        {
            
        }
        #endregion

        /// <summary>
        /// Subclasses that leave the activity waiting on a bookmark return true, so Execute logs a
        /// pause instead of an end.
        /// </summary>
        protected virtual bool ActivityPrerusiBookmark { get { return false; } }

    }
}
