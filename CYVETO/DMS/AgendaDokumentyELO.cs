/*
 * Builds a sub-agenda that shows the DMS documents attached to a business object as a tree, with a
 * MenuDokumentyElo driving its actions. Every constructor stores the owning container, record and
 * entity through setProperty, builds a DataProSeznam source and then calls init. init creates the
 * tree, picks the menu variant and ties tree selection to the menu. The add and edit parameter
 * methods pass the stored owner fields by ref to DMSUtilsServer, so the agenda's view of its owner
 * can change after each call. In ERMS mode the agenda checks a SIP package's attached documents
 * when it closes, and a static helper lists documents queued for electronic dispatch and asks
 * whether to send them.
 */
using System;
using CYVETO.WinControls.Agendy;
using CYVETO.MileRio;
using CYVETO.MileRio.DataSource;
using System.ComponentModel;
using CYVETO.XAMLControls.Agendy;
using CYVETO.WinControls.Basic;
using System.Windows.Forms;
using System.Runtime.Remoting;
using CYVETO.Prizpusobeni;
using CYVETO.AvisME.SpisovaSluzba;
using CYVETO.AvisME.eDokladovyPriloh;
using CYVETO.DMS;
using System.Data;
using CYVETO.AvisME.ERMSSpravaElektronickychDokumentu;
using CYVETO.AvisME.ERMSSpravaElektronickychDokumentu.DataSources;
using System.ServiceProcess;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.Sys;

namespace CYVETO.DMS
{
    /// <summary>
    /// Document tree sub-agenda. The constructor overloads differ in how the grid source is built
    /// and which flags reach init, but every one ends in init, so Seznam and AvMenu are set once
    /// construction returns.
    /// </summary>
    public class AgendaDokumentyElo : PraAgenda
    {

        /// <summary>
        /// Prefix for right names. The load-checking constructors append the document type and
        /// "_load", so for a type T the right checked is "cDokumentDMST_load"; the history tab also
        /// receives this value.
        /// </summary>
        public const string GuidProPravocDokumentDMS = "cDokumentDMS";

        /// <summary>
        /// The owner of the listed documents, held in three forms. setProperty requires the
        /// container and record to share one DMS ID when both are given, and the add and edit
        /// parameter methods may replace all three through ref arguments.
        /// </summary>
        internal PrimaryDocContainer agendaPrimaryContainer;
        internal cDokumentDMS agendaPrimaryRecord;
        internal IObjectDMS agendaPrimaryEntity;

        /// <summary>
        /// Evidence number of the SIP package, used only to word the messages of the
        /// attached-document check.
        /// </summary>
        private string sipEvidencniCislo;

        #region konstanty pro registraci jednotlivých cudlíků do práv
        public const string cDokumentDMS_SmazVazbuNaDMS = "_SmazVazbuNaDMS";
        /// <summary>
        /// GUID pro práva cudlíku "Odeslat do emailové schránky"
        /// </summary>
        public const string cDokumentDMS_MailBox = "_MailBox";
        /// <summary>
        /// GUID pro práva cudlíku "Tisk do docházky"
        /// </summary>
        public const string cDokumentDMS_Printer = "_Printer";
        #endregion
        #region konstruktory

        /// <summary>
        /// Delegát pro metodu která se provede po podpesání, potvrzení orazítkování, vypravení a zacheckinu do elektronické výpravny v menu
        /// </summary>
        /// <param name="agendaHlavnihoObjektu"></param>
        /// <param name="hlavniObjekt"></param>
        /// <returns>true - provedla se vytovrba dpis v péčině, false - neprovedla se tvorbá dpisu v Péčině</returns>
        public delegate bool PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoElaDelegate(PraAgenda agendaHlavnihoObjektu, IObjectDMS hlavniObjekt, cDokumentDMS cdoc);

        /// <summary>
        /// Předává metodu pro menu pro PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla
        /// </summary>
        public PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoElaDelegate PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla
        {
            // Both accessors cast AvMenu to MenuDokumentyElo, so they work only after init has
            // installed the menu. The delegate is stored on the menu, not on the agenda.
            get { return ((MenuDokumentyElo)AvMenu).PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla; }
            set { ((MenuDokumentyElo)AvMenu).PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla = value; }
        }

        /// <summary>
        /// Write-only fallback: ParamProPridani uses this container when no primary container is
        /// set.
        /// </summary>
        public PrimaryDocContainer BackupDocContainer
        {
            set { backupDocContainer = value; }
        }
        #endregion

