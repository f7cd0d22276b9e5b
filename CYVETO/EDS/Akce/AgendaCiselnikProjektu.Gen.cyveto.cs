/*
 * Provides the generated base agenda for the project register grid. It names the stored procedure
 * that loads the rows, pairs each grid column key with a caption and with an SQL expression on the
 * HL alias, and links the grid to frmCiselnikProjektu as its edit form and to cProjekt as its
 * business object. GetMenu builds the context menu with two custom items. Their click handlers are
 * empty virtual hooks, so a subclass decides what they do. History lookups use the isp_eProjekt
 * object name and the nazev column as the unique key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using CYVETO.MileRio;
using CYVETO.XAMLControls.Agendy;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// IUniqueColumns is met by GetUniqueColumns, which the derived agenda also passes to history
    /// printing.
    /// </summary>
    public class AgendaCiselnikProjektuGen : AgendaGrid, IUniqueColumns
    {
        /// <summary>
        /// Both menu item fields stay null until GetMenu runs and assigns them.
        /// </summary>
        protected AvItem menuItemZalozitBilanceAkciProNovyRok;
        protected AvItem menuItemTiskHistorie;

        public AgendaCiselnikProjektuGen(IDefiniceAgendy agenda) : base(agenda)
        {
        }

        public AgendaCiselnikProjektuGen(PraAgenda.NoInitializeEnum ee) : base(ee)
        {
        }

        public AgendaCiselnikProjektuGen(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou) : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
        {
        }

        public override string ProceduraProNacteni
        {
            get
            {
                return "_eProjektAgendaCiselnikProjektu";
            }
        }

        /// <summary>
        /// The keys here must match the keys given to SetSQLColumnMapping; a subclass that
        /// overrides this method replaces the whole dictionary, not single entries.
        /// </summary>
        protected override Dictionary<string, string> GetColumnMapping()
        {
            return new Dictionary<string, string>
            {
                { "cisloZadosti", "Číslo žádosti" },
                { "cisloEDS", "Ident. č. EDS" },
                { "strukturalniFond", "Ident. č. EIS" },
                { "rok", "Rok" },
                { "priorita", "Priorita správce titulu" },
                { "prioritaII", "Priorita správce titulu II" },
                { "nazev", "Název" },
                { "ulice", "Ulice" },
                { "cisloEvidencni", "č.e." },
                { "cisloPopisne", "č.p." },
                { "cisloOrientacni", "č.o." },
                { "obec", "Obec" },
                { "dorucovaciPosta", "Doručovací pošta" },
                { "linie", "Liniová stavba" },
                { "psc", "PSČ / Postcode" },
                { "formaDotace", "Forma poskytnutí dotace" },
                { "datumVypracovani", "Vypracováno" },
                { "datumZapisu", "Poslední změna" },
                { "vypracoval", "Do aplikace založil" },
                { "vstupNaZaklade", "Na základě" },
                { "individualni", "Dotace" },
                { "vychoziRokIndikatoru", "Výchozí rok indikátoru" },
                { "cilovyRokIndikatoru", "Cílový rok indikátoru" },
                { "kurzPrijeti", "Kurz" },
                { "deMinimis", "De minimis" }
            };
        }

        /// <summary>
        /// Each grid key is paired with the same-named column on the HL alias. A key added to
        /// GetColumnMapping without a matching call here gets no SQL mapping from this method.
        /// </summary>
        protected override void SetSQLColumnMapping()
        {
            SetSQLColumnMappingGrid("cisloZadosti", "HL.cisloZadosti");
            SetSQLColumnMappingGrid("cisloEDS", "HL.cisloEDS");
            SetSQLColumnMappingGrid("strukturalniFond", "HL.strukturalniFond");
            SetSQLColumnMappingGrid("rok", "HL.rok");
            SetSQLColumnMappingGrid("priorita", "HL.priorita");
            SetSQLColumnMappingGrid("prioritaII", "HL.prioritaII");
            SetSQLColumnMappingGrid("nazev", "HL.nazev");
            SetSQLColumnMappingGrid("ulice", "HL.ulice");
            SetSQLColumnMappingGrid("cisloEvidencni", "HL.cisloEvidencni");
            SetSQLColumnMappingGrid("cisloPopisne", "HL.cisloPopisne");
            SetSQLColumnMappingGrid("cisloOrientacni", "HL.cisloOrientacni");
            SetSQLColumnMappingGrid("obec", "HL.obec");
            SetSQLColumnMappingGrid("dorucovaciPosta", "HL.dorucovaciPosta");
            SetSQLColumnMappingGrid("linie", "HL.linie");
            SetSQLColumnMappingGrid("psc", "HL.psc");
            SetSQLColumnMappingGrid("formaDotace", "HL.formaDotace");
            SetSQLColumnMappingGrid("datumVypracovani", "HL.datumVypracovani");
            SetSQLColumnMappingGrid("datumZapisu", "HL.datumZapisu");
            SetSQLColumnMappingGrid("vypracoval", "HL.vypracoval");
            SetSQLColumnMappingGrid("vstupNaZaklade", "HL.vstupNaZaklade");
            SetSQLColumnMappingGrid("individualni", "HL.individualni");
            SetSQLColumnMappingGrid("vychoziRokIndikatoru", "HL.vychoziRokIndikatoru");
            SetSQLColumnMappingGrid("cilovyRokIndikatoru", "HL.cilovyRokIndikatoru");
            SetSQLColumnMappingGrid("kurzPrijeti", "HL.kurzPrijeti");
            SetSQLColumnMappingGrid("deMinimis", "HL.deMinimis");
        }

        public override Type GetTypeOfEditForm()
        {
            return typeof(frmCiselnikProjektu);
        }

        public override SmallBaseObject GetBusinessObject()
        {
            // The business object is created for the ID of the current session.
            return new cProjekt(Session.Current.ID);
        }

        protected override CYVETOObecneMenu GetMenu()
        {
            CYVETOObecneMenu menu = new CYVETOObecneMenu(this, null, null);
            // The standard items are filled in before the custom items are built. Each custom item
            // gets this menu through its constructor.
            menu.AutomatickyVyplnPolozky();

            menuItemZalozitBilanceAkciProNovyRok = new AvItem(MenuItemType.Standard, menu);
            menuItemZalozitBilanceAkciProNovyRok.ID = "menuItemZalozitBilanceAkciProNovyRok";
            menuItemZalozitBilanceAkciProNovyRok.Label = "&Založit bilance akcí pro nový rok";
            menuItemZalozitBilanceAkciProNovyRok.Description = "";
            // Pravo ties the item to a named right; the history print item below sets no right.
            menuItemZalozitBilanceAkciProNovyRok.Pravo = "isp_eProjekt_ZalozitBilanceAkciProNovyRok";
            menuItemZalozitBilanceAkciProNovyRok.Action += new CancelEventHandler(menuItemZalozitBilanceAkciProNovyRok_OnItemClick);

            menuItemTiskHistorie = new AvItem(MenuItemType.Standard, menu);
            menuItemTiskHistorie.ID = "menuItemTiskHistorie";
            menuItemTiskHistorie.Label = "Tisk &historie";
            menuItemTiskHistorie.Description = "";
            menuItemTiskHistorie.Action += new CancelEventHandler(menuItemTiskHistorie_OnItemClick);

            // The array sets the order in which the items are shown: the new-year item first, then
            // print, history print, refresh and refresh criteria.
            menu.SetItems(new AvSeznamMenu.Item[]
            {
                menuItemZalozitBilanceAkciProNovyRok,
                menu.ItemPrint,
                menuItemTiskHistorie,
                menu.ItemRefresh,
                menu.ItemRefreshCriteria
            });
            return menu;
        }

        /// <summary>
        /// This object name is the one that history printing passes in the derived agenda.
        /// </summary>
        public override string SQLObjectNameProHistorii
        {
            get
            {
                return "isp_eProjekt";
            }
        }

        /// <summary>
        /// Returns a single column name as a plain string, not a list.
        /// </summary>
        public string GetUniqueColumns()
        {
            return "nazev";
        }

        /// <summary>
        /// Empty virtual hooks, so clicking these items does nothing unless a subclass overrides
        /// them.
        /// </summary>
        protected virtual void menuItemZalozitBilanceAkciProNovyRok_OnItemClick(object sender, CancelEventArgs e)
        {
        }

        protected virtual void menuItemTiskHistorie_OnItemClick(object sender, CancelEventArgs e)
        {
        }
    }
}
