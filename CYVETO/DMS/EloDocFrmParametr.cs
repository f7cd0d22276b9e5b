/*
 * Carries the state a document form needs to decide whether it creates or edits a primary DMS
 * record or an attachment, and which container and record to open. The static factories set
 * different mixes of primary container, primary record, active container and record, and the done
 * flag. The template factory instead stores caller state in private fields that
 * AgendaPrimaryEntity and DocContainerTemplate fall back to. InitOperationCreateEditDocument picks
 * one of three init paths, links an attachment to the primary record and copies the template's app
 * name and enlistments onto the chosen container. SaveAgendaPrimaryEntity later writes the primary
 * record's ID into the agenda entity, so primaryRecord must be set by then.
 */
#region

using System;
using System.ComponentModel;
using CYVETO.MileRio;

#endregion

namespace CYVETO.DMS
{
    public class EloDocFrmParametr
    {
        //naplni, pokud se editujue nebo zakladani nekterym z hlavnich formu
        public PrimaryDocContainer primaryContainer;

        /// <summary>
        /// Replaced in place by GetCreateOrLoadPrimaryRecord with a new or reloaded record; its ID
        /// becomes the parent ID of attachments and the agenda entity's CDokumentDMS_ID.
        /// </summary>
        public cDokumentDMS primaryRecord;
        /// <summary>
        /// Takes precedence over agendaPrimaryEntity in AgendaPrimaryEntity, and
        /// SaveAgendaPrimaryEntity overwrites it with the reloaded entity.
        /// </summary>
        public IObjectDMS primaryEntity;
        /// <summary>
        /// True means the operation works on an attachment of an existing primary; false together
        /// with IsEdit false sends InitOperationCreateEditDocument down the primary path.
        /// </summary>
        public bool primaryContainerDone;

        //napln, kdyz se edituje neco, neceho forma neni cPrimaryDocContainer nebo cContainerRibbonPageGroup
        public BaseDocContainer activeContainer;

        /// <summary>
        /// InitEditAttachment dereferences this, so any parameter that reaches the edit branch,
        /// including a template with isEdit true, needs it non-null.
        /// </summary>
        public cDokumentDMS activeRecord;

        /// <summary>
        /// Fallbacks set only by the template constructor; the public properties return them only
        /// while primaryEntity or primaryContainer is null.
        /// </summary>
        private IObjectDMS agendaPrimaryEntity = null;
        private PrimaryDocContainer docContainerTemplate = null;

        /// <summary>
        /// Only the template constructor assigns it, so parameters from the other factories keep
        /// IsEdit false.
        /// </summary>
        private bool fu;

        public bool IsEdit
        {
            get { return fu; }
            private set { fu = value; }
        }

        /// <summary>
        /// The DefaultValue attribute does not assign the field, so both constructors set
        /// UkladatDoklad to true explicitly.
        /// </summary>
        private bool fv;

        [DefaultValue(true)]
        public bool UkladatDoklad
        {
            get { return fv; }
            set { fv = value; }
        }

        public IObjectDMS AgendaPrimaryEntity
        {
            // Example: a template built with entity A and no primaryEntity returns A; after
            // SaveAgendaPrimaryEntity reloads A into primaryEntity, the reloaded object is
            // returned.
            get { return primaryEntity == null ? agendaPrimaryEntity : primaryEntity; }
        }

        public PrimaryDocContainer DocContainerTemplate
        {
            get { return primaryContainer == null ? docContainerTemplate : primaryContainer; }
        }

        /// <summary>
        /// Leaves primaryContainer and activeContainer null, so container selection later comes
        /// from docContainerTemplate through DocContainerTemplate.
        /// </summary>
        private EloDocFrmParametr(bool isEdit, IObjectDMS agendaPrimaryEntity, PrimaryDocContainer docContainerTemplate, bool primaryContainerDone, cDokumentDMS activeRecord, cDokumentDMS primaryRecord)
        {
            //tzn. v DokumentBase.GetDocumentDms se nebuduse probirat vsechny kombinace
            UkladatDoklad = true;

            IsEdit = isEdit;

            this.agendaPrimaryEntity = agendaPrimaryEntity;
            this.docContainerTemplate = docContainerTemplate;

            this.primaryContainerDone = primaryContainerDone;

            this.activeRecord = activeRecord;
            this.primaryRecord = primaryRecord;
        }

        private EloDocFrmParametr(PrimaryDocContainer primaryContainer, cDokumentDMS primaryRecord, DBGuid sessionId)
        {
            UkladatDoklad = true; //viz výše
            // The null check on primaryContainer applies only when documents are not stored in
            // SQL; in SQL mode a null container is accepted.
            if (!DMSUtils.SaveDocumentsToSQLInsteadOfELO(sessionId))
                if (primaryContainer == null) throw new ArgumentNullException("primaryContainer");
            this.primaryContainer = primaryContainer;
            this.primaryRecord = primaryRecord;
        }