        #region atributy

        /// <summary>
        /// Třída umožňující instanciaci AgendaDokumentyElo a efektivní získání dokumentů.
        /// </summary>
        /// <typeparam name="B">Třída typu SmallBaseObject implementující <see cref="IObjectDMS">IObjectDMS</see> zahrnující metodu SaveDocumentsToSQLInsteadOfELO.</typeparam>
        /// <typeparam name="C">Potomek třídy <see cref="PrimaryDocContainer">PrimaryDocContainer</see>.</typeparam>
        public static AgendaDokumentyElo CreateAgendaDocumentyElo<B, C>(string cBusinessObject_id, PraAgenda nadAgenda, string popisDoNadpisu, string idAgendy = null) where B : SmallBaseObject, IObjectDMS where C : PrimaryDocContainer
        {
            // Creates the business object of type B with the session ID, loads it by
            // cBusinessObject_id through the remote wrapper, and then uses its CDokumentDMS_ID to
            // decide whether the agenda starts from a new container or from the stored DMS record.
            Type t = typeof(B);

            SmallBaseObject business = (SmallBaseObject)(new RemoteObjectClientWrapper<B>((B)Activator.CreateInstance(t, Session.Current.ID))).RemoteObject;

            business = (SmallBaseObject)(B)business.ClientLoad(cBusinessObject_id);
            cDokumentDMS dokument = null;

            C container = default(C);
            C primarniContainer = default(C);
            // Constructor arguments for C: the loaded business object, plus idAgendy when it is
            // given. C needs a matching public constructor, or Activator.CreateInstance throws.
            object[] par = new object[1] { business };

            if (idAgendy != null)
                par = new object[2] { business, idAgendy };

            // This container is built only when documents are stored in SQL instead of ELO;
            // otherwise it stays null.
            if (DMSUtils.SaveDocumentsToSQLInsteadOfELO(Session.Current.ID))
            {
                primarniContainer = (C)Activator.CreateInstance(typeof(C), par);
            }

            // Exactly one of container and dokument ends up set: a new container when the object
            // has no DMS document yet, otherwise the cDokumentDMS record loaded by that ID.
            if (((IObjectDMS)business).CDokumentDMS_ID.IsNull)
            {
                container = (C)Activator.CreateInstance(typeof(C), par);
            }
            else
            {
                dokument = new cDokumentDMS(Session.Current.ID);
                dokument = (cDokumentDMS)dokument.ClientLoad((((IObjectDMS)business).CDokumentDMS_ID).ToString());
            }

            PrimaryDocContainer backupContainer = (PrimaryDocContainer)primarniContainer;

            // The container built for SQL storage is passed in the docContainerTemplate slot, not
            // through BackupDocContainer.
            AgendaDokumentyElo agenda = new AgendaDokumentyElo(nadAgenda, popisDoNadpisu, container,
                dokument, business, backupContainer);

            return agenda;
        }

        /// <summary>
        /// Chains to the spProGrid overload with "cDokumentyProvazane" as the grid procedure, so
        /// the grid lists documents linked to the entity by its ID and SQL object name.
        /// </summary>
        public AgendaDokumentyElo(PraAgenda nadAgenda, string popisDoNadpisu,
            PrimaryDocContainer primaryContainer, cDokumentDMS primaryRecord, IObjectDMS agendaPrimaryEntity, PrimaryDocContainer docContainerTemplate = null)
            : this(nadAgenda, popisDoNadpisu, primaryContainer, primaryRecord, agendaPrimaryEntity, "cDokumentyProvazane", docContainerTemplate)
        {
            
        }

        public bool ZobrazitMenuOdeslatPisemnostDoElVypravny
        {
            get { return zobrazitMenuOdeslatPisemnostDoElVypravny; }
        }

        private bool zobrazitMenuOdeslatPisemnostDoElVypravny = false;

        /// <summary>
        /// True when init built the ERMS variant of the menu; the close handler acts only in that
        /// mode.
        /// </summary>
        private bool spustiloERMS = false;

