using System;
using System.ComponentModel;

namespace CYVETO.MileRio
{
    /// <summary>
    /// MINIMAL version written for the EDS form window (branch formwin); the MileRio core owner's
    /// version replaces it. Agenda base: definition (IDefiniceAgendy), menu, heading, list, and the
    /// load/close events.
    /// </summary>
    public class PraAgenda : IDefiniceAgendy
    {
        public enum NoInitializeEnum { False, True }

        public PraAgenda(IDefiniceAgendy agenda)
        {
            if (agenda == null)
                return;
            this.ID = agenda.ID;
            this.Label = agenda.Label;
            this.Description = agenda.Description;
            this.Picture = agenda.Picture;
            this.AssemblyName = agenda.AssemblyName;
            this.ClassName = agenda.ClassName;
            this.IDNadrizenaAgenda = agenda.IDNadrizenaAgenda;
            this.GuidProFrmWorking = agenda.GuidProFrmWorking;
            this.Parms = agenda.Parms;
        }

        public string ID { get; set; }
        public string Label { get; set; }
        public string Description { get; set; }
        public string Picture { get; set; }
        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
        public string IDNadrizenaAgenda { get; set; }
        public string GuidProFrmWorking { get; set; }
        public ParametryProAgendu Parms { get; set; }

        public string NadpisNadAgendou { get; set; }
        public AvSeznamMenu AvMenu { get; set; }
        public object Seznam { get; set; }

        public event EventHandler AfterLoadEvent;
        public event CancelEventHandler BeforeCloseEvent;

        public virtual void ZavolejAfterLoadEvent()
        {
            if (this.AfterLoadEvent != null)
                this.AfterLoadEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs BeforeCloseEvent; false when a handler cancels the close.
        /// </summary>
        public virtual bool SpustKontrolyPredUkoncenim()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (this.BeforeCloseEvent != null)
                this.BeforeCloseEvent(this, e);
            return !e.Cancel;
        }
    }
}
