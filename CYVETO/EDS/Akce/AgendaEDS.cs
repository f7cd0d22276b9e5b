using System;

namespace CYVETO.EDS.Akce
{
	/// <summary>
	/// Hlavní agenda aplikace.
	/// </summary>
	public class AgendaEDS : CYVETO.EDS.Base.AgendaIsprofinBase
	{
        #region konstruktor
        /// <summary>Konstruktor hlavní agendy</summary>
        public AgendaEDS(CYVETO.MileRio.IDefiniceAgendy agenda)
            : base(agenda)
        {
            // Only the EDS and SVMS identifiers set a help file; any other identifier leaves the
            // help file as the base class set it.
            switch (CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier)
            {
                case CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.EDS:
                    this.CYVETOHelpFile = "EDSForm.chm";
                    break;
                case CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.SVMS:
                    this.CYVETOHelpFile = "SVMSForm.chm";
                    break;
            }
            // Menu and form are both built before being assigned, so each receives this agenda as
            // owner before the agenda exposes them.
            MenuEDS menu = new MenuEDS(this);
            frmEDS frm = new frmEDS(this);

            this.AvMenu = menu;

            // Povinně musí být menu a seznam správně obsazeno.
            this.NadpisNadAgendou = agenda.Label;
            // Menu, heading and list must all be set here, since the agenda is not usable without
            // them.
            this.Seznam = frm;
            this.AfterLoadEvent += new EventHandler(this.AgendaEDS_AfterLoadEvent);
            // Closing the agenda runs the form's closing handler, which can cancel the close
            // through CancelEventArgs.
            this.BeforeCloseEvent += new System.ComponentModel.CancelEventHandler(frm.frmEDS_ClosingForm);
        }
        #endregion
        /// <summary>AfterLoadEvent</summary>
        private void AgendaEDS_AfterLoadEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Skryje buttony v menu agendy kromě požadovaných
        /// </summary>
        /// <param name="uids">Seznam uid položek menu, které nechceme skrýt</param>
        public void HideMenuItemsExcept(params string[] uids)
        {
            foreach (CYVETO.MileRio.AvSeznamMenu.Item item in base.AvMenu.Items)
            {
                // Every item is visited, so items whose ID is not listed in uids are disabled and
                // listed ones are enabled again; with no uids every item ends up disabled.
                base.AvMenu.SetEnableOnMenuItem(this.ID, item.ID, Array.IndexOf(uids, item.ID) > -1);
            }
        }

        protected override void InitAgenda()
        {
           
        }

        /// <summary>
        /// "of_getBusinessObject()" - metoda pro získání business objektu z agendy.
        /// </summary>
        public override CYVETO.EDS.Base.cIsprofinCommunication of_getBusinessObject()
        {
            // This agenda has no business object of its own, so callers must cope with null.
            return null;
        }
	}
}