        /// <summary>
        /// Starts true, meaning view and refresh only. The SIP constructor clears it when the SIP's
        /// state allows checking attached documents, and init passes it to the ERMS menu, so it
        /// must be decided before init runs.
        /// </summary>
        private bool pouzeZobrazitAObnovit = true;
        /// <summary>
        /// SIP constructor. It lists the entity's linked documents filtered by cERMSSIP_id and
        /// builds the ERMS menu; agendaPrimaryEntity must not be null, because its ID and SQL
        /// object name are read directly.
        /// </summary>
        public AgendaDokumentyElo(PraAgenda nadAgenda, string popisDoNadpisu, PrimaryDocContainer primaryContainer, cDokumentDMS primaryRecord, IObjectDMS agendaPrimaryEntity, string cERMSSIP_id, string sipEvidencniCislo, PrimaryDocContainer docContainerTemplate = null)
            : base(nadAgenda, "DokumentDMS" + popisDoNadpisu, "DokumentDMS")
        {
            setProperty(popisDoNadpisu, primaryContainer, primaryRecord, agendaPrimaryEntity, docContainerTemplate);
            jsemPodAgenda = true;

            DataProSeznam zdroj = new DataProSeznam("cDokumentyProvazane", Session.Current.ID);
            zdroj.ID = agendaPrimaryEntity.ID;
            zdroj.AdditionalParms.Add("objectName", agendaPrimaryEntity.SQLObjectName);
            zdroj.AdditionalParms.Add("cERMSSIP_id", cERMSSIP_id);

            // Registered only in this constructor, so only SIP agendas run the attached-document
            // check when they close.
            this.BeforeCloseEvent += new CancelEventHandler(AgendaDokumentyElo_BeforeCloseEvent);
            this.sipEvidencniCislo = sipEvidencniCislo;

            // Decided before init, because init hands pouzeZobrazitAObnovit to the menu
            // constructor.
            if (cERMSSIPSingl_Proxy.MoznoZkontrolovatPripojeneDokumenty(cERMSSIP_id, Session.Current.ID))
                pouzeZobrazitAObnovit = false;

            // The sixth flag, bezimzERMS, selects the ERMS menu. In that branch init uses only
            // pouzeZobrazitAObnovit, so the other flags here do not reach the menu.
            init(zdroj, false, true, false, false, false, true);
        }

        /// <summary>
        /// Built by init; ObnovStromPokudExistuje checks it for null before refreshing.
        /// </summary>
        private AvTreeViewSCudly tree = null;
        internal PrimaryDocContainer docContainerTemplate = null;
        private PrimaryDocContainer backupDocContainer = null;

        /// <summary>
        /// Set when the grid source had no owning record or entity, so its ID was filled from a
        /// default Guid instead.
        /// </summary>
        internal bool mamDefaultniZdroj = false;

        /// <summary>
        /// Zda tato agenda je podřízená.
        /// </summary>
        public readonly bool jsemPodAgenda = false;

        /// <summary>
        /// Indikuje zda je dostupná akce pro přidání dokumentů z mailu
        /// </summary>
        public bool addFromMailVisible = false;
        /// <summary>
        /// Indikuje zda je dostupná akce pro přidání dokumentů z tiskárny
        /// </summary>
        public bool addFromPrinterVisible = true;
        /// <summary>
        /// Chains to the overload that takes four flags, passing them all as false.
        /// </summary>
        public AgendaDokumentyElo(PraAgenda nadAgenda, string popisDoNadpisu,
            PrimaryDocContainer primaryContainer, cDokumentDMS primaryRecord, IObjectDMS agendaPrimaryEntity, DataProSeznam zdroj, PrimaryDocContainer docContainerTemplate = null)
            : this(nadAgenda, popisDoNadpisu, primaryContainer, primaryRecord, agendaPrimaryEntity, zdroj, false, false, false, false, docContainerTemplate)
        {
        }

