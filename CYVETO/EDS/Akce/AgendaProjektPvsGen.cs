/*
 * Holds the generated part of the project PVS agenda. It gives the loading procedure name, the
 * column keys with their captions, the SQL mapping for the HL columns, the edit form type, the
 * business object and the history object name. GetMenu builds a menu of four items. Its add item
 * is wired to a virtual handler that does nothing here, so a derived class supplies the add
 * action.
 */
namespace CYVETO.EDS.Akce
{
    using CYVETO.MileRio;
    using CYVETO.XAMLControls;
    using CYVETO.XAMLControls.Agendy;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Resources;

    public class AgendaProjektPvsGen : AgendaGrid
    {
        /// <summary>
        /// Assigned only in GetMenu, so it stays null until the menu has been built.
        /// </summary>
        protected AvItem menuPridat;

        public AgendaProjektPvsGen(IDefiniceAgendy agenda) : base(agenda)
        {
        }

        public AgendaProjektPvsGen(PraAgenda.NoInitializeEnum ee) : base(ee)
        {
        }

        public AgendaProjektPvsGen(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou) : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
        {
        }

        public override string ProceduraProNacteni
        {
            get
            {
                return "_eProjektPvsAgenda";
            }
        }

        protected override Dictionary<string, string> GetColumnMapping()
        {
            // Maps each grid key to its caption, eleven entries in all. The derived class relies
            // on these keys for hidden columns, SQL mapping and filters.
            return new Dictionary<string, string> { { "rok", "Rok" }, { "platnostOd", "Platnost od" }, { "platnostDo", "Platnost do" }, { "kodKapitola", "Kapitola" }, { "cisloEDS", "Akce" }, { "polozka", "Položka" }, { "paragraf", "Paragraf" }, { "kodZdroj", "Zdroj" }, { "kodUcel", "Účel" }, { "kodUcelovyZnak", "Účelový znak" }, { "kodPVS", "PVS" } };
        }

        protected override void SetSQLColumnMapping()
        {
            // Maps only the three HL keys. A derived class that overrides this must call the base
            // to keep them.
            this.SetSQLColumnMappingGrid("rok", "HL.rok");
            this.SetSQLColumnMappingGrid("platnostOd", "HL.platnostOd");
            this.SetSQLColumnMappingGrid("platnostDo", "HL.platnostDo");
        }

        public override Type GetTypeOfEditForm()
        {
            return typeof(frmProjektPvsNovy);
        }

        public override SmallBaseObject GetBusinessObject()
        {
            // A new business object is created on each call, bound to the current session ID.
            return new cProjektPvs(Session.Current.ID);
        }

        protected override CYVETOObecneMenu GetMenu()
        {
            CYVETOObecneMenu obecneMenu = new CYVETOObecneMenu(this, null, null);
            // The menu items are filled automatically before the explicit item list is set below.
            obecneMenu.AutomatickyVyplnPolozky();

            this.menuPridat = new AvItem(MenuItemType.AddEditEvent, obecneMenu);
            menuPridat.ID = "menuPridat";
            menuPridat.Label = "&Přidat";
            menuPridat.Description = "";
            // The right name shares the "isp_eProjektPvs" prefix with SQLObjectNameProHistorii.
            menuPridat.Pravo = "isp_eProjektPvs_PridatNovy";
            this.menuPridat.Action += new CancelEventHandler(this.menuPridat_OnItemClick);


            // The menu shows the add item first, then print, refresh and refresh criteria.
            obecneMenu.SetItems(new AvSeznamMenu.Item[] { menuPridat, obecneMenu.ItemPrint, obecneMenu.ItemRefresh, obecneMenu.ItemRefreshCriteria });
            return obecneMenu;
        }

        public override string SQLObjectNameProHistorii
        {
            get
            {
                return "isp_eProjektPvs";
            }
        }

        /// <summary>
        /// Empty here, so the add item does nothing unless a subclass overrides this, as
        /// AgendaProjektPvs does.
        /// </summary>
        protected virtual void menuPridat_OnItemClick(object sender, CancelEventArgs e)
        {

        }

    }
}
