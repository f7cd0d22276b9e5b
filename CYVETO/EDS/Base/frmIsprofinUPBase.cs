namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Předek seznamů (formulářů) agend EDS: prvek, který agenda vystavuje jako Seznam a na kterém
    /// leží panely záložek (cSynchroDataFormu.FrmNaKteremLezim).
    /// </summary>
    public class frmIsprofinUPBase : isUserControl
    {
        private AgendaIsprofinBase agenda;

        /// <summary>JEN PRO NÁVRHÁŘ.</summary>
        public frmIsprofinUPBase()
        {
        }

        public frmIsprofinUPBase(AgendaIsprofinBase agenda)
        {
            this.agenda = agenda;
        }

        /// <summary>
        /// Agenda, jejímž seznamem formulář je.
        /// </summary>
        public AgendaIsprofinBase Agenda
        {
            get { return this.agenda; }
        }
    }
}