        /// <summary>
        /// Refuses construction unless the user has the load right for the document type, taken
        /// from the container or else from the record. With neither present, the right checked is
        /// just "_load".
        /// </summary>
        public AgendaDokumentyElo(PraAgenda nadAgenda, string popisDoNadpisu,
            PrimaryDocContainer primaryContainer, cDokumentDMS primaryRecord, IObjectDMS agendaPrimaryEntity, DataProSeznam zdroj,
            bool readOnly, bool polozkyPodepsatOrazitkovat, bool polozkaVypravit, bool kontrolovatPristup, bool zobrazitMenuOdeslatPisemnostDoElVypravny, bool zobrazitStitky = false, PrimaryDocContainer docContainerTemplate = null)
            : base(nadAgenda, "DokumentDMS" + popisDoNadpisu, "DokumentDMS")
        {
            string guidDownload = "";

            if (primaryContainer != null)
                guidDownload = AgendaDokumentyElo.GuidProPravocDokumentDMS + primaryContainer.DocumentType.ToString();
            else if (primaryRecord != null)
                guidDownload = AgendaDokumentyElo.GuidProPravocDokumentDMS + BaseDocContainer.AbbrevAsDocumentType(primaryRecord.Typ.ToString()).ToString();

            // Checked before anything is stored, so a denied user gets AccessDeniedException and
            // no agenda state is built.
            if (!Session.Current.Rights.IsAccessExecute(guidDownload + "_load"))
                throw new MileRio.Exceptions.AccessDeniedException("Přístup k funkci odmítnut.");

            this.setProperty(popisDoNadpisu, primaryContainer, primaryRecord, agendaPrimaryEntity, docContainerTemplate);
            jsemPodAgenda = true;
            // Without a supplied source, the generic document grid is used, keyed by the primary
            // record's ID.
            if (zdroj == null)
            {
                zdroj = new DataProSeznam("cDokumentDMS_Grid", Session.Current.ID);

                if (this.agendaPrimaryRecord != null)
                    zdroj.ID = agendaPrimaryRecord.ID;
                else
                {
                    zdroj.ID = new Guid().ToString();
                    mamDefaultniZdroj = true;
                }
            }
            // This is the only overload that forwards zobrazitMenuOdeslatPisemnostDoElVypravny and
            // zobrazitStitky to init; the others pass fixed values.
            init(zdroj, readOnly, polozkyPodepsatOrazitkovat, polozkaVypravit, kontrolovatPristup, zobrazitMenuOdeslatPisemnostDoElVypravny,
                false, zobrazitStitky);
        }

        /// <summary>
        /// Same access check and default source as the previous overload, but the dispatch-menu and
        /// label flags are always off.
        /// </summary>
        public AgendaDokumentyElo(PraAgenda nadAgenda, string popisDoNadpisu,
            PrimaryDocContainer primaryContainer, cDokumentDMS primaryRecord, IObjectDMS agendaPrimaryEntity, DataProSeznam zdroj,
            bool readOnly, bool polozkyPodepsatOrazitkovat, bool polozkaVypravit, bool kontrolovatPristup, PrimaryDocContainer docContainerTemplate = null)
            : base(nadAgenda, "DokumentDMS" + popisDoNadpisu, "DokumentDMS")
        {
                string guidDownload = "";

                if (primaryContainer != null)
                    guidDownload = AgendaDokumentyElo.GuidProPravocDokumentDMS + primaryContainer.DocumentType.ToString();
                else if (primaryRecord != null)
                    guidDownload = AgendaDokumentyElo.GuidProPravocDokumentDMS + BaseDocContainer.AbbrevAsDocumentType(primaryRecord.Typ.ToString()).ToString();

                if (!Session.Current.Rights.IsAccessExecute(guidDownload + "_load"))
                    throw new MileRio.Exceptions.AccessDeniedException("Přístup k funkci odmítnut.");
            
            this.setProperty(popisDoNadpisu, primaryContainer, primaryRecord, agendaPrimaryEntity, docContainerTemplate);
            jsemPodAgenda = true;
            if (zdroj == null)
            {
                zdroj = new DataProSeznam("cDokumentDMS_Grid", Session.Current.ID);

                if (this.agendaPrimaryRecord != null)
                    zdroj.ID = agendaPrimaryRecord.ID;
                else
                {
                    zdroj.ID = new Guid().ToString();
                    mamDefaultniZdroj = true;
                }
            }
            init(zdroj, readOnly, polozkyPodepsatOrazitkovat, polozkaVypravit, kontrolovatPristup, false, false, false);
        }

