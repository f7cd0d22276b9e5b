/*
 * Defines a grid agenda that supplies fixed strings, column mappings, an edit form type, a
 * business object and a menu to AgendaGrid through overrides. GetColumnMapping gives display
 * headers for six column keys, and SetSQLColumnMapping pairs twenty keys with HL-prefixed SQL
 * columns. GetMenu builds a new menu on each call, stores its eight custom items in protected
 * fields and wires each item to an empty protected virtual handler. Every custom action therefore
 * does nothing until a subclass overrides the matching handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.MileRio;
using CYVETO.XAMLControls.Agendy;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// The three constructors pass their arguments to AgendaGrid unchanged and add no state of
    /// their own.
    /// </summary>
    public class AgendaRidiciDokumentaceGen : AgendaGrid
    {
        #region Konstruktory a inicializace

        public AgendaRidiciDokumentaceGen(PraAgenda.NoInitializeEnum ee)
            : base(ee)
        {
        }

        public AgendaRidiciDokumentaceGen(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
            : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
        {
        }

        public AgendaRidiciDokumentaceGen(IDefiniceAgendy agenda)
            : base(agenda)
        {
        }

        #endregion

        #region Proměnné a vlastnosti

        /// <summary>
        /// Returns the same constant on every read, and nothing in this class changes it.
        /// </summary>
        public override string ProceduraProNacteni
        {
            get { return "_eRidiciDokumentaceGrid"; }
        }

        /// <summary>
        /// Builds a new dictionary on every call, mapping each column key to its header text.
        /// Dictionary.Add throws ArgumentException on a repeated key, so each key may appear only
        /// once. Keys left out here, such as datumUlozeni, have an SQL mapping below but no header.
        /// </summary>
        protected override Dictionary<string, string> GetColumnMapping()
        {
            var dict = new Dictionary<string, string>();

            dict.Add("cisloJednaci", "Číslo jednací");
            dict.Add("datumSchvaleni", "Datum schválení");
            dict.Add("poradi", "Pořadové číslo");
            dict.Add("rok", "Rok vydání");
            dict.Add("vypracoval", "Dokument vydal");
            dict.Add("platnyProVyhodnoceni", "Platný");

            return dict;
        }
        /// <summary>
        /// Pairs each column key with an HL-qualified column, twenty in all. Every key that has a
        /// header in GetColumnMapping also appears here, so a new displayed column needs an entry
        /// in both methods.
        /// </summary>
        protected override void SetSQLColumnMapping()
        {
            this.SetSQLColumnMappingGrid("cisloJednaci", "HL.cisloJednaci");
            this.SetSQLColumnMappingGrid("datumSchvaleni", "HL.datumSchvaleni");
            this.SetSQLColumnMappingGrid("datumUlozeni", "HL.datumUlozeni");
            this.SetSQLColumnMappingGrid("podminky", "HL.podminky");
            this.SetSQLColumnMappingGrid("poradi", "HL.poradi");
            this.SetSQLColumnMappingGrid("poskytovatel", "HL.poskytovatel");
            this.SetSQLColumnMappingGrid("rok", "HL.rok");
            this.SetSQLColumnMappingGrid("rozhodnutiHodnoceni", "HL.rozhodnutiHodnoceni");
            this.SetSQLColumnMappingGrid("schvalil", "HL.schvalil");
            this.SetSQLColumnMappingGrid("schvalilFunkce", "HL.schvalilFunkce");
            this.SetSQLColumnMappingGrid("typRD", "HL.typRD");
            this.SetSQLColumnMappingGrid("typRDNazev", "HL.typRDNazev");
            this.SetSQLColumnMappingGrid("vypracovalUtvar", "HL.vypracovalUtvar");
            this.SetSQLColumnMappingGrid("vypracoval", "HL.vypracoval");
            this.SetSQLColumnMappingGrid("vypracovalEmail", "HL.vypracovalEmail");
            this.SetSQLColumnMappingGrid("vypracovalTelefon", "HL.vypracovalTelefon");
            this.SetSQLColumnMappingGrid("platnyProVyhodnoceni", "HL.platnyProVyhodnoceni");
            this.SetSQLColumnMappingGrid("typFinancovani", "HL.typFinancovani");
            this.SetSQLColumnMappingGrid("tiskPodminky", "HL.tiskPodminky");
			this.SetSQLColumnMappingGrid("hashbyteCol", "HL.hashbyteCol");
        }

        #endregion

        #region Metody

        /// <summary>
        /// Returns the form class itself, not an instance of it.
        /// </summary>
        public override Type GetTypeOfEditForm()
        {
            return typeof(frmRidiciDokumentace);
        }

        /// <summary>
        /// Creates a fresh object on each call, built with the ID that Session.Current holds at
        /// that moment.
        /// </summary>
        public override SmallBaseObject GetBusinessObject()
        {
            return new cRidiciDokumentace(CYVETO.MileRio.Session.Current.ID);
        }

        /// <summary>
        /// Creates a new menu on each call and overwrites all eight item fields. The fields
        /// therefore hold the items of the most recent menu and stay null until the first call.
        /// </summary>
        protected override CYVETOObecneMenu GetMenu()
        {
            var menu = new CYVETOObecneMenu(this);
            menu.AutomatickyVyplnPolozky();

            // Each custom item follows this pattern: a Zalozka-type AvItem with its own ID and
            // label, the shared icon path and a distinct Pravo string, followed by its Action
            // wired to the handler of the matching name.
            itemRD_EX_ANTE = new AvItem(MenuItemType.Zalozka, menu)
                                 {
                                     ID = "itemRD_EX_ANTE",
                                     Label = "Přidat ŘD Ex ante",
                                     Description = "",
                                     IcoFile = @"\Images\EDS\EDS_Otevrit.ico",
                                     Pravo = "isp_eRidiciDokumentaceRD_EX_ANTE",
                                 };
            // Because every GetMenu call creates a new item, += attaches exactly one handler per
            // item and never stacks handlers on an older item.
            itemRD_EX_ANTE.Action +=new CancelEventHandler(itemRD_EX_ANTE_OnItemClick);

            itemRD_EX_POST = new AvItem(MenuItemType.Zalozka, menu)
                                 {
                                     ID = "itemRD_EX_POST",
                                     Label = "Přidat ŘD Ex post",
                                     Description = "",
                                     IcoFile = @"\Images\EDS\EDS_Otevrit.ico",
                                     Pravo = "isp_eRidiciDokumentaceRD_EX_POST",
                                 };
            itemRD_EX_POST.Action +=new CancelEventHandler(itemRD_EX_POST_OnItemClick);

            itemRD_Zaverecne_vyhodnoceni = new AvItem(MenuItemType.Zalozka, menu)
                                 {
                                     ID = "itemRD_Zaverecne_vyhodnoceni",
                                     Label = "Vydat závěrečné vyhodnocení",
                                     Description = "",
                                     IcoFile = @"\Images\EDS\EDS_Otevrit.ico",
                                     Pravo = "isp_eRidiciDokumentaceZAVERECNE_VYHODNOCENI",
                                 };
            itemRD_Zaverecne_vyhodnoceni.Action +=new CancelEventHandler(itemRD_Zaverecne_vyhodnoceni_OnItemClick);

            itemTiskDokumentu = new AvItem(MenuItemType.Zalozka, menu)
                                 {
                                     ID = "itemTiskDokumentu",
                                     Label = "Tisk dokumentu",
                                     Description = "",
                                     IcoFile = @"\Images\EDS\EDS_Otevrit.ico",
                                     Pravo = "isp_eRidiciDokumentaceTISK_DOKUMENT",
                                 };
            itemTiskDokumentu.Action +=new CancelEventHandler(itemTiskDokumentu_OnItemClick);

            itemVyplnitDatumSchvaleni = new AvItem(MenuItemType.Zalozka, menu)
                                 {
                                     ID = "itemVyplnitDatumSchvaleni",
                                     Label = "Vyplnit datum schválení",
                                     Description = "",
                                     IcoFile = @"\Images\EDS\EDS_Otevrit.ico",
                                     Pravo = "isp_eRidiciDokumentaceDATUM",
                                 };
            itemVyplnitDatumSchvaleni.Action +=new CancelEventHandler(itemVyplnitDatumSchvaleni_OnItemClick);

            itemVyplnitCisloJednaci = new AvItem(MenuItemType.Zalozka, menu)
                                 {
                                     ID = "itemVyplnitCisloJednaci",
                                     Label = "Vyplnit číslo jednací",
                                     Description = "",
                                     IcoFile = @"\Images\EDS\EDS_Otevrit.ico",
                                     Pravo = "isp_eRidiciDokumentaceCISLO_JEDNACI",
                                 };
            itemVyplnitCisloJednaci.Action +=new CancelEventHandler(itemVyplnitCisloJednaci_OnItemClick);

            itemVyplnitCisloMF = new AvItem(MenuItemType.Zalozka, menu)
                                 {
                                     ID = "itemVyplnitCisloMF",
                                     Label = "Vyplnit číslo MF",
                                     Description = "",
                                     IcoFile = @"\Images\EDS\EDS_Otevrit.ico",
                                     Pravo = "isp_eRidiciDokumentaceCISLO_MF",
                                 };
            itemVyplnitCisloMF.Action +=new CancelEventHandler(itemVyplnitCisloMF_OnItemClick);

            itemVyplnitDatumMF = new AvItem(MenuItemType.Zalozka, menu)
                                 {
                                     ID = "itemVyplnitDatumMF",
                                     Label = "Vyplnit datum MF",
                                     Description = "",
                                     IcoFile = @"\Images\EDS\EDS_Otevrit.ico",
                                     Pravo = "isp_eRidiciDokumentaceDATUM_MF",
                                 };
            itemVyplnitDatumMF.Action +=new CancelEventHandler(itemVyplnitDatumMF_OnItemClick);


            // The array sets the order handed to the menu: the eight custom items first, then four
            // items taken from the menu itself. An item created above but left out of this array
            // is not passed to SetItems.
            menu.SetItems(new[] {
                itemRD_EX_ANTE,
                itemRD_EX_POST,
                itemRD_Zaverecne_vyhodnoceni,
                itemTiskDokumentu,
                itemVyplnitDatumSchvaleni,
                itemVyplnitCisloJednaci,
                itemVyplnitCisloMF,
                itemVyplnitDatumMF,
                
               menu.ItemDelete,
               menu.ItemPrint,
               menu.ItemRefresh,
               menu.ItemRefreshCriteria
            });

            return menu;
        }
                                     
        /// <summary>
        /// This is a separate constant from the one returned by ProceduraProNacteni.
        /// </summary>
        public override string SQLObjectNameProHistorii
        {
            get
            {
                return "isp_eRidiciDokumentace";
            }
        }

        /// <summary>
        /// All eight handlers are empty and never set e.Cancel, so a custom item has no effect
        /// unless a subclass overrides its method.
        /// </summary>
        protected virtual void itemRD_EX_ANTE_OnItemClick(object sender, CancelEventArgs e)
        {
        }

        protected virtual void itemRD_EX_POST_OnItemClick(object sender, CancelEventArgs e)
        {
        }

        protected virtual void itemRD_Zaverecne_vyhodnoceni_OnItemClick(object sender, CancelEventArgs e)
        {
        }

        protected virtual void itemTiskDokumentu_OnItemClick(object sender, CancelEventArgs e)
        {
        }

        protected virtual void itemVyplnitDatumSchvaleni_OnItemClick(object sender, CancelEventArgs e)
        {
        }

        protected virtual void itemVyplnitCisloJednaci_OnItemClick(object sender, CancelEventArgs e)
        {
        }

        protected virtual void itemVyplnitCisloMF_OnItemClick(object sender, CancelEventArgs e)
        {
        }

        protected virtual void itemVyplnitDatumMF_OnItemClick(object sender, CancelEventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// These fields are assigned only in GetMenu and are protected, so subclasses can reach the
        /// items from their overridden handlers.
        /// </summary>
        protected AvItem itemRD_EX_ANTE;
        protected AvItem itemRD_EX_POST;
        protected AvItem itemRD_Zaverecne_vyhodnoceni;
        protected AvItem itemTiskDokumentu;
        protected AvItem itemVyplnitDatumSchvaleni;
        protected AvItem itemVyplnitCisloJednaci;
        protected AvItem itemVyplnitCisloMF;
        protected AvItem itemVyplnitDatumMF;
    }
}
