/*
 * Sets up the grid agenda for project PVS records on top of its generated base class. The main
 * grid gets the "pouzePlatne" parameter. The detail area gets a tab that loads the same procedure
 * with "pouzeNeplatne". The add menu item opens frmProjektPvsNovy. The SQL column mapping extends
 * the base mapping: the base maps the HL columns and this class adds the joined code columns.
 */
namespace CYVETO.EDS.Akce
{
    using CYVETO.MileRio;
    using CYVETO.XAMLControls;
    using CYVETO.XAMLControls.Agendy;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Controls;

    public class AgendaProjektPvs : AgendaProjektPvsGen
    {
        public AgendaProjektPvs(IDefiniceAgendy agenda) : base(agenda)
        {
        }

        public AgendaProjektPvs(PraAgenda.NoInitializeEnum ee) : base(ee)
        {
        }

        /// <summary>
        /// The hashtable is built anew on each call, so callers cannot change the parameter set for
        /// later loads.
        /// </summary>
        public override Hashtable GetAdditionalParams()
        {
            return new Hashtable { { "pouzePlatne", true } };
        }

        public override void AfterInitGridProZobrazeniDat()
        {
            base.AfterInitGridProZobrazeniDat();

            // These five keys are the same ones whose filter type is cleared in
            // SetFilterTypeMapping. They stay mapped to SQL but are not shown in the grid.
            this.GridProZobrazeniDat.InvisibleColumns = new string[] { "polozka", "paragraf", "kodZdroj", "kodUcel", "kodUcelovyZnak" };
        }

        protected override void menuPridat_OnItemClick(object sender, CancelEventArgs e)
        {
            try
            {
                frmProjektPvsNovy nah = new frmProjektPvsNovy(this);
                nah.NadpisNadForm = this.Label + " - zadání nového";
                nah.RefreshObject = this.Seznam;
                // The form is created on every click. RefreshObject is given this agenda's Seznam
                // before the form is shown.
                nah.ShowAsForm(this);
            }
            catch (Exception ex)
            {
                // Errors are only reported with the current session ID and login name and are not
                // rethrown, so the menu action ends normally.
                Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        public override object SestavDetailX()
        {
            CYVETODetailTabProAgendu x = new CYVETODetailTabProAgendu(null);

            // The grid is linked to the detail container before the tab is added.
            this.gridProZobrazeniDat.ObjektProSynchronizaci = x;

            if (x != null)
            {
                Hashtable addp = new Hashtable();
                addp.Add("pouzeNeplatne", true);
                // Uses the same procedure name as ProceduraProNacteni, but with "pouzeNeplatne"
                // instead of "pouzePlatne". The keys and values of GetColumnMapping are passed as
                // two separate arrays.
                frmGridSeznam nah = new frmGridSeznam("_eProjektPvsAgenda", base.GetColumnMapping().Keys.ToArray<string>(), base.GetColumnMapping().Values.ToArray<string>(), false, "ikKlic", "ikKlic");
                nah.AdditionalParams = addp;
                x.AddFormAsTabPage(nah, "Neplatné záznamy", -1);
            }
            return x;
        }

        protected override void SetSQLColumnMapping()
        {
            // The base call maps rok, platnostOd and platnostDo to HL, so all eleven keys of
            // GetColumnMapping end up mapped.
            base.SetSQLColumnMapping();
            this.SetSQLColumnMappingGrid("kodKapitola", "KAP.kodKapitola");
            this.SetSQLColumnMappingGrid("cisloEDS", "PR.cisloEDS");
            this.SetSQLColumnMappingGrid("polozka", "DT.kodPolozky");
            this.SetSQLColumnMappingGrid("paragraf", "OT.kodOdvetvi");
            this.SetSQLColumnMappingGrid("kodZdroj", "ZDR.kod");
            this.SetSQLColumnMappingGrid("kodUcel", "UC.kod");
            this.SetSQLColumnMappingGrid("kodUcelovyZnak", "UZ.kodUcelovyZnak");
            this.SetSQLColumnMappingGrid("kodPVS", "PVS.kod");
        }

        protected override void SetFilterTypeMapping()
        {
            base.SetFilterTypeMapping();
            this.SetFilterTypeMappingGrid("polozka", null);
            this.SetFilterTypeMappingGrid("paragraf", null);
            this.SetFilterTypeMappingGrid("kodZdroj", null);
            this.SetFilterTypeMappingGrid("kodUcel", null);
            this.SetFilterTypeMappingGrid("kodUcelovyZnak", null);
        }

    }
}