        /// <summary>
        /// The caller chooses the grid procedure. The source is keyed by the entity's ID and SQL
        /// object name, or by a default Guid when there is no entity.
        /// </summary>
        public AgendaDokumentyElo(PraAgenda nadAgenda, string popisDoNadpisu,
            PrimaryDocContainer primaryContainer, cDokumentDMS primaryRecord, IObjectDMS agendaPrimaryEntity, string spProGrid, PrimaryDocContainer docContainerTemplate = null)
            : base(nadAgenda, "DokumentDMS" + popisDoNadpisu, "DokumentDMS")
        {
            this.setProperty(popisDoNadpisu, primaryContainer, primaryRecord, agendaPrimaryEntity, docContainerTemplate);
            jsemPodAgenda = true;

            DataProSeznam zdroj = new DataProSeznam(spProGrid, Session.Current.ID);
            if (agendaPrimaryEntity != null)
            {
                zdroj.ID = agendaPrimaryEntity.ID;
                zdroj.AdditionalParms.Add("objectName", agendaPrimaryEntity.SQLObjectName);
            }
            else
            {
                zdroj.ID = new Guid().ToString();
                mamDefaultniZdroj = true;
            }

            bool zobrazitStitky = false;
            // nadAgenda is read here without a null check, so this overload needs a parent agenda.
            // Only the ten listed agenda IDs set the flag; any other ID leaves it false.
            switch (nadAgenda.ID)
            {
                case "FA_PRIJATE_FAKTURY":
                case "FA_VYDANE_FAKTURY":
                case "FA_OSTATNI_PRIJMY":
                case "AC_ZAVAZKY_ZALOZENI":
                case "AC_POHLEDAVKY_ZALOZENI":
                case "FA_OSTATNI_PLATBY":
                case "SO_OBJEDNAVKY":
                case "SO_SMLOUVY":
                case "RT_ZAZNAM":
                case "UT_INVPROTOKOL":
                    zobrazitStitky = true;
                    break;
            }
            init(zdroj, false, zobrazitStitky, false, false, false, false, false);

        }

        /// <summary>
        /// Top-level agenda built from a definition: no owner fields are set, the generic document
        /// grid is loaded without an ID, and jsemPodAgenda stays false.
        /// </summary>
        public AgendaDokumentyElo(IDefiniceAgendy agenda)
            : base(agenda)
        {
            init(new DataProSeznam("cDokumentDMS_Grid", Session.Current.ID), false, false, false, false, false, false, false);
        }

        /// <summary>
        /// Callback run after the user agrees to send; its return value becomes the result of
        /// ShowRegisteredDocumentsList.
        /// </summary>
        public delegate bool ShowRegisteredDocumentsListDelegate();

        /// <summary>
        /// Vrací uložené dokumenty formou seznamu ve kterém jsou pouze dokumenty CheckedIn.
        /// A zobrazí TreeView s dokumenty a zeptá se zda chce uživatel je přidat do elektronické výpravny.
        /// </summary>
        /// <param name="dt">Tabulka.</param>
        /// <param name="method">Delegát v případě že je povoleno posílání do EV.</param>
        /// <param name="checkSign">Nastaví se že se má provést kontrola zda je hlavní dokument podepsán. Pokud se to má nastavit pro hlavní dokument skriptem vloží se tam to nastavení = True. Jelikož v datové krabici<br/>
        /// podepisuje docela dost programu. Jelikož jsou to programy které se nedotkly potřeby EV, tak by to mělo chytnout tu kontrolu.</param>
        /// <returns></returns>
        public static bool ShowRegisteredDocumentsList(DataTable dt, ShowRegisteredDocumentsListDelegate method)
        {
            // Shorthand that always requires a signed main document.
            return ShowRegisteredDocumentsList(dt, method, true);
        }