        /// <summary>
        /// Vytvoří template parametr, ukládá se do tempu, počítá se s dalším pokračováním s již existujícím parametrem. 
        /// Tedy obsahuje informace o stavu calleru, z něhož vychází a podle toho se provede další operace volajícího.
        /// </summary>
        /// <param name="isEdit">Jestli jde o editování primarni entity.</param>
        /// <param name="agendaPrimaryEntity">Primarni entita "callera".</param>
        /// <param name="docContainerTemplate">Primarni container "callera"</param>
        /// <param name="primaryContainerDone">Jestli je spravne vyplnen primarni container.</param>
        /// <param name="activeRecord">Aktivni zaznam.</param>
        /// <param name="primaryRecord">Primarni zaznam/DMS.</param>
        public static EloDocFrmParametr TemplateParamsForSaveToSQL(bool isEdit, IObjectDMS agendaPrimaryEntity, PrimaryDocContainer docContainerTemplate, bool primaryContainerDone, cDokumentDMS activeRecord, cDokumentDMS primaryRecord)
        {
            return new EloDocFrmParametr(isEdit, agendaPrimaryEntity, docContainerTemplate, primaryContainerDone, activeRecord, primaryRecord);
        }

        /// <summary>
        /// Editace nebo tvorba dokumentu v sekci hlavicky, vloží objekt primarni entity, kde jde nastaveni primarniho cDokumentDMS zaznamu.
        /// </summary>
        public static EloDocFrmParametr EditOrCreatePrimary(PrimaryDocContainer primaryContainer, cDokumentDMS primaryRecord, IObjectDMS primaryEntity, DBGuid sessionId)
        {
            // Going through the three-argument overload gives primaryContainerDone false before
            // the entity is attached.
            EloDocFrmParametr rtn = EditOrCreatePrimary(primaryContainer, primaryRecord, sessionId);
            rtn.primaryEntity = primaryEntity;
            return rtn;
        }

        public static EloDocFrmParametr CreatePrimary(PrimaryDocContainer primaryContainer, DBGuid sessionId)
        {
            // A null primaryRecord makes GetCreateOrLoadPrimaryRecord create a new record for the
            // current session.
            return EditOrCreatePrimary(primaryContainer, null, sessionId);
        }

        public static EloDocFrmParametr EditOrCreatePrimary(PrimaryDocContainer primaryContainer, cDokumentDMS primaryRecord, DBGuid sessionId)
        {
            return new EloDocFrmParametr(primaryContainer, primaryRecord, sessionId)
            {
                primaryContainerDone = false,
            };
        }

        public static EloDocFrmParametr CreateAttachment(PrimaryDocContainer primaryContainer, cDokumentDMS primaryRecord, DBGuid sessionId)
        {
            // With done true and no activeContainer, InitOperationCreateEditDocument takes the
            // new-attachment branch.
            return new EloDocFrmParametr(primaryContainer, primaryRecord, sessionId)
            {
                primaryContainerDone = true,
            };
        }

        public static EloDocFrmParametr EditAttachment(PrimaryDocContainer primaryContainer, cDokumentDMS primaryRecord, BaseDocContainer activeContainer, cDokumentDMS activeRecord, DBGuid sessionId)
        {
            // These three values are read by InitEditAttachment and by the primary-ID link in
            // InitOperationCreateEditDocument, so they are checked up front.
            if (primaryRecord == null) throw new ArgumentNullException("primaryRecord");
            if (activeContainer == null) throw new ArgumentNullException("activeContainer");
            if (activeRecord == null) throw new ArgumentNullException("activeRecord");
            return new EloDocFrmParametr(primaryContainer, primaryRecord, sessionId)
            {
                primaryContainerDone = true,
                activeContainer = activeContainer,
                activeRecord = activeRecord,
            };
        }

        /// <summary>
        /// Creates a new record when none exists, reloads it when it has a non-blank ID, and
        /// otherwise returns the unsaved record unchanged; the result is also stored back in
        /// primaryRecord.
        /// </summary>
        public cDokumentDMS GetCreateOrLoadPrimaryRecord()
        {
            if (primaryRecord == null)
            {
                primaryRecord = new cDokumentDMS(Session.Current.ID);
            }
            else if (!string.IsNullOrWhiteSpace(primaryRecord.ID))
            {
                primaryRecord = (cDokumentDMS)primaryRecord.ClientLoad(primaryRecord.ID);
            }

            return primaryRecord;
        }

