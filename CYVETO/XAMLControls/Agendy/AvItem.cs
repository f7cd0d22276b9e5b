/*
 * Defines a popup menu item for an agenda list that turns a MenuItemType into its icon, ID, label,
 * description, shortcut, separator flag, rights name and default action handler. A click runs a
 * fixed chain of cancellable stages: before rights check, rights check, after rights check, before
 * action, action, and then AfterAction with the id of the record worked on. The action handlers
 * work through the parent menu's Agenda and SeznamProMenu. They open detail forms for add and
 * edit, delete single, selected or tree records through a business object, print the list or its
 * history, and reload or filter the list. When the user type is Automat, forms are filled with
 * random values and saved, and outcomes are logged through AutomatInfo instead of only being
 * shown.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using CYVETO.Sys;
using CYVETO.Sys.Data;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.Prizpusobeni;


namespace CYVETO.XAMLControls.Agendy
{

    /// <summary>
    /// All configuration comes from MenuItemType and the parent menu, which is why the base item is
    /// built with four nulls. The ID, Label, Description, Shortcut, Group, Pravo, IcoFile and
    /// IcoFileNad members that the Set methods assign belong to the base item.
    /// </summary>
    public class AvItem : AvSeznamMenu.Item
    {

        #region Variables

        /// <summary>
        /// Promenna pro uchovani menu, ve kterem se item nachazi
        /// </summary>
        protected CYVETOObecneMenu parentMenu;

        /// <summary>
        /// Promenna pro uchovani databazove constraint
        /// </summary>
        private bool databaseTypeAccessSensitive;

        /// <summary>
        /// Promenna pro uchovani touny ucetnich roku
        /// </summary>
        private bool ucetniRokSensitive;


        /// <summary>
        /// Passed as the last argument to TiskHistorie when printing the history of the selected
        /// record.
        /// </summary>
        private string nazevObjektu;
        /// <summary>
        /// Passed to ReportGrid as the report description when printing the list.
        /// </summary>
        private string popisSestavy;
        /// <summary>
        /// Backing field of MenuItemType. Assign it through the property so that the appearance
        /// members are rebuilt along with it.
        /// </summary>
        private MenuItemType menuItemType;
        /// <summary>
        /// Business object set through the obsolete Sdc property. When it is null,
        /// getBusinessObject asks the parent menu instead on every call.
        /// </summary>
        private SmallBaseObject sdc;
        /// <summary>
        /// Stored and exposed only through WusrControlProPridatOpravit; no method in this class
        /// reads it.
        /// </summary>
        private string wusrControlProPridatOpravit;

        /// <summary>
        /// First stage of the click chain, raised before any rights are evaluated.
        /// </summary>
        public event CancelEventHandler BeforeRightsCheck;

        public void OnBeforeRightsCheck(object sender, CancelEventArgs e)
        {
            // An argument that is already cancelled makes the call a no-op, so subscribers never
            // see a cancelled stage. The same guard is used by the other On methods that take
            // CancelEventArgs.
            if (e.Cancel) return;
            if (BeforeRightsCheck != null) BeforeRightsCheck(sender, e);
        }

        /// <summary>
        /// The private constructor subscribes the database type check and then the rights check. A
        /// multicast event calls both with the same argument, so the second handler runs even after
        /// the first has set Cancel.
        /// </summary>
        public event CancelEventHandler RightsCheck;

        public void OnRightsCheck(object sender, CancelEventArgs e)
        {
            if (e.Cancel) return;
            if (RightsCheck != null) RightsCheck(sender, e);
        }

        public event CancelEventHandler AfterRightsCheck;

        public void OnAfterRightsCheck(object sender, CancelEventArgs e)
        {
            if (e.Cancel) return;
            if (AfterRightsCheck != null) AfterRightsCheck(sender, e);
        }

        public event CancelEventHandler BeforeAction;

        public void OnBeforeAction(object sender, CancelEventArgs e)
        {
            if (e.Cancel) return;
            if (BeforeAction != null) BeforeAction(sender, e);
        }

        /// <summary>
        /// Receives the record id that the action stage stored, for example the id of a deleted
        /// row. The id is null for add and edit, because those handlers do not set it.
        /// </summary>
        public event CYVETORecordEventHandler AfterAction;

        /// <summary>
        /// No cancel guard is needed here, because CYVETORecordEventArgs carries no Cancel flag.
        /// </summary>
        public void OnAfterActionA(object sender, CYVETORecordEventArgs e)
        {
            if (AfterAction != null) AfterAction(sender, e);
        }

        public event CancelEventHandler BeforeShowFormAction;

        public void OnBeforeShowFormAction(object sender, CancelEventArgs e)
        {
            if (e.Cancel) return;
            if (BeforeShowFormAction != null) BeforeShowFormAction(sender, e);
        }

        public event CancelEventHandler Action;

        /// <summary>
        /// Unlike the other stages, this one does not return early on a cancelled argument. The
        /// wait cursor is shown only for items whose ID is ADD or EDIT, and the finally block turns
        /// it off again even when a handler throws.
        /// </summary>
        public virtual void OnAction(object sender, CancelEventArgs e)
        {
            bool showHourGlass = false;
            // The is test already rejects null, so the null check below can never fail. The ADD
            // and EDIT values come from SetID.
            if (sender is AvSeznamMenu.Item)
                if (sender != null && (((AvSeznamMenu.Item)sender).ID == "ADD" || ((AvSeznamMenu.Item)sender).ID == "EDIT"))
                    showHourGlass = true;

            try
            {
                if (showHourGlass) CYVETO.Sys.Data.Utils.UseWaitCursor(true);
                if (Action != null) Action(sender, e);
            }
            catch (Exception ex)
            {
                // The exception is reported and swallowed, so AvItem_OnItemClick goes on to
                // AfterAction unless a handler set Cancel before it threw.
                Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            finally {
                if (showHourGlass) CYVETO.Sys.Data.Utils.UseWaitCursor(false);
            };
        }

        /// <summary>
        /// A public delegate field rather than an event, so any holder can replace it or invoke it
        /// directly. It only runs through OnActionWeb, which the click chain does not call.
        /// </summary>
        public CancelEventHandler ActionWeb;

        /// <summary>
        /// Used by multiDeleteRows to describe a row that failed to delete. Without it the row is
        /// described by its id column.
        /// </summary>
        public RowHashCode GetRowHashCode;

        public virtual void OnActionWeb(object sender, CancelEventArgs e)
        {
            if (e.Cancel) return;
            if (this.ActionWeb != null) ActionWeb(sender, e);
        }

        #endregion

        #region Funkce

        #region Konstruktory

        /// <summary>
        /// Set by OdstranSiObjekty and never cleared in this class.
        /// </summary>
        protected bool odstranSiObjektyVolano = false;

        public bool OdstranSiObjektyVolano
        {
            get { return odstranSiObjektyVolano; }
        }

        /// <summary>
        /// Detaches the click and rights handlers that the private constructor attached, which
        /// stops the click chain. Action handlers that SetAction attached stay subscribed.
        /// Overrides should call this base method to keep the flag and the unsubscription.
        /// </summary>
        public virtual void OdstranSiObjekty()
        {
            odstranSiObjektyVolano = true;
            OnItemClick -= this.AvItem_OnItemClick;
            RightsCheck -= this.AvItem_DatabaseTypeAccessCheck;
            RightsCheck -= this.AvItem_RightsCheck;
        }

        /// <summary>
        /// Nastaví pop up menu na základě menu_item_type
        /// </summary>
        /// <param name="menuItemType"></param>
        private AvItem(MenuItemType menuItemType) : base(null, null, null, null)
        {
            // The property setter runs all the appearance Set methods. parentMenu is still null at
            // this point, which is fine because none of those methods read it.
            this.MenuItemType = menuItemType;
            this.OnItemClick += this.AvItem_OnItemClick;
            // Subscription order matters: the database type check runs before the named rights
            // check.
            this.RightsCheck += this.AvItem_DatabaseTypeAccessCheck;
            this.RightsCheck += this.AvItem_RightsCheck;
        }

        /// <param name="menuItemType"></param>
        /// <param name="_parentMenu">Menu, ve kterem se item nachazi</param>
        public AvItem(MenuItemType menuItemType, CYVETOObecneMenu _parentMenu) : this(menuItemType)
        {
            // Must be assigned before SetAction and SetIcoBase, because both dereference
            // parentMenu. SetIcoBase also needs Agenda and its Picture to be non-null.
            parentMenu = _parentMenu;
            // Handlers are attached only when the agenda has PrirazovatUdalostMenu set; otherwise
            // callers must subscribe to Action themselves.
            SetAction(menuItemType);
            SetIcoBase(this.parentMenu.Agenda);
        }
        #endregion

        public virtual bool DatabaseTypeAccessSensitive
        {
            get { return databaseTypeAccessSensitive; }
            set { databaseTypeAccessSensitive = value; }
        }

        public virtual bool UcetniRokSensitive
        {
            get { return ucetniRokSensitive; }
            set { ucetniRokSensitive = value; }
        }

        /// <summary>
        /// Chooses the row-by-row delete with an error report over a single DeleteDataTable call
        /// when the list is multi-select.
        /// </summary>
        public bool MultiDeleteWithReport
        {
            get { return multiDeleteWithReport; }
            set
            {
                multiDeleteWithReport = value;
                // Turning this on also turns on MultiDelete. Turning it off leaves MultiDelete as
                // it was.
                if (multiDeleteWithReport) this.MultiDelete = multiDeleteWithReport;
            }
        }

        public string NazevObjektu
        {
            get { return nazevObjektu; }
            set { nazevObjektu = value; }
        }

        private bool multiDeleteWithReport = false;
        /// <summary>
        /// Defaults to an empty string and is passed to ReportGrid as the report name.
        /// </summary>
        private string jmenoSestavy = "";

        public string JmenoSestavy
        {
            get { return jmenoSestavy; }
            set { jmenoSestavy = value; }
        }
        public string PopisSestavy
        {
            get { return popisSestavy; }
            set { popisSestavy = value; }
        }

        #region MultiDelete

        #region Varibales

        private bool multiDelete = false;

        #endregion

        public bool MultiDelete
        {
            get { return multiDelete; }
            set { multiDelete = value; }
        }

        #endregion

        /// <summary>
        /// Returns false when there is no parent menu or no list, so deletion then takes the
        /// single-row path.
        /// </summary>
        private bool isSeznamMultiSelect
        {
            get
            {
                bool result = false;
                if (this.parentMenu != null && this.parentMenu.SeznamProMenu != null)
                    result = this.parentMenu.SeznamProMenu.IsMultiSelect;
                return result;
            }
        }

        #region HistoryObject
        /// <summary>
        /// Defaults to true. When false, the history print only shows and closes the wait window.
        /// </summary>
        private bool historyObject = true;

        public bool HistoryObject
        {
            set { historyObject = value; }
        }
        #endregion

        #region Automat
        private bool automat = false;
        public bool Automat
        {
            get { return automat; }
            set { automat = value; }
        }
        #endregion

        #region UseSureDeleteQuestion
        /// <summary>
        /// Set it to false to skip the confirmation for the next single-row delete. It resets to
        /// true only in the finally block of the deletion, so an early return before that block,
        /// such as no selected row, leaves it false.
        /// </summary>
        private bool useSureDeleteQuestion = true;
        public bool UseSureDeleteQuestion
        {
            get { return useSureDeleteQuestion; }
            set { useSureDeleteQuestion = value; }
        }
        #endregion
        /// <summary>
        /// A flags value naming the database types on which the item may run. The default All makes
        /// AvItem_DatabaseTypeAccessCheck return at once without querying the database.
        /// </summary>
        public DatabaseTypeAccess DatabaseTypeAccess = DatabaseTypeAccess.All;
        #region Propertyes

        /// <summary>
        /// Property pro typ položky v pop-up menu
        /// </summary>
        public MenuItemType MenuItemType
        {
            // The setter does not call SetAction or SetPravo, so changing the type after
            // construction keeps the Action handler and the Pravo derived for the old type.
            get { return this.menuItemType; }
            set
            {
                // The field must be set before the Set calls, although each of them receives the
                // value as a parameter.
                this.menuItemType = value;
                SetIcoNad(menuItemType);
                SetID(menuItemType);
                SetLabel(menuItemType);
                SetDescription(menuItemType);
                SetShortcut(menuItemType);
                SetSeparator(menuItemType);
            }
        }
        #endregion

        /// <summary>
        /// The icon paths are relative paths under an Images folder. Custom, CustomWrite and the
        /// two attachment types get no overlay icon.
        /// </summary>
        public void SetIcoNad(MenuItemType menuItemType)
        {
            switch (menuItemType)
            {
                case MenuItemType.Add:
                    IcoFileNad = (@"\Images\univerzalni\pridat.ico");
                    break;
                case MenuItemType.Edit:
                    IcoFileNad = (@"\Images\univerzalni\opravit.ico");
                    break;
                case MenuItemType.Delete:
                    IcoFileNad = (@"\Images\univerzalni\smazat.ico");
                    break;
                case MenuItemType.Print:
                    IcoFileNad = (@"\Images\univerzalni\tisk.ico");
                    break;
                case MenuItemType.PrintHistory:
                    IcoFileNad = (@"\Images\univerzalni\tisk_historie.ico");
                    break;
                case MenuItemType.Refresh:
                    IcoFileNad = (@"\Images\univerzalni\obnovit.ico");
                    break;
                case MenuItemType.RefreshCriteria:
                    IcoFileNad = (@"\Images\univerzalni\vybrat.ico");
                    break;
                case MenuItemType.Custom:
                    IcoFileNad = null;
                    break;
                case MenuItemType.CustomWrite:
                    IcoFileNad = null;
                    break;
                case MenuItemType.ItemSSWDMSAddDocument:
                    IcoFileNad = null;
                    break;
                case MenuItemType.ItemSSWDMSPodagenda:
                    IcoFileNad = null;
                    break;

                // SetIcoNad, SetID, SetLabel, SetDescription, SetShortcut, SetAction and SetPravo
                // each list the same eleven MenuItemType values. A new enum value has to be added
                // to every one of these switches, otherwise setting the type throws here.
                default:
                    throw new Exception(menuItemType.ToString() + "neni osetren!");
            }
        }

        /// <summary>
        /// The ID is copied into Agenda.Operace on every click, and OnAction uses it to decide on
        /// the wait cursor. Custom types get a null ID, which the caller has to set.
        /// </summary>
        public void SetID(MenuItemType menuItemType)
        {
            switch (menuItemType)
            {
                case MenuItemType.Add:
                    ID = "ADD";
                    break;
                case MenuItemType.Edit:
                    ID = "EDIT";
                    break;
                case MenuItemType.Delete:
                    ID = "DELETE";
                    break;
                case MenuItemType.Print:
                    ID = "PRINT";
                    break;
                case MenuItemType.PrintHistory:
                    ID = "PRINTHISTORY";
                    break;
                case MenuItemType.Refresh:
                    ID = "REFRESH";
                    break;
                case MenuItemType.RefreshCriteria:
                    ID = "REFRESHCRITERIA";
                    break;
                case MenuItemType.Custom:
                    ID = null;
                    break;
                case MenuItemType.CustomWrite:
                    ID = null;
                    break;
                case MenuItemType.ItemSSWDMSAddDocument:
                    ID = "ItemSSWDMSAddDocument";
                    break;
                case MenuItemType.ItemSSWDMSPodagenda:
                    ID = "ItemSSWDMSPodagenda";
                    break;

                default:
                    throw new Exception(menuItemType.ToString() + "neni osetren!");
            }
        }


        /// <summary>
        /// An ampersand marks the following letter as the access key of the menu text, so
        /// "&amp;Přidat" can be chosen with P.
        /// </summary>
        public void SetLabel(MenuItemType menuItemType)
        {
            switch (menuItemType)
            {
                case MenuItemType.Add:
                    Label = "&Přidat";
                    break;
                case MenuItemType.Edit:
                    Label = "&Opravit";
                    break;
                case MenuItemType.Delete:
                    Label = "&Smazat";
                    break;
                case MenuItemType.Print:
                    Label = "&Tisk";
                    break;
                case MenuItemType.PrintHistory:
                    Label = "Tisk &historie";
                    break;
                case MenuItemType.Refresh:
                    Label = "Ob&novit";
                    break;
                case MenuItemType.RefreshCriteria:
                    Label = "&Vybrat";
                    break;
                case MenuItemType.Custom:
                    Label = null;
                    break;
                case MenuItemType.CustomWrite:
                    Label = null;
                    break;
                case MenuItemType.ItemSSWDMSAddDocument:
                    Label = "Při&dat přílohu";
                    break;
                case MenuItemType.ItemSSWDMSPodagenda:
                    Label = "Pří&lohy - podagenda";
                    break;

                default:
                    throw new Exception(menuItemType.ToString() + "neni osetren!");
            }
        }

        /// <summary>
        /// Custom and CustomWrite get a null description, for the caller to fill in.
        /// </summary>
        public void SetDescription(MenuItemType menuItemType)
        {
            switch (menuItemType)
            {
                case MenuItemType.Add:
                    Description = ("Přidá záznam do agendy.");
                    break;
                case MenuItemType.Edit:
                    Description = ("Opraví záznam z agendy.");
                    break;
                case MenuItemType.Delete:
                    Description = ("Smaže záznam z agendy.");
                    break;
                case MenuItemType.Print:
                    Description = ("Vytiskne seznam.");
                    break;
                case MenuItemType.PrintHistory:
                    Description = ("Vytiskne seznam změn.");
                    break;
                case MenuItemType.Refresh:
                    Description = ("Znovu načte seznam.");
                    break;
                case MenuItemType.RefreshCriteria:
                    Description = ("Výběr dat podle zadaných kritérií z SQL Serveru.");
                    break;
                case MenuItemType.Custom:
                    Description = null;
                    break;
                case MenuItemType.CustomWrite:
                    Description = null;
                    break;
                case MenuItemType.ItemSSWDMSAddDocument:
                    Description = "Přidá přílohu pro objekt přímo bez agendy pro přílohy.";
                    break;
                case MenuItemType.ItemSSWDMSPodagenda:
                    Description = "Otevře podagendu pro práci s přílohama.";
                    break;

                default:
                    throw new Exception(menuItemType.ToString() + "neni osetren!");
            }
        }

        /// <summary>
        /// Uses the Windows Forms Shortcut enum, for example Ctrl+N for Add and F5 for Refresh.
        /// Types without a key get Shortcut.None.
        /// </summary>
        public void SetShortcut(MenuItemType menuItemType)
        {
            switch (menuItemType)
            {
                case MenuItemType.Add:
                    Shortcut = Shortcut.CtrlN;
                    break;
                case MenuItemType.Edit:
                    Shortcut = Shortcut.CtrlE;
                    break;
                case MenuItemType.Delete:
                    Shortcut = Shortcut.CtrlD;
                    break;
                case MenuItemType.Print:
                    Shortcut = Shortcut.CtrlP;
                    break;
                case MenuItemType.PrintHistory:
                    Shortcut = Shortcut.None;
                    break;
                case MenuItemType.Refresh:
                    Shortcut = Shortcut.F5;
                    break;
                case MenuItemType.RefreshCriteria:
                    Shortcut = Shortcut.CtrlF5;
                    break;
                case MenuItemType.Custom:
                    Shortcut = Shortcut.None;
                    break;
                case MenuItemType.CustomWrite:
                    Shortcut = Shortcut.None;
                    break;
                case MenuItemType.ItemSSWDMSAddDocument:
                    Shortcut = Shortcut.None;
                    break;
                case MenuItemType.ItemSSWDMSPodagenda:
                    Shortcut = Shortcut.None;
                    break;

                default:
                    throw new Exception(menuItemType.ToString() + "neni osetren!");
            }
        }
        /// <summary>
        /// Uses += each time, so calling this twice for the same item attaches the handler twice
        /// and it then runs twice per click. List-based handlers are attached only when a list
        /// exists.
        /// </summary>
        public void SetAction(MenuItemType menuItemType)
        {
            if (parentMenu.Agenda != null && parentMenu.Agenda.PrirazovatUdalostMenu)
            {
                switch (menuItemType)
                {
                    case MenuItemType.Add:
                        if (parentMenu.SeznamProMenu != null)
                            this.Action += this.AvItem_AddToGrid_Action;
                        break;
                    case MenuItemType.Edit:
                        // Edit is attached even when there is no list. Its handler skips the
                        // selected-row check only for AgendaCustomForm agendas.
                        this.Action += this.AvItem_EditGrid_Action;
                        break;
                    case MenuItemType.Delete:
                        if (parentMenu.SeznamProMenu != null)
                            this.Action += this.AvItem_DeleteFromGrid_Action;
                        break;
                    case MenuItemType.Print:
                        if (parentMenu.SeznamProMenu != null)
                            this.Action += this.AvItem_PrintGrid_Action;
                        break;
                    case MenuItemType.PrintHistory:
                        if (parentMenu.SeznamProMenu != null)
                            this.Action += this.AvItem_PrintHistoryGrid_Action;
                        break;
                    case MenuItemType.Refresh:
                        if (parentMenu.SeznamProMenu != null)
                            this.Action += this.AvItem_RefreshGrid_Action;
                        break;
                    case MenuItemType.RefreshCriteria:
                        if (parentMenu.SeznamProMenu != null)
                            this.Action += this.AvItem_RefreshCriteriaGrid_Action;
                        break;
                    case MenuItemType.Custom:
                        break;
                    case MenuItemType.CustomWrite:
                        break;
                    case MenuItemType.ItemSSWDMSAddDocument:
                        this.Action += this.AvItem_ItemSSWDMSAddDocument_Action;
                        break;
                    case MenuItemType.ItemSSWDMSPodagenda:
                        this.Action += this.AvItem_ItemSSWDMSPodagenda_Action;
                        break;

                    default:
                        throw new Exception(menuItemType.ToString() + "neni osetren!");
                }
            }
        }

        /// <summary>
        /// The SEPARATOR bit is only ever ORed in. Changing the type away from Delete or
        /// PrintHistory does not remove it.
        /// </summary>
        public void SetSeparator(MenuItemType menuItemType)
        {
            if (menuItemType == MenuItemType.Delete || menuItemType == MenuItemType.PrintHistory)
                Group |= ItemLocation.SEPARATOR;
        }

        public string WusrControlProPridatOpravit
        {
            get { return wusrControlProPridatOpravit; }
            set { wusrControlProPridatOpravit = value; }
        }

        /// <summary>
        /// Cuts the agenda picture path down to the part starting at its images folder. The index
        /// is found in the lowercased path and applied to the original, so a Picture of
        /// "C:\App\Images\a\x.ico" gives "\Images\a\x.ico". If no marker is found, IcoFile stays
        /// unchanged.
        /// </summary>
        public void SetIcoBase(PraAgenda agenda)
        {
            int zacatekSlozkyImages = agenda.Picture.ToLower().IndexOf("\\images");

            // Falls back to a folder with a different name when the first marker is absent.
            if (zacatekSlozkyImages == -1) zacatekSlozkyImages = agenda.Picture.ToLower().IndexOf("\\isprofinimages");

            if (zacatekSlozkyImages == -1) zacatekSlozkyImages = agenda.Picture.ToLower().IndexOf("\\Images\\EDS");

            if (zacatekSlozkyImages > -1)
            {
                string pictureJenSlozkaImages = agenda.Picture.Substring(zacatekSlozkyImages);
                this.IcoFile = pictureJenSlozkaImages;
            }
        }

        /// <summary>
        /// Setting this derives Pravo immediately from the current MenuItemType and the given
        /// object.
        /// </summary>
        [Obsolete("pouzivej prepisovatelnou metodu GetBusinessObject v agende - obdrzi parametry (pridat/opravit/smazat, akce menu nebo detailform, atd...) a podle nich vrati spravny business objekt...")]
        public SmallBaseObject Sdc
        {
            get { return sdc; }
            set
            {
                sdc = value;
                SetPravo(this.MenuItemType, sdc);
            }
        }

        /// <summary>
        /// The object from Sdc takes precedence. Otherwise the parent menu is asked on every call
        /// and the result is not cached, but Pravo is updated from it.
        /// </summary>
        private SmallBaseObject getBusinessObject(GetTypeOfEditFormOrBusinessObjectParams param)
        {
            SmallBaseObject result = this.sdc;
            if (result == null)
            {
                result = parentMenu.GetBusinessObject(param);
                // AvItem_RightsCheck runs before the action, so a Pravo set here during an action
                // is checked only on later clicks.
                SetPravo(this.MenuItemType, result);
            }
            return result;
        }

        /// <summary>
        /// Builds the rights name from the object's SQL name plus a suffix for the operation. For
        /// an object named "cX", Add and Edit give "cX_save", Delete gives "cX_delete", and the
        /// print and refresh types give "cX_load". A null object, Custom or CustomWrite leaves
        /// Pravo unchanged.
        /// </summary>
        public void SetPravo(MenuItemType menuItemType, SmallBaseObject sdc)
        {
            if (sdc != null)
            {
                switch (menuItemType)
                {
                    case MenuItemType.Add:
                        Pravo = sdc.SQLObjectName + "_save";
                        break;
                    case MenuItemType.Edit:
                        Pravo = sdc.SQLObjectName + "_save";
                        break;
                    case MenuItemType.Delete:
                        Pravo = sdc.SQLObjectName + "_delete";
                        break;
                    case MenuItemType.Print:
                        Pravo = sdc.SQLObjectName + "_load";
                        break;
                    case MenuItemType.PrintHistory:
                        Pravo = sdc.SQLObjectName + "_load";
                        break;
                    case MenuItemType.Refresh:
                        Pravo = sdc.SQLObjectName + "_load";
                        break;
                    case MenuItemType.RefreshCriteria:
                        Pravo = sdc.SQLObjectName + "_load";
                        break;
                    case MenuItemType.Custom:
                        break;
                    case MenuItemType.CustomWrite:
                        break;
                    case MenuItemType.ItemSSWDMSAddDocument:
                        Pravo = sdc.SQLObjectName + "_addDMS";
                        break;
                    case MenuItemType.ItemSSWDMSPodagenda:
                        Pravo = sdc.SQLObjectName + "_podagendaDMS";
                        break;

                    default:
                        throw new Exception(menuItemType.ToString() + "neni osetren!");
                }
            }
        }


        #region Funkce rizici se chovani pri pusteni akce z menu

        /// <summary>
        /// Funkce rizici se chovani pri pusteni akce z menu
        /// </summary>
        /// <param name="uid"></param>
        public void AvItem_OnItemClick(string uid)
        {
            // The operation ID is stored on the agenda before any stage runs, so every handler
            // further on can read which item was clicked.
            if (this.parentMenu.Agenda != null)
                this.parentMenu.Agenda.Operace = this.ID;

            CancelEventArgs e;

            //je spuštěna metoda před udělením práv
            e = new CancelEventArgs(false);
            OnBeforeRightsCheck(this, e);
            if (e.Cancel) return;

            // je spuštena metoda kde se udělují nebo neudělují práva
            e = new CancelEventArgs(false);
            OnRightsCheck(this, e);
            if (e.Cancel) return;

            //je spuštena metoda po udělení práv
            e = new CancelEventArgs(false);
            OnAfterRightsCheck(this, e);
            if (e.Cancel) return;

            //je spuštena metoda před akcí
            e = new CancelEventArgs(false);
            OnBeforeAction(this, e);
            if (e.Cancel) return;

            //je spuštena metoda se zpracováním požadovaných operací
            CYVETORecordCancelEventArgs e2 = new CYVETORecordCancelEventArgs(false, null);
            OnAction(this, e2);
            if (e2.Cancel) return;

            //je spuštěna poslední metoda, které se předá id záznamu, s kterým se pracovalo
            OnAfterActionA(this, new CYVETORecordEventArgs(e2.Record_id));
        }

        /// <summary>
        /// Uses flag arithmetic. If the allowed set already contains every bit of All, nothing is
        /// checked. Otherwise the current database type is read, and if its bit is in the allowed
        /// set the check passes. For example, with only Urad allowed on a Reditelstvi database,
        /// Urad|Reditelstvi differs from Urad, so a warning is shown and the click is cancelled.
        /// </summary>
        public void AvItem_DatabaseTypeAccessCheck(object sender, CancelEventArgs e)
        {
            //geting DatabaseTypeAcess by database type
            if ((this.DatabaseTypeAccess | DatabaseTypeAccess.All) == (this.DatabaseTypeAccess)) return;
            // Queries the database on each click, and throws if the root node cannot be resolved.
            DatabaseTypeAccess dta = DatabaseType();
            if ((this.DatabaseTypeAccess | dta) == (this.DatabaseTypeAccess)) return;
            switch (dta)
            {
                case DatabaseTypeAccess.Urad:
                    Prizpusobeni.CYVETOAplication.MessageBox.Show("Tuto funkci není možné použít na úřadové databázi!", "Upozornění",
                                    CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Warning);

                    break;
                case DatabaseTypeAccess.Reditelstvi:
                    Prizpusobeni.CYVETOAplication.MessageBox.Show("Tuto funkci není možné použít na ředitelské databázi!", "Upozornění",
                                    CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Warning);

                    break;
                case DatabaseTypeAccess.RENNONIX:
                    Prizpusobeni.CYVETOAplication.MessageBox.Show("Tuto funkci není možné použít na databázi UFDŘ!", "Upozornění",
                                    CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Warning);

                    break;
                // A GRC database returns without cancelling, so this check never blocks a GRC
                // database.
                case DatabaseTypeAccess.GRC:
                    return;
                default:
                    break;
            }
            // Reached after the warnings and for any type not listed in the switch. An unlisted
            // type cancels without any message.
            e.Cancel = true;
        }

        /// <summary>
        /// Funkce pro kontrolu jestli uživateli patři přiřazené omezení,
        /// pokud ne, akce se zruší
        /// </summary>
        public void AvItem_RightsCheck(object sender, CancelEventArgs e)
        {
            // An empty Pravo means no rights requirement. A null Pravo is not equal to "" and is
            // passed on to the rights lookup.
            if (this.Pravo == "") return;
            if (!IsAccessExecuteWithMessage(this.Pravo))
                e.Cancel = true;
        }

        /// <summary>
        /// Shows the access-denied message itself, so callers only need to check the returned
        /// value.
        /// </summary>
        public bool IsAccessExecuteWithMessage(string polozka)
        {
            if (!Session.Current.Rights.IsAccessExecute(polozka))
            {
                Prizpusobeni.CYVETOAplication.MessageBox.Show("Přístup k funkci odmítnut.", "Info",
                                 CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The parent menu chooses the form type from the purpose and operation in the parameters.
        /// </summary>
        private IDetailForm vytvorAvFormBasedOnUserControl(GetTypeOfEditFormOrBusinessObjectParams param)
        {
            //vrací formulář, který se připraví k zobrazení

            return VytvorFormZTypu(this.parentMenu.Agenda, this.parentMenu.GetTypeOfEditForm(param));
        }

        /// <summary>
        /// Prefers a constructor that takes the agenda and falls back to a parameterless one. A
        /// null type gives a null form. A type that does not implement IDetailForm makes the cast
        /// throw InvalidCastException.
        /// </summary>
        public static IDetailForm VytvorFormZTypu(PraAgenda ag, Type t_form)
        {
            IDetailForm vystup = null;

            if (t_form != null)
            {
                try
                {
                    vystup = (IDetailForm)Activator.CreateInstance(t_form, new object[] { ag });
                }
                catch (MissingMethodException)
                {
                    vystup = (IDetailForm)Activator.CreateInstance(t_form);
                }
            }

            return vystup;
        }

        /// <summary>
        /// Handlers of BeforeShowFormAction can still cancel before any form is built.
        /// </summary>
        public void AvItem_AddToGrid_Action(object sender, CancelEventArgs e)
        {
            OnBeforeShowFormAction(this, e);
            if (e.Cancel) return;

            IDetailForm form;
            form = vytvorAvFormBasedOnUserControl(new
            GetTypeOfEditFormOrBusinessObjectParams(GetTypeOfEditFormOrBusinessObjectParams.PurposeEnum.MenuAction, MenuItemType.Add));
            // The form gets its caption and its refresh target, and the list is set as
            // RefreshObject so that the form can refresh it.
            form.NadpisNadForm = this.parentMenu.Agenda.Label + " - zadání nového";
            form.RefreshObject = this.parentMenu.SeznamProMenu;
            form.ItemType = MenuItemType.Add;
            if (form == null)
            {
                e.Cancel = true;
                throw new Exception("Predany formular " + form.ToString() + " musi implementovat interface CYVETO.WinControls.Interfaces.IDetailForm!");
            }

            // NactiDoTextBoxuNewBusiness prepares a new business record, and Nacti(null, null)
            // then loads the form with no existing record.
            if (!e.Cancel) form.NactiDoTextBoxuNewBusiness(this, e);
            form.Nacti(null, null);

            // zpracujFormularJakoAutomat runs after ShowAsForm and only acts for Automat users.
            form.ShowAsForm(this.parentMenu.Agenda);
            zpracujFormularJakoAutomat(form, "ADD");
        }


        /// <summary>
        /// A row counts as selected only when CurrentRowNumber is 0 or more and CurrentDataRow is
        /// non-null. Otherwise a warning titled with the agenda label is shown and false is
        /// returned.
        /// </summary>
        public bool IsSelectedRow(ISeznamProMenu grid)
        {
            if (this.parentMenu.SeznamProMenu.CurrentRowNumber < 0 || this.parentMenu.SeznamProMenu.CurrentDataRow == null)
            {
                Prizpusobeni.CYVETOAplication.MessageBox.Show("Nebyl vybrán žádný záznam!",
                                this.parentMenu.Agenda.Label,
                                CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Funkce slouží pro editaci doplňujících dat z datového gridu do formuláře.
        /// </summary>
        public void AvItem_EditGrid_Action(object sender, CancelEventArgs e)
        {
            // AgendaCustomForm agendas open the form without requiring a selected list row.
            if (!(this.parentMenu.Agenda is AgendaCustomForm))
                if (!IsSelectedRow(this.parentMenu.SeznamProMenu)) { e.Cancel = true; return; }


            // The record id comes from the "id" column of the current row and stays null when
            // there is no list or no row.
            string currentID = null;
            if (this.parentMenu.SeznamProMenu != null && this.parentMenu.SeznamProMenu.CurrentDataRow != null)
                currentID = this.parentMenu.SeznamProMenu.CurrentDataRow["id"].ToString();

            OnBeforeShowFormAction(this, e);
            if (e.Cancel) return;

            IDetailForm form;

            form = vytvorAvFormBasedOnUserControl(new
              GetTypeOfEditFormOrBusinessObjectParams(GetTypeOfEditFormOrBusinessObjectParams.PurposeEnum.MenuAction, MenuItemType.Edit));

            if (form == null)
            {
                e.Cancel = true;
                throw new Exception("Predany formular " + form.ToString() + " musi implementovat interface CYVETO.WinControls.Interfaces.IDetailForm!");
            }
            form.NadpisNadForm = this.parentMenu.Agenda.Label + " - oprava ";
            form.RefreshObject = this.parentMenu.SeznamProMenu;
            form.ItemType = MenuItemType.Edit;
            // With a list, the form loads the chosen record and its row. Without one, it opens
            // with no record.
            if (parentMenu.SeznamProMenu != null)
                form.Nacti(currentID, parentMenu.SeznamProMenu.CurrentDataRow);
            else
                form.Nacti(null, null);
            form.ShowAsForm(this.parentMenu.Agenda);
            zpracujFormularJakoAutomat(form, "EDIT");
        }

        /// <summary>
        /// Returns true only when the user confirms with OK. Cancel or closing the dialog returns
        /// false.
        /// </summary>
        public bool SureDelete()
        {
            if (CYVETODialogResult.OK != Prizpusobeni.CYVETOAplication.MessageBox.Show("Opravdu si přejete smazat tento záznam?",
                                this.parentMenu.Agenda.Label, CYVETOMessageBoxButtons.OKCancel,
                                CYVETOMessageBoxIcon.Question))
                return false;
            return true;
        }

        /// <summary>
        /// Funkce slouží pro odstraněnín datového zázanmu včetně ptaní se.
        /// </summary>
        public void AvItem_DeleteFromGrid_Action(object sender, CancelEventArgs e)
        {
            // Routing order matters: a multi-select list always uses the multi-delete path, and a
            // tree list uses the tree path, before any single-row check is made.
            if (isSeznamMultiSelect)
            {
                this.AvItem_MultiDeleteFromGrid_Action(sender, e);
                return;
            }

            if (this.parentMenu.SeznamProMenu is ITreeViewSeVsemaVlastnostma)
            {
                this.AvItem_DeleteFromTree_Action(sender, e);
                return;
            }

            if (!IsSelectedRow(this.parentMenu.SeznamProMenu))
            {
                e.Cancel = true;
                return;
            }

            // A row with a DBNull id shows a message and returns without setting Cancel, so the
            // click chain still reaches AfterAction, with a null record id.
            if (parentMenu.SeznamProMenu.CurrentDataRow["id"] == DBNull.Value)
            {
               Prizpusobeni.CYVETOAplication.MessageBox.Show("Tento záznam nelze smazat.","Info", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Information);
               return;
            }

            if (this.useSureDeleteQuestion && !this.SureDelete())
            {
                e.Cancel = true;
                return;
            }

            string idRecordDelete = null;
            if (this.parentMenu.SeznamProMenu != null && this.parentMenu.SeznamProMenu.CurrentDataRow != null)
                idRecordDelete = this.parentMenu.SeznamProMenu.CurrentDataRow["id"].ToString();

            // Storing the id lets AvItem_OnItemClick hand it to AfterAction subscribers.
            if (e is CYVETORecordCancelEventArgs)
                (e as CYVETORecordCancelEventArgs).Record_id = idRecordDelete;

            // NahodOkno returns a handle for the wait window. ShodOkno is called with that handle
            // on the error paths and again in finally.
            string wnd = Prizpusobeni.CYVETOAplication.CekaciOkno.NahodOkno("Probíhá mazání záznamu...");

            try
            {
                SmallBaseObject sdc = this.getBusinessObject(new GetTypeOfEditFormOrBusinessObjectParams(GetTypeOfEditFormOrBusinessObjectParams.PurposeEnum.MenuAction, MenuItemType.Delete));

                if (sdc != null)
                {
                    // The record is reloaded by id, and the loaded object replaces sdc, so the
                    // delete runs on the current version of the record.
                    sdc = sdc.ClientLoad(idRecordDelete);
                    // Historic objects are first deleted normally. If that fails with a message
                    // containing "deleted", a hard delete is tried. Any other error is rethrown to
                    // the outer catch.
                    if (sdc is SmallHistoricObject)
                    {
                        try
                        {
                            ((SmallHistoricObject)sdc).ClientDelete(idRecordDelete);
                            if (AvTrace.UserType == AvTrace.UserTypeEnum.Automat)
                            {
                                AutomatInfo.ZapisZpravu(this.parentMenu.Agenda.ID, "Záznam smazán", true, null);
                            }
                        }
                        catch (Exception exception)
                        {
                            if (exception.Message.IndexOf("deleted") > -1)
                            {
                                try
                                {
                                    ((SmallHistoricObject)sdc).ClientHardDelete(idRecordDelete);
                                    if (AvTrace.UserType == AvTrace.UserTypeEnum.Automat)
                                    {
                                        AutomatInfo.ZapisZpravu(this.parentMenu.Agenda.ID, "Záznam smazán", true, null);
                                    }
                                }
                                catch (Exception exceptionHardDeleted)
                                {
                                    // A failed hard delete is reported here and not rethrown, so
                                    // the list is still refreshed afterwards.
                                    e.Cancel = true;
                                    CYVETOErrors.UserErrors(exceptionHardDeleted, Session.Current.ID, Session.Current.LoginName);
                                    if (AvTrace.UserType == AvTrace.UserTypeEnum.Automat)
                                    {
                                        AutomatInfo.ZapisZpravu(this.parentMenu.Agenda.ID, "chyba při mazání záznamu", true, exceptionHardDeleted);
                                    }
                                }

                            }
                            else
                            {
                                e.Cancel = true;
                                Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(wnd);
                                if (AvTrace.UserType == AvTrace.UserTypeEnum.Automat)
                                {
                                    AutomatInfo.ZapisZpravu(this.parentMenu.Agenda.ID, "chyba při mazání záznamu", true, exception);
                                }
                                // Rethrowing sends the error to the outer catch, which reports it
                                // and, for an Automat user, logs it a second time.
                                throw exception;
                            }
                        }
                    }
                    else
                    {
                        sdc.ClientDelete(idRecordDelete);
                        if (AvTrace.UserType == AvTrace.UserTypeEnum.Automat)
                        {
                            AutomatInfo.ZapisZpravu(this.parentMenu.Agenda.ID, "Záznam smazán", true, null);
                        }
                    }

                }

                // Reached after a successful delete, and also after the hard-delete failure that
                // was handled above.
                this.parentMenu.SeznamProMenu.RefreshDataset();
            }
            catch (Exception exception)
            {
                e.Cancel = true;
                Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(wnd);
                Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(exception, Session.Current.ID, Session.Current.LoginName);
                if (AvTrace.UserType == AvTrace.UserTypeEnum.Automat)
                {
                    AutomatInfo.ZapisZpravu(this.parentMenu.Agenda.ID, "chyba při mazání záznamu", true, exception);
                }
            }
            finally
            {
                // Restores the default so that the confirmation is asked again on the next delete.
                useSureDeleteQuestion = true;
                Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(wnd);
            }
        }

        /// <summary>
        /// Deletes row by row and goes on after failures, gathering one HromadnaZmenaException per
        /// failed row. Historic objects are hard-deleted at once here, without the normal delete
        /// that the single-row path tries first.
        /// </summary>
        private ExceptionCollection multiDeleteRows(DataTable dt, SmallBaseObject sdc)
        {
            ExceptionCollection result = new ExceptionCollection();

            string id = "";
            foreach (DataRow dr in dt.Rows)
            {
                try
                {
                    id = dr["id"].ToString();

                    // zjistí se aktuální verze smallobjectu
                    sdc = sdc.ClientLoad(id);
                    if (sdc is SmallHistoricObject) ((SmallHistoricObject)sdc).ClientHardDelete(id);
                    else sdc.ClientDelete(id);
                }
                catch (Exception ex)
                {
                    string info = "";
                    // Without GetRowHashCode, a failed row with id 42 is described as "Zaznam: id
                    // 42".
                    if (this.GetRowHashCode != null) info = this.GetRowHashCode(this, dr); else info = "Zaznam: id " + dr["id"].ToString();
                    HromadnaZmenaException hromadna = new HromadnaZmenaException(info,
                                                        new InvisibleException(CYVETOError.GetExceptionMessageCYVETOPopis(ex)), sdc.SessionId);
                    result.Add(hromadna);
                }
            }
            return result;
        }

        /// <summary>
        /// Requires a current row even when several rows are selected. The confirmation is always
        /// asked here, whatever UseSureDeleteQuestion says.
        /// </summary>
        public void AvItem_MultiDeleteFromGrid_Action(object sender, CancelEventArgs e)
        {
            if (!IsSelectedRow(this.parentMenu.SeznamProMenu))
            {
                e.Cancel = true;
                return;
            }
            DataTable dt = this.parentMenu.SeznamProMenu.GetSelectedRows();
            int count = dt.Rows.Count;
            // Three selected rows give the question ending in "(celkem: 3)". A single row gets the
            // same question as a single-row delete.
            string question = count > 1 ?
                "Opravdu si přejete smazat všechny označené záznamy? (celkem: " + count + ")" :
                "Opravdu si přejete smazat tento záznam?";
            if (CYVETODialogResult.OK != Prizpusobeni.CYVETOAplication.MessageBox.Show(question,
                                this.parentMenu.Agenda.Label, CYVETOMessageBoxButtons.OKCancel,
                                CYVETOMessageBoxIcon.Question))
            {
                e.Cancel = true;
                return;
            }

            string wnd = Prizpusobeni.CYVETOAplication.CekaciOkno.NahodOkno("Probíhá mazání záznamů...");

            try
            {
                SmallBaseObject sdc = this.getBusinessObject(new GetTypeOfEditFormOrBusinessObjectParams(GetTypeOfEditFormOrBusinessObjectParams.PurposeEnum.MenuAction, MenuItemType.Delete));
                if (this.MultiDeleteWithReport)
                {
                    // The selected rows are fetched again here, not taken from dt. Errors are
                    // shown only if the user asks to see them.
                    ExceptionCollection errors = this.multiDeleteRows(this.parentMenu.SeznamProMenu.GetSelectedRows(), sdc);
                    if (errors.Count > 0)
                        if (CYVETODialogResult.Yes == Prizpusobeni.CYVETOAplication.MessageBox.Show("Během zpracování došlo k chybám. Přejete si zobrazit seznam chyb?", "Info", CYVETOMessageBoxButtons.YesNo, CYVETOMessageBoxIcon.Question))
                        {
                            Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(errors, Session.Current.ID, Session.Current.LoginName, this.parentMenu.Agenda);
                        }

                    this.parentMenu.SeznamProMenu.RefreshDataset();
                    Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(wnd);
                    return;
                }
                else
                {
                    try
                    {
                        // Deletes the whole selected table in one call. A failure is reported, and
                        // the list is reloaded so that it shows whatever was deleted before the
                        // failure.
                        AvMenuFunctions.DeleteDataTable(dt, sdc);
                    }
                    catch (Exception ex1)
                    {
                        e.Cancel = true;
                        Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(wnd);
                        Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex1, Session.Current.ID, Session.Current.LoginName);

                        this.parentMenu.SeznamProMenu.RefreshDataset();
                        Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(wnd);
                        return;
                    }

                    this.parentMenu.SeznamProMenu.RefreshDataset();
                }
            }
            catch (Exception ex2)
            {
                e.Cancel = true;
                Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(wnd);
                Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex2, Session.Current.ID, Session.Current.LoginName);
                this.parentMenu.SeznamProMenu.RefreshDataset();
            }
            finally
            {
                Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(wnd);
            }
        }

        /// <summary>
        /// Deletes a tree node together with its child records. The node's "id" is stored as the
        /// record id for AfterAction.
        /// </summary>
        public void AvItem_DeleteFromTree_Action(object sender, CancelEventArgs e)
        {
            ITreeViewSeVsemaVlastnostma tree = (ITreeViewSeVsemaVlastnostma)this.parentMenu.SeznamProMenu;
            PraAgenda agenda = this.parentMenu.Agenda;

            //kontrola jestli byl zjištěn aktualni radek
            if (tree.CurrentDataRow == null)
            {
                e.Cancel = true;
                Prizpusobeni.CYVETOAplication.MessageBox.Show("Nebyl vybrán žádný záznam!",
                                agenda.Label,
                                CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Warning);
                return;
            }

            string idRow = tree.CurrentDataRow["id"].ToString();

            if (e is CYVETORecordCancelEventArgs)
                (e as CYVETORecordCancelEventArgs).Record_id = idRow;

            // These steps run before the try block, so an exception from them reaches the catch in
            // OnAction instead of the handlers below.
            SmallBaseObject sdc = this.getBusinessObject(new GetTypeOfEditFormOrBusinessObjectParams(GetTypeOfEditFormOrBusinessObjectParams.PurposeEnum.MenuAction, MenuItemType.Delete));

            sdc = sdc.ClientLoad(idRow);


            string wnd = Prizpusobeni.CYVETOAplication.CekaciOkno.NahodOkno("Probíhá mazání záznamu...");
            try
            {

                SortedDictionary<int, SmallBaseObject> lstDelete = new SortedDictionary<int, SmallBaseObject>();
                try
                {
                    // Children are found through the column "<SQLObjectName>_id"; for an object
                    // named "cX" that is "cX_id". If the lookup fails, its error is ignored, the
                    // list stays empty, and only the node itself is deleted.
                    lstDelete = SmallBaseObjectUtils.VratPodrizeneKeSmazani(sdc, String.Format("{0}_id", sdc.SQLObjectName));
                }
                catch
                {
                }
                int count = lstDelete.Count;

                // The question mentioning child records is chosen only when more than one child
                // was found.
                string question = count > 1 ?
                    "Opravdu si přejete smazat tento záznam včetně podřízených?" :
                    "Opravdu si přejete smazat tento záznam?";
                if (CYVETODialogResult.OK != Prizpusobeni.CYVETOAplication.MessageBox.Show(question,
                                    agenda.Label, CYVETOMessageBoxButtons.OKCancel,
                                    CYVETOMessageBoxIcon.Question))
                {
                    e.Cancel = true;
                    Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(wnd);
                    return;
                }

                try
                {
                    // Children are deleted first, in the key order of the SortedDictionary, and
                    // the node itself last. An error stops the loop and leaves the remaining
                    // records in place.
                    foreach (SmallBaseObject key in lstDelete.Values)
                        key.ClientDelete(key.ID);
                    sdc.ClientDelete(sdc.ID);
                }
                catch (Exception ex1)
                {
                    e.Cancel = true;
                    Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(wnd);
                    Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex1, Session.Current.ID, Session.Current.LoginName);
                    tree.RefreshDataset();
                    Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(wnd);
                    return;
                }

                tree.RefreshDataset();
            }
            catch (Exception ex2)
            {
                e.Cancel = true;
                Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(wnd);
                Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex2, Session.Current.ID, Session.Current.LoginName);
            }
            finally
            {
                Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(wnd);
            }
        }

        /// <summary>
        /// Funkce sloužící pro tisk
        /// </summary>
        public void AvItem_PrintGrid_Action(object sender, CancelEventArgs e)
        {
            // Prints only when the list has rows. The report gets a copy of the list's DataTable.
            // A list that does not implement ISeznamSCudlySeVsemaVlastnostma makes the cast throw,
            // and that error is reported by the catch below.
            string wnd = Prizpusobeni.CYVETOAplication.CekaciOkno.NahodOkno("Probíhá tisk...");

            try
            {
                if (this.parentMenu.SeznamProMenu.GetDataTable().Rows.Count > 0)
                    Prizpusobeni.CYVETOAplication.ShowReport.ReportGrid((ISeznamSCudlySeVsemaVlastnostma)this.parentMenu.SeznamProMenu,
                                                               this.parentMenu.Agenda,
                                                               "General.rpt",
                                                               true,
                                                               false,
                                                               true,
                                                               true,
                                                               this.parentMenu.SeznamProMenu.GetDataTable().Copy(),
                                                               true,
                                                               null,
                                                               jmenoSestavy,
                                                               null,
                                                               popisSestavy,
                                                               null, null);
            }
            catch (Exception ex)
            {
                Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(wnd);
                Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            finally
            {
                Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(wnd);
            }
        }


        /// <summary>
        /// Funkce sloužící pro tisk historie dat
        /// </summary>
        public void AvItem_PrintHistoryGrid_Action(object sender, CancelEventArgs e)
        {
            // The history print needs an agenda that implements IUniqueColumns. The exception
            // thrown otherwise is caught below and shown to the user.
            string wnd = Prizpusobeni.CYVETOAplication.CekaciOkno.NahodOkno("Probíhá tisk...");

            try
            {
                if (!(this.parentMenu.Agenda is IUniqueColumns))
                {
                    e.Cancel = true;
                    Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(wnd);
                    throw new Exception("Agenda neimplementuje " + typeof(IUniqueColumns).Name);
                }
                string strColumnsUnique = ((IUniqueColumns)this.parentMenu.Agenda).GetUniqueColumns();
                // The object name starts as the SQL name of the list's load object and is replaced
                // by the business object's name when one is available.
                string nazev = this.parentMenu.SeznamProMenu.ObjektProLoad.SQLObjectName;

                SmallBaseObject sdc = this.getBusinessObject(new GetTypeOfEditFormOrBusinessObjectParams(GetTypeOfEditFormOrBusinessObjectParams.PurposeEnum.MenuAction, MenuItemType.PrintHistory));
                if (sdc != null)
                    nazev = sdc.SQLObjectName;

                if (this.parentMenu.SeznamProMenu.GetDataTable().Rows.Count > 0)
                {
                    if (historyObject)
                    {
                        if (!IsSelectedRow(this.parentMenu.SeznamProMenu))
                        {
                            e.Cancel = true;
                            Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(wnd);
                            return;
                        }

                        // The record id is read from the column of the current row whose name is
                        // Agenda.IDProHistorii.
                        string strObjectID = this.parentMenu.Agenda.IDProHistorii;

                        Prizpusobeni.CYVETOAplication.ShowReport.TiskHistorie(this.parentMenu.Agenda, "cHistoryShow", nazev, strColumnsUnique, this.parentMenu.SeznamProMenu.CurrentDataRow[strObjectID].ToString(), this.nazevObjektu);
                    }
                }

            }
            catch (Exception ex)
            {
                Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(wnd);
                Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            finally
            {
                Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(wnd);
            }
        }

        /// <summary>
        /// Handlers are attached only when a list exists, so SeznamProMenu is non-null here.
        /// </summary>
        public void AvItem_RefreshGrid_Action(object sender, CancelEventArgs e)
        {
            this.parentMenu.SeznamProMenu.RefreshDataset();
        }

        public void AvItem_ItemSSWDMSAddDocument_Action(object sender, CancelEventArgs e) { }
        public void AvItem_ItemSSWDMSPodagenda_Action(object sender, CancelEventArgs e) { }


        /// <summary>
        /// Filter errors are reported to the user instead of reaching OnAction.
        /// </summary>
        public void AvItem_RefreshCriteriaGrid_Action(object sender, CancelEventArgs e)
        {
            try
            {
                this.parentMenu.SeznamProMenu.FilterData();
            }
            catch (Exception ex)
            {
                Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        #region DatabaseTypeAcess

        /// <summary>
        /// Finds the root organisational unit, the cUtvar row whose cUtvar_id is null, loads its
        /// cUzel node and maps that node's typUzlu to a database type. For example "R" gives
        /// Reditelstvi. An unknown code throws, and an empty result throws when Rows[0] is read.
        /// </summary>
        public static DatabaseTypeAccess DatabaseType()
        {
            Hashtable htCond = new Hashtable();

            htCond.Add("where", " U.cUtvar_id is null ");

            DataTable dt = cBaseDataCommunication.VratTabulkuZSQL(null, "cUtvar", Session.Current.ID, null, htCond);
            // The second query loads the node by the id read from the first result, so each call
            // makes two round trips.
            dt = cBaseDataCommunication.VratTabulkuZSQL(dt.Rows[0]["cUzel_id"].ToString(), "cUzel", Session.Current.ID, null, null);

            string Typ = dt.Rows[0]["typUzlu"].ToString();

            switch (Typ)
            {
                case "U":
                    return DatabaseTypeAccess.Urad;
                case "R":
                    return DatabaseTypeAccess.Reditelstvi;
                case "C":
                    return DatabaseTypeAccess.GRC;
                case "M":
                    return DatabaseTypeAccess.RENNONIX;
            }
            throw new Exception("Chyba rootoveho uzlu");
        }

        /// <summary>
        /// Uses the same root-node lookup as DatabaseType but compares typUzlu with the
        /// PrevodniTabulka constant. When it does not match, it shows a warning and returns false.
        /// </summary>
        public static bool IsRENNONIXWithMessage()
        {
            Hashtable htCond = new Hashtable();

            htCond.Add("where", " U.cUtvar_id is null ");

            DataTable dt = cBaseDataCommunication.VratTabulkuZSQL(null, "cUtvar", Session.Current.ID, null, htCond);
            dt = cBaseDataCommunication.VratTabulkuZSQL(dt.Rows[0]["cUzel_id"].ToString(), "cUzel", Session.Current.ID, null, null);

            if (dt.Rows[0]["typUzlu"].ToString() != PrevodniTabulka.cTypUzlu.Polozka.UFDR_GRC)
            {
                Prizpusobeni.CYVETOAplication.MessageBox.Show("Tuto funkci je mozne provest pouze na databazi UFDŘ!", "Upozornění",
                                CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        #endregion
        #region Automat

        /// <summary>
        /// Does anything only for Automat users. The form must implement IAutofillForm and the
        /// agenda must derive from AgendaGridBase; otherwise only a message saying why is logged.
        /// </summary>
        private void zpracujFormularJakoAutomat(IDetailForm form, string idAkce)
        {
            if (AvTrace.UserType == AvTrace.UserTypeEnum.Automat)
            {
                if (form is IAutofillForm && this.parentMenu.Agenda is AgendaGridBase)
                {
                    AgendaGridBase gridAgenda = (AgendaGridBase)this.parentMenu.Agenda;
                    try
                    {
                        ((IAutofillForm)form).VyplnVsechnyPolozkyNahodnymiHodnotami();
                        // UlozZmeny returns the id of the saved record, which is used below to
                        // select the new row after an add.
                        string idZaznamu = ((IAutofillForm)form).UlozZmeny();

                        AutomatInfo.ZapisZpravu(this.parentMenu.Agenda.ID, idAkce, true, null);
                        // After an add, the saved record is selected by its ID. If no id is
                        // returned, the last row is selected instead, so a table of 10 rows
                        // selects index 9.
                        if (idAkce == "ADD")
                        {
                            if (!String.IsNullOrEmpty(idZaznamu))
                            {
                                //vyber a refresh seznamu
                                gridAgenda.GridProZobrazeniDat.SelectRows("ID", idZaznamu);
                            }
                            else
                            {
                                //vyber a refresh seznamu
                                gridAgenda.GridProZobrazeniDat.SelectRows(new int[] { gridAgenda.GridProZobrazeniDat.GetDataTable().Rows.Count - 1 });
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Errors from filling or saving are logged and not rethrown, so the
                        // automated run continues.
                        AutomatInfo.ZapisZpravu(this.parentMenu.Agenda.ID, "Chyba při akci : " + idAkce, true, ex);
                    }
                }
                else
                {
                    AutomatInfo.ZapisZpravu(this.parentMenu.Agenda.ID, "Nebylo možné provést akci : " + idAkce + ", protože formulář neimplementuje rozhraní '" + typeof(IAutofillForm).FullName + "' nebo agenda není typu '" + typeof(AgendaGridBase).FullName + "'", true, null);
                }
            }
        }
        #endregion


        #endregion
    }
    #endregion
}