        public static bool ShowRegisteredDocumentsList(DataTable dt, ShowRegisteredDocumentsListDelegate method, bool checkSign)
        {
            bool result = false;

            DataTable dtRDL = null;
            DataRow rDL = null;

            bool mamPodepsanyDokument = false;

            foreach (DataRow dr in dt.Rows)
            {
                // Only rows with a dispatch entry are listed. A row counts as the signed main
                // document when it has no parent cDokumentDMS_id and a true elektronickyPodpis.
                // Example: queued rows A (no parent, signed) and B (parent A, unsigned) give a
                // two-row list and allow the question, while a signed B alone would not.
                if (dr["cSsElektronickaVypravnaDokumentDMS_id"] != DBNull.Value)
                {
                    if (dr["cDokumentDMS_id"] == DBNull.Value && dr["elektronickyPodpis"] != DBNull.Value && (bool)dr["elektronickyPodpis"])
                        mamPodepsanyDokument = true;

                    // The display table is created lazily, so it stays null when no row is queued,
                    // which leads to the last message below.
                    if (dtRDL == null)
                    {
                        dtRDL = new DataTable();
                        dtRDL.Columns.Add("Název");
                        dtRDL.Columns.Add("Č. j. MF");
                        dtRDL.Columns.Add("Datum", typeof(DateTime));
                        dtRDL.Columns.Add("Elektronický podpis", typeof(bool));
                        dtRDL.Columns.Add("Časové razítko", typeof(bool));
                    }

                    rDL = dtRDL.NewRow();
                    rDL["Název"] = dr["jmeno"];
                    rDL["Č. j. MF"] = dr["cislo"];
                    rDL["Datum"] = dr["cas"];
                    rDL["Elektronický podpis"] = dr["elektronickyPodpis"];
                    rDL["Časové razítko"] = dr["casoveRazitko"];
                    dtRDL.Rows.Add(rDL);
                }
            }

            // Once the table exists it always has at least one row, because it is created just
            // before its first row is added.
            if (dtRDL != null && dtRDL.Rows.Count > 0)
            {
                // With checkSign false the signature requirement is skipped; otherwise at least
                // one signed top-level queued row is needed.
                if(!checkSign || mamPodepsanyDokument)
                {
                    // The default button is No. On Yes the result is true, unless a callback is
                    // given, in which case the callback's return value decides.
                    if (DialogResult.Yes == AvMessageBoxDetail.Show("Písemnost obsahuje tyto dokumenty zařazené do elektronické výpravny, přejete si písemnost do elektronické výpravny odeslat?", "Info", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2, true, dtRDL, "Dokumenty zařazené do elektronické výpravny:"))
                    {
                        result = true;
                        if(method != null)
                            result = method();
                    }
                }
                else
                {
                    // Both refusal paths show a message and return false.
                    CYVETOAplication.MessageBox.Show("Hlavní dokument písemnosti není elektronicky podepsán a zařazen do elektronické výpravny, písemnost nelze elektronicky vypravit datovou zprávou.");
                }
            }
            else
            {
                CYVETOAplication.MessageBox.Show("Písemnost neobsahuje žádné dokumenty zařazené do elektronické výpravny, písemnost nelze elektronicky vypravit datovou zprávou.");
            }

            return result;
        }

        /// <summary>
        /// Replaces only the record. The container and entity stay as they are, and the ID match
        /// that setProperty enforces is not rechecked.
        /// </summary>
        public void SetPrimaryRecord(cDokumentDMS dokument)
        {
            agendaPrimaryRecord = dokument;
        }

        /// <summary>
        /// When both the container and the record are given, the container must be an
        /// EloDocumentContainer (the cast throws otherwise) whose ID equals the record's DmsID, or
        /// ArgumentException is thrown.
        /// </summary>
        private void setProperty(string popisDoNadpisu,
            PrimaryDocContainer primaryContainer, cDokumentDMS primaryRecord, IObjectDMS agendaPrimaryEntity, PrimaryDocContainer docContainerTemplate)
        {
            if (primaryContainer != null && primaryRecord != null)
            {
                if (!primaryRecord.DmsID.Equals(((EloDocumentContainer)primaryContainer).ID))
                {
                    throw new ArgumentException("Neodpovídá ID na primaryContainer a primaryRecord");
                }
            }
            this.docContainerTemplate = docContainerTemplate;
            agendaPrimaryContainer = primaryContainer;
            agendaPrimaryRecord = primaryRecord;
            this.agendaPrimaryEntity = agendaPrimaryEntity;

            // The label breaks the caption over two lines; the heading above the agenda keeps it
            // on one line.
            this.Label = "Dokumenty k" + "\n" + popisDoNadpisu;
            this.NadpisNadAgendou = "Dokumenty k " + popisDoNadpisu;
        }

