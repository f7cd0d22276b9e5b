using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Base of every agenda (a module of the application shown in the main window): its definition
    /// (IDefiniceAgendy), the list it shows (Seznam), its detail, its menu (AvMenu), its sub-agendas, and
    /// the state of a running data processing. Subclasses fill Seznam, NadpisNadAgendou and AvMenu in
    /// their constructors (AgendaGridBase, AgendaTreeBase, AgendaCustomForm, AgendaEDS).
    /// </summary>
    public class PraAgenda : IDefiniceAgendy, IDisposable
    {
        /// <summary>True: the constructor builds nothing (special cases, e.g. reading the agenda's settings).</summary>
        public enum NoInitializeEnum { False, True }

        public delegate void ZmenaProbihaZpracovaniDatDelegate(string agenda_id, bool probiha, string text, bool lzeUkoncitAgendu, bool zvyraznitTextAOstatni);

        /// <summary>The web part of the agenda: which web user control runs an action and with which parameters.</summary>
        public class WebovaNadstavbaAgendy
        {
            public string WusrControlProAkci { get; set; }
            public object[] ParametryProAkci { get; set; }
        }

        private readonly List<PraAgenda> podAgendy = new List<PraAgenda>();
        private readonly WebovaNadstavbaAgendy webovaNadstavba = new WebovaNadstavbaAgendy();
        private string idForXML;

        protected NoInitializeEnum InitializeParam = NoInitializeEnum.False;
        /// <summary>Additional parameters given to the constructor of a sub-agenda (they win over GetAdditionalParams).</summary>
        protected Hashtable hashTableZKonstruktoru;
        /// <summary>Title given to the constructor of a sub-agenda (it wins over the label of the definition).</summary>
        protected string nadpisZKonstruktoru;
        /// <summary>Where the list of the agenda loads its rows from (GetOProNacteniDat).</summary>
        protected IDataSource oProNacteniDat;

        public event EventHandler AfterLoadEvent;
        /// <summary>Raised before the agenda closes; a handler may cancel the closing.</summary>
        public event CancelEventHandler BeforeCloseEvent;
        public event ZmenaProbihaZpracovaniDatDelegate ZmenaProbihaZpracovaniDatEvent;

        #region konstruktory
        public PraAgenda(NoInitializeEnum ee)
        {
            InitializeParam = ee;
        }

        /// <summary>An agenda of that definition (its ID, label, picture, class and parent agenda).</summary>
        public PraAgenda(IDefiniceAgendy agenda)
        {
            if (agenda != null)
            {
                ID = agenda.ID;
                Label = agenda.Label;
                Description = agenda.Description;
                Picture = agenda.Picture;
                AssemblyName = agenda.AssemblyName;
                ClassName = agenda.ClassName;
                IDNadrizenaAgenda = agenda.IDNadrizenaAgenda;
                GuidProFrmWorking = agenda.GuidProFrmWorking;
                Parms = agenda.Parms;
            }
        }

        /// <summary>A sub-agenda of nadAgenda with its ID, the key of its settings, additional parameters and title.</summary>
        public PraAgenda(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
        {
            NadAgenda = nadAgenda;
            ID = IDAgendy;
            this.idForXML = idForXML;
            hashTableZKonstruktoru = addp;
            nadpisZKonstruktoru = nadpisNadAgendou;
            Label = nadpisNadAgendou;
            if (nadAgenda != null)
            {
                IDNadrizenaAgenda = nadAgenda.ID;
                Picture = nadAgenda.Picture;
                AssemblyName = nadAgenda.AssemblyName;
                GuidProFrmWorking = nadAgenda.GuidProFrmWorking;
            }
        }
        #endregion

        #region IDefiniceAgendy
        public string ID { get; set; }
        public string Label { get; set; }
        public string Description { get; set; }
        public string Picture { get; set; }
        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
        public string IDNadrizenaAgenda { get; set; }
        public string GuidProFrmWorking { get; set; }
        public ParametryProAgendu Parms { get; set; }
        #endregion

        /// <summary>Key under which the settings of the agenda are kept (the ID unless the constructor gave one).</summary>
        public string IDForXML
        {
            get { return string.IsNullOrEmpty(idForXML) ? ID : idForXML; }
        }

        public string NadpisNadAgendou { get; set; }
        /// <summary>The operation running in the detail ("ADD", "EDIT", "SAVE", "OLD").</summary>
        public string Operace { get; set; }
        /// <summary>The list of the agenda: a grid, a tree or a form (WinForms or WPF control).</summary>
        public object Seznam { get; set; }
        /// <summary>The detail shown under the list; null lets the main window build it (SestavDetailX).</summary>
        public Control Detail { get; set; }
        public AvSeznamMenu AvMenu { get; set; }
        /// <summary>The status bar of the frame that shows the agenda.</summary>
        public Control ConnectionForStatusBar { get; set; }
        public WebovaNadstavbaAgendy WebovaNadstavba
        {
            get { return webovaNadstavba; }
        }
        public string CYVETOHelpFile { get; set; }
        public bool AgendaJeHotovaSestavena { get; set; }
        /// <summary>The list has read its data (set by the agenda when its first load ends).</summary>
        public bool DataJsouJizNactena { get; set; }
        /// <summary>Set when the agenda has released its objects (Dispose); the main window then leaves it alone.</summary>
        public bool OdstranSiObjektyVolano { get; private set; }

        #region podagendy
        public PraAgenda NadAgenda { get; private set; }

        public void AddPodAgendu(PraAgenda podAgenda)
        {
            if (!podAgendy.Contains(podAgenda))
                podAgendy.Add(podAgenda);
        }

        public void RemovePodAgendu(PraAgenda podAgenda)
        {
            podAgendy.Remove(podAgenda);
        }

        /// <summary>A running sub-agenda (the agenda cannot close while one runs), else null.</summary>
        public PraAgenda ExistPodAgendy()
        {
            return podAgendy.FirstOrDefault(p => !p.OdstranSiObjektyVolano);
        }
        #endregion

        #region probiha zpracovani dat
        public bool ProbihaZpracovaniDat { get; private set; }
        public string TextProbihaZpracovaniDat { get; private set; }
        public bool LzePriZpracDatUkoncitAgendu { get; private set; }

        /// <summary>Starts showing that the agenda processes data (the text; whether it may be closed meanwhile).</summary>
        public void NahodProbihaZpracovaniDat(string text, bool lzeUkoncitAgendu, bool zvyraznitTextAOstatni)
        {
            ProbihaZpracovaniDat = true;
            TextProbihaZpracovaniDat = text;
            LzePriZpracDatUkoncitAgendu = lzeUkoncitAgendu;
            if (ZmenaProbihaZpracovaniDatEvent != null)
                ZmenaProbihaZpracovaniDatEvent(ID, true, text, lzeUkoncitAgendu, zvyraznitTextAOstatni);
        }
        #endregion

        #region virtualni metody pro potomky
        /// <summary>Data store object the list of the agenda reads.</summary>
        public virtual string ProceduraProNacteni { get { return null; } }
        /// <summary>Object whose history the print of history shows; null: the agenda has no history.</summary>
        public virtual string SQLObjectNameProHistorii { get { return null; } }
        /// <summary>Column of the list with the id of the record whose history is printed.</summary>
        public virtual string IDProHistorii { get { return "id"; } }
        public virtual string NazevSestavyObecnehoTisku { get { return null; } }
        /// <summary>Whether the items of the menu get the standard actions (add, edit, delete, ...).</summary>
        public virtual bool PrirazovatUdalostMenu { get { return true; } }

        /// <summary>False when the agenda may not be started (then its constructors build nothing).</summary>
        public virtual bool LzeSpustitAgendu()
        {
            return true;
        }

        protected virtual CYVETO.XAMLControls.Agendy.CYVETOObecneMenu GetMenu()
        {
            return null;
        }

        public virtual IDetailForm GetEditForm()
        {
            return null;
        }

        public virtual Type GetTypeOfEditForm()
        {
            return null;
        }

        public Type GetTypeOfEditForm(GetTypeOfEditFormOrBusinessObjectParams param)
        {
            return GetTypeOfEditForm();
        }

        public virtual SmallBaseObject GetBusinessObject()
        {
            return null;
        }

        public SmallBaseObject GetBusinessObject(GetTypeOfEditFormOrBusinessObjectParams param)
        {
            return GetBusinessObject();
        }

        /// <summary>The detail the agenda builds itself; null lets the main window build the standard one.</summary>
        public virtual object SestavDetailX()
        {
            return null;
        }

        /// <summary>Where the list loads from: the data store object ProceduraProNacteni with the session of the user.</summary>
        protected virtual IDataSource GetOProNacteniDat()
        {
            return new CYVETO.WinControls.Agendy.DataProSeznam(ProceduraProNacteni, Session.Current.ID);
        }

        public virtual Hashtable GetAdditionalParams()
        {
            return null;
        }

        protected virtual void BeforeDataRequery()
        {
        }

        /// <summary>Called when the user switches to the agenda.</summary>
        public virtual void PoPrepnutiDoAgendy()
        {
        }

        public virtual void ReadOptionFromXML()
        {
        }

        public virtual void SaveOptionToXML()
        {
        }

        /// <summary>A window of the agenda that is still open (the agenda cannot close), else null.</summary>
        public virtual Control ExistDependency()
        {
            return null;
        }

        /// <summary>A WPF window of the agenda that is still open, else null (dynamic, so that closing an agenda does not
        /// load WPF where there is none, as under Mono).</summary>
        public virtual dynamic ExistDependencyXaml()
        {
            return null;
        }

        /// <summary>Adds the workflow items of the agenda to its menu (the agendas of this program have none).</summary>
        protected virtual void DoplnWF4DoMenu(CYVETO.XAMLControls.Agendy.CYVETOObecneMenu menu)
        {
        }

        /// <summary>Raised when the agenda is built and loaded.</summary>
        public virtual void ZavolejAfterLoadEvent()
        {
            if (AfterLoadEvent != null)
                AfterLoadEvent(this, EventArgs.Empty);
        }

        /// <summary>Asks the handlers of BeforeCloseEvent; true when none cancelled the closing.</summary>
        public virtual bool SpustKontrolyPredUkoncenim()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (BeforeCloseEvent != null)
                BeforeCloseEvent(this, e);
            return !e.Cancel;
        }
        #endregion

        /// <summary>Releases the list and the detail of the agenda; afterwards OdstranSiObjektyVolano is set.</summary>
        public virtual void Dispose()
        {
            if (OdstranSiObjektyVolano)
                return;
            OdstranSiObjektyVolano = true;
            KontrolaPameti.TryToDisposeNotNull(Seznam);
            KontrolaPameti.TryToDisposeNotNull(Detail);
        }
    }
}