        /// <summary>
        /// Returns 1 for the primary path, 2 for editing an attachment and 0 for a new attachment.
        /// Trace for CreateAttachment: IsEdit false, done true, activeContainer null, so
        /// InitNewAttachment runs, 0 is returned and the record gets primaryRecord.ID as its
        /// parent.
        /// </summary>
        public int InitOperationCreateEditDocument(ref cDokumentDMS dokumentDMS, ref BaseDocContainer cont)
        {
            int iCreateEditOrPrimary = 0;

            // Checked first, so IsEdit true with done false still goes to the edit branch, not the
            // primary one.
            if (!IsEdit && !primaryContainerDone)
            {
                iCreateEditOrPrimary = InitCreateEditPrimary(ref dokumentDMS, ref cont);
            }
            else if (activeContainer != null || IsEdit)
            {
                iCreateEditOrPrimary = InitEditAttachment(ref dokumentDMS, ref cont);
            }
            else
            {
                InitNewAttachment(ref dokumentDMS, ref cont);
            }

            // Whenever primaryContainerDone is true, primaryRecord must be non-null here.
            if (primaryContainerDone) dokumentDMS.CDokumentDMS_id = primaryRecord.ID;

            // Runs after every branch, so a fresh AttachmentDocContainer also receives the
            // template's settings.
            SetEnlistmentToContainer(ref cont);

            return iCreateEditOrPrimary;
        }

        public int InitCreateEditPrimary(ref cDokumentDMS dokumentDMS, ref BaseDocContainer cont)
        {
            int iCreateEditOrPrimary = 1;
            // Can be null if neither primaryContainer nor the template container was supplied.
            cont = DocContainerTemplate;

            dokumentDMS = GetCreateOrLoadPrimaryRecord();

            return iCreateEditOrPrimary;
        }

        public int InitEditAttachment(ref cDokumentDMS dokumentDms, ref BaseDocContainer cont)
        {
            int iCreateEditOrPrimary = 2;

            // Prefers the explicit active container and falls back to the primary template.
            if (activeContainer != null) cont = activeContainer;
            else cont = DocContainerTemplate;
            dokumentDms = activeRecord;
            // A record without an ID is used as given; one with an ID is replaced by its reloaded
            // copy.
            if (!string.IsNullOrWhiteSpace(dokumentDms.ID)) dokumentDms = (cDokumentDMS)dokumentDms.ClientLoad(dokumentDms.ID);

            return iCreateEditOrPrimary;
        }

        public void InitNewAttachment(ref cDokumentDMS dokumentDMS, ref BaseDocContainer cont)
        {
            // Always replaces whatever container the caller passed, while a caller-supplied record
            // is kept.
            cont = new AttachmentDocContainer();

            if (dokumentDMS == null)
            {
                dokumentDMS = new cDokumentDMS(Session.Current.ID);
            }

            // The new attachment inherits the primary record's Typ.
            if (primaryRecord != null) dokumentDMS.Typ = primaryRecord.Typ;
        }

        public void SetEnlistmentToContainer(ref BaseDocContainer cont)
        {
            PrimaryDocContainer template = DocContainerTemplate;
            // Without a template the container is left untouched; otherwise its three properties
            // are overwritten.
            if (template == null) return;
            cont.CYVETOAppName = template.CYVETOAppName;
            cont.BasicEnlistment = template.BasicEnlistment;
            cont.AdditionalEnlistment = template.AdditionalEnlistment;
        }

        /// <summary>
        /// Returns true only when the entity was actually saved.
        /// </summary>
        public bool SaveAgendaPrimaryEntity()
        {
            bool rtn = false;
            // Same condition as the primary path, so only a newly created primary links the agenda
            // entity.
            if (!IsEdit && !primaryContainerDone)
            {
                if (AgendaPrimaryEntity != null)
                {
                    if (!string.IsNullOrEmpty(AgendaPrimaryEntity.ID))
                    {
                        // Reloading replaces primaryEntity, so AgendaPrimaryEntity afterwards
                        // returns the reloaded object; an entity without an ID is linked as it is.
                        primaryEntity = (IObjectDMS)AgendaPrimaryEntity.ClientLoad(AgendaPrimaryEntity.ID);
                    }
                    AgendaPrimaryEntity.CDokumentDMS_ID = primaryRecord.ID;
                    // When UkladatDoklad is false the link is set only in memory and the method
                    // returns false.
                    if (UkladatDoklad)
                    {
                        AgendaPrimaryEntity.ClientSave();
                        rtn = true;
                    }
                }
            }
            return rtn;
        }
    }
}