        /// <summary>
        /// Nastavení AgendaDokumentyElo.
        /// </summary>
        private void init(DataProSeznam zdroj,
            bool readOnly, bool polozkyPodepsatOrazitkovat, bool polozkaVypravit, bool kontrolovatPristup, bool zobrazitMenuOdeslatPisemnostDoElVypravny, bool bezimzERMS, bool zobrazitStitky = false)
        {
            AvTrace.WriteToTrace("Begin AgendaDokumentyElo", this, Session.Current.ID.ToString());

            // Each row hangs under the row whose ID equals its cDokumentDMS_ID, is titled by
            // jmeno, and is drawn with the image at its imgIndex. The images must be added in this
            // order, since the indices 0 to 9 are positional.
            tree = new AvTreeViewSCudly();
            tree.IDParentIdentifier = "cDokumentDMS_ID";
            tree.IDText = "jmeno";
            tree.AddImage(@"\Images\univerzalni\blank.ico"); // 0
            tree.AddImage(@"\Images\univerzalni\sign.ico"); // 1
            tree.AddImage(@"\Images\univerzalni\signTimeStamp.ico"); // 2
            tree.AddImage(@"\Images\univerzalni\elVypravna.ico"); // 3
            tree.AddImage(@"\Images\univerzalni\elVypravnaPodpis.ico"); // 4
            tree.AddImage(@"\Images\univerzalni\elVypravenyMail.ico"); // 5
            tree.AddImage(@"\Images\univerzalni\elVypravenyMailDoruceny.ico"); // 6
            tree.AddImage(@"\Images\univerzalni\elDorucenka.ico"); // 7
            tree.AddImage(@"\Images\univerzalni\elNedorucenka.ico"); // 8
            tree.AddImage(@"\Images\univerzalni\vystupniFormatDokumentu.ico"); // 9
            tree.ImageIndexField = "imgIndex";
            tree.SelectedImageIndexField = "imgIndex";
            tree.ObjektProLoad = zdroj;
            tree.VzdyRozbaleno = true;
            this.Seznam = tree;
            tree.Requery();

            MenuDokumentyElo menu = null;
            // The ERMS variant receives only the view-only flag; every other flag given to init is
            // used only by the ordinary menu.
            if (bezimzERMS)
            {
                menu = new MenuDokumentyElo(this, pouzeZobrazitAObnovit);
                spustiloERMS = true;
            }
            else
            {
                menu = new MenuDokumentyElo(this, readOnly, polozkyPodepsatOrazitkovat, polozkaVypravit, kontrolovatPristup, zobrazitMenuOdeslatPisemnostDoElVypravny, zobrazitStitky);
                spustiloERMS = false;
            }

            // Must be set before the delegate property or PoPrepnutiDoAgendy is used, since both
            // cast AvMenu.
            this.AvMenu = menu;

            // Selection changes in the tree are passed to the menu, so its actions follow the
            // current row.
            tree.SynchronizeEvent += menu.Synchronize;

            AvTrace.WriteToTrace("End AgendaDokumentyElo", this, Session.Current.ID.ToString());
        }
        #endregion

        #region metody

        /// <summary>
        /// The detail tab is synchronised with the tree. A second tab shows the change history,
        /// with its six source columns mapped in order to Czech headings.
        /// </summary>
        public override object SestavDetailX()
        {
            CYVETODetailTabProAgendu detail1 = new CYVETODetailTabProAgendu(new frmDokumentyDetail());
            ((IDataGridProAgendu)Seznam).ObjektProSynchronizaci = detail1;

            frmHistorieDoDetailu historieForm = new frmHistorieDoDetailu("cHistoryShow", AgendaDokumentyElo.GuidProPravocDokumentDMS, null);
            historieForm.Grid.ColumnMapping(new string[] {"poradoveCisloZmeny", "property", "staraHodnota", "novaHodnota", "interniCas", 
                            "login"},
                                                 new string[] {"Poř. č. změny", "Vlastnost", "Původní hodnota", "Nová hodnota", "Systémové datum", "Uživatel"});

            detail1.AddFormAsTabPage(historieForm, "Historie");

            return detail1;
        }

        /// <summary>
        /// Varací nastavený objekt, případně vezme defaultní. Slouží pro nastavení resp. 
        /// poskytnutí parametrů pro stoprocentně jisté upload.
        /// </summary>
        /// <returns></returns>
        public EloDocFrmParametr ParamProPridani()
        {
            // Falls back to the container from BackupDocContainer and keeps it as the primary
            // container from then on.
            if (agendaPrimaryContainer == null)
                agendaPrimaryContainer = backupDocContainer;

            // The three owner fields are passed by ref, so any values DMSUtilsServer assigns
            // replace the agenda's own.
            EloDocFrmParametr par = DMSUtilsServer.ParamProPridani(ref agendaPrimaryRecord, ref agendaPrimaryContainer, ref agendaPrimaryEntity, Prizpusobeni.MileRio.Session.Current.ID, docContainerTemplate);
            return par;
        }

        public EloDocFrmParametr ParamProPridaniPrilohy()
        {
            EloDocFrmParametr par = null;
            // Returns null when no row is selected; otherwise the selected row's id names the
            // document that receives the attachment.
            if (((ISeznamSCudly)Seznam).CurrentDataRow != null)
                par = DMSUtilsServer.ParamProPridaniPrilohy(((ISeznamSCudly)Seznam).CurrentDataRow["id"].ToString(), Prizpusobeni.MileRio.Session.Current.ID, ref agendaPrimaryContainer, docContainerTemplate, agendaPrimaryEntity);

            return par;
        }

        public EloDocFrmParametr ParamProEdit()
        {
            EloDocFrmParametr par = null;
            // Returns null when no row is selected. The record and container are passed by ref and
            // may be replaced.
            if (((ISeznamSCudly)Seznam).CurrentDataRow != null)
                par = DMSUtilsServer.ParamProEdit(((ISeznamSCudly)Seznam).CurrentDataRow["id"].ToString(),
                    ref agendaPrimaryRecord, ref agendaPrimaryContainer, Prizpusobeni.MileRio.Session.Current.ID, 
                    docContainerTemplate, agendaPrimaryEntity);

            return par;
        }

        public override void PoPrepnutiDoAgendy()
        {
            if (AgendaJeHotovaSestavena)
            {
                // Acts only when the agenda is fully built, editable, offers dispatch and is owned
                // by a cPisemnost. It reloads the entity, replacing the stored instance, and if
                // MamAktDispProElVypravnu is true it locks the menu to read-only and refreshes the
                // list.
                if (!((MenuDokumentyElo)AvMenu).ReadOnly && ((MenuDokumentyElo)AvMenu).ZobrazitMenuVypravit && agendaPrimaryEntity is cPisemnost)
                {
                    agendaPrimaryEntity = (cPisemnost)agendaPrimaryEntity.ClientLoad(agendaPrimaryEntity.ID);
                    if (((cPisemnost)agendaPrimaryEntity).MamAktDispProElVypravnu())
                    {
                        ((MenuDokumentyElo)AvMenu).ReadOnly = true;
                        ((ISeznamSCudly)Seznam).RefreshDataset();
                    }
                }
            }
        }

        /// <summary>
        /// Checks the SIP state first and stops with an error box if checking is not allowed.
        /// Otherwise it runs the server check and reports success, or on any exception reports the
        /// unchanged state and the error without rethrowing it.
        /// </summary>
        private void ZkontrolovatPripojeneDokumenty(string sipId)
        {
            //pokud SIP není ve správném stavu tak zobrazíme error
            if (!cERMSSIPSingl_Proxy.MoznoZkontrolovatPripojeneDokumenty(sipId, Session.Current.ID))
            {
                CYVETOAplication.MessageBox.Show(string.Format("SIP balíček č.{0} není ve správném stavu pro kontrolu připojených dokumentů.", this.sipEvidencniCislo), "Kontrola připojených dokumentů", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Error);
                return;
            }

            try
            {
                cERMSSIPSingl_Proxy.ZkontrolovatPripojeneDokumenty(sipId, Session.Current.ID.ToString());
                CYVETOAplication.MessageBox.Show(string.Format("SIP balíček č.{0} byl posunut na V-validní.", this.sipEvidencniCislo));
            }
            catch (Exception ex)
            {
                CYVETOAplication.MessageBox.Show(string.Format("SIP balíček č.{0} zůstal ve stavu N-nevalidní.", this.sipEvidencniCislo));
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, this);
            }
        }

        private void AgendaDokumentyElo_BeforeCloseEvent(object sender, CancelEventArgs e)
        {
            // Runs only for an ERMS agenda that is allowed to check, and never sets e.Cancel, so
            // closing always proceeds. The SIP ID comes from the current row; when the parent
            // agenda is ERMS_CERMSSIP, that SIP's row is refreshed there.
            if(spustiloERMS && !pouzeZobrazitAObnovit)
            { 
                ISeznamSCudly seznam = (ISeznamSCudly)Seznam;
                if (seznam.CurrentDataRow != null)
                {
                    string cERMSSIP_id = seznam.CurrentDataRow["cERMSSIP_id"].ToString();
                    ZkontrolovatPripojeneDokumenty(cERMSSIP_id);

                    if(NadAgenda != null)
                    {
                        if(NadAgenda.Seznam != null)
                        {
                            if (NadAgenda.ID == "ERMS_CERMSSIP")
                            {
                                ((IDataGridProAgendu)NadAgenda.Seznam).RefreshRow(cERMSSIP_id);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the data of the existing tree without rebuilding it.
        /// </summary>
        public void ObnovStromPokudExistuje()
        {
            if (tree != null)
            {
                tree.RefreshDataset();
            }
        }

        #endregion
    }


    /// <summary>
    /// Parameter agenda whose parameter window type is frmParametryElo, assigned before init() is
    /// called.
    /// </summary>
    public class AgendaParametryElo : AgParametryModulu
    {
        public AgendaParametryElo(IDefiniceAgendy agenda) : base(agenda) { TypeOknoSParametryWin = typeof(frmParametryElo); init(); }
    }
}
