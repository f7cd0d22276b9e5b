/*
 * Starts, looks up, cancels and closes Windows Workflow Foundation instances built from XAML
 * definitions stored in the database, and keeps one cWF4SpusteneWF record per run. StartActivity
 * loads a definition, builds a WorkflowApplication through getNewWorkflowApplication, saves the
 * run record and then runs the workflow. Live applications are shared through a static dictionary
 * keyed by workflow instance id and guarded by a lock on that dictionary; GetWorkFlowInstance
 * falls back to reloading a persisted instance from the SQL instance store. Completion and
 * unhandled-exception callbacks find the run record by instance id and write the end time and
 * state text into it.
 */
using CYVETO.MileRio;
using static CYVETO.MileRio.CYVETODataCommunication;

using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Xml.Linq;

using System.Activities;
using System.Activities.XamlIntegration;
using System.Activities.DurableInstancing;
using System.Activities.Presentation;
using System.Activities.Debugger;

using CYVETO.MileRio.Attribute;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.WF4
{
    /// <summary>
    /// Class represent global server side functions for task if need 
    /// </summary>
    [ServerSideAttribute(ServerMode.Both)]
    class cWF4DefiniceWFSingl : cBaseForSingltOn
    {
        /// <summary>
        /// Start new single instance on workflow
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="cUzivatel_id"></param>
        /// <param name="_cWF4DefiniceWF_id"></param>
        /// <param name="_arguments"></param>
        [MethodSinglAttribute]
        public void StartActivity(DBGuid sId, DBGuid cUzivatel_id, string _cWF4DefiniceWF_id, cWF4ParametrSpusteni _arguments = null)
        {
            DBGuid sessionId;
            try
            {
                sessionId = Utils.GetSessionIdForWF();
            }
            catch (Exception ex)
            {
                // If no workflow session can be obtained, the call stops here, before any
                // definition is loaded, and only the original message is kept.
                throw new System.Data.ReadOnlyException(string.Format("Při testu alConfig došlo k chybě. \r\n{0}", ex.Message));
            }

            cWF4DefiniceWF _definice = new cWF4DefiniceWF(sId);
            // ClientLoad returns a new object that has to be cast back, so the result replaces the
            // empty instance created above.
            _definice = (cWF4DefiniceWF)_definice.ClientLoad(_cWF4DefiniceWF_id);

            StringReader sr = new StringReader(_definice.Definice.ToString());
            // The stored definition text is parsed as XAML into the activity tree that the
            // workflow runs.
            Activity act = ActivityXamlServices.Load(sr);

            // No input arguments are passed to the workflow; _arguments only fills the run record
            // below.
            WorkflowApplication wfa = getNewWorkflowApplication(act, null);

            // Returning Terminate ends the faulting instance after its exception text has been
            // logged.
            wfa.OnUnhandledException = exx =>
            {
                this.zalogujChybuWF(exx);
                return UnhandledExceptionAction.Terminate;
            };
            wfa.Completed = e =>
                {
                    this.zalogujUkonceniWF(e);
                };

            cWF4SpusteneWF model = new cWF4SpusteneWF(sId);
            model.CUzivatel_id_spustil = cUzivatel_id;
            // The instance id stored here is the key that the callbacks, the cache and
            // GetWorkFlowInstance use to find this run again.
            model.WorkFlowInstanceId = wfa.Id;
            model.CasSpusteni = Enviroment.ServerInfo.Now;
            model.CWF4DefiniceWF_id = _cWF4DefiniceWF_id;
            if (_arguments != null)
            {
                model.HlavniObjektID = _arguments.HlavniObjektID;
                model.CAgenda_id = _arguments.CAgenda_id;
            }

            // The duplicate check filters on the object id and an empty CasUkonceni only, so an
            // unfinished run of any definition on the same object blocks the start. If the object
            // id renders as an empty string, the check is skipped.
            if (!string.IsNullOrEmpty(model.HlavniObjektID.ToString()))
            {
                string noveId = model.HlavniObjektID.ToString();
                List<cWF4SpusteneWF> list = cWF4SpusteneWF.LoadToList(sId, x => x.HlavniObjektID.ToString() == noveId && x.CasUkonceni.IsNull, null);
                if (list.Count > 0)
                {
                    throw new OnlyMessageBoxException("Nad tímto objektem už je stejné WF spuštěno.");
                }
            }


            // The record is saved before Run, so the completion and error callbacks can already
            // find it by instance id.
            model.ClientSave();

            // The application is registered before Run, so GetWorkFlowInstance returns this live
            // object instead of loading a second copy from the store.
            lock (tempSeznamAC) tempSeznamAC.Add(wfa.Id, wfa);
            wfa.Run();
        }

        #region Private methods

        /// <summary>
        /// Writes the exception event text into Info1 of the matching run record. Any failure,
        /// including First finding no record, is caught so that logging never raises from the
        /// workflow callback.
        /// </summary>
        private void zalogujChybuWF(WorkflowApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                Guid WorkFlowInstanceId = e.InstanceId;

                DBGuid sId = Utils.GetSessionIdForWF();
                if (!sId.IsNull)
                {
                    cWF4SpusteneWF WF = cWF4SpusteneWF.LoadToList(sId, HL => HL.WorkFlowInstanceId.ToGuid() == WorkFlowInstanceId).First();  
                    WF.Info1 = e.ToString();
                    WF.ServerSave();
                }
            }
            catch { }
        }
        /// <summary>
        /// Stamps the end time and the final state on the run record. For example, a state of
        /// Closed stores "Closed", while Faulted stores the state followed by the text of the
        /// termination exception.
        /// </summary>
        private void zalogujUkonceniWF(WorkflowApplicationCompletedEventArgs e)
        {
            try
            {
                Guid WorkFlowInstanceId = e.InstanceId;

                DBGuid sId = Utils.GetSessionIdForWF();
                if (!sId.IsNull)
                {
                    cWF4SpusteneWF WF = cWF4SpusteneWF.LoadToList(sId, HL => HL.WorkFlowInstanceId.ToGuid() == WorkFlowInstanceId).First();
                    WF.CasUkonceni = Enviroment.ServerInfo.Now;
                    WF.Info1 = e.CompletionState.ToString();
                    if (e.CompletionState == ActivityInstanceState.Faulted)
                    {
                        WF.Info1 = string.Format("{0}, Chyba: {1}", e.CompletionState.ToString(), e.TerminationException.ToString());
                    }
                    WF.ServerSave();
                }
            }
            catch { }
        }

        /// <summary>
        /// The dictionary is static, so it is shared by every object of this class; every read and
        /// write of it takes a lock on the dictionary.
        /// </summary>
        private static Dictionary<Guid, WorkflowApplication> tempSeznamAC = new Dictionary<Guid, WorkflowApplication>();

        [MethodSinglAttribute]
        public WorkflowApplication GetWorkFlowInstance(DBGuid sId, Guid _workflowInstanceId)
        {
            WorkflowApplication wfa = null;
            // The cache is checked first. A cached application is returned as is, even if it has
            // not been persisted yet.
            lock (tempSeznamAC) if (tempSeznamAC.Keys.Contains(_workflowInstanceId)) wfa = tempSeznamAC[_workflowInstanceId];
            if (wfa == null)
            {
                List<cWF4SpusteneWF> list = cWF4SpusteneWF.LoadToList(sId, HL => HL.WorkFlowInstanceId.ToString() == _workflowInstanceId.ToString());
                // Reloading happens only when exactly one run record matches. With zero or several
                // matches the method returns null.
                if (list.Count == 1)
                {
                    //Nacteni definice zde
                    cWF4DefiniceWF _definice = new cWF4DefiniceWF(sId);
                    _definice = (cWF4DefiniceWF)_definice.ClientLoad(list[0].CWF4DefiniceWF_id.ToString());

                    //Nacteni XAML definice
                    StringReader sr = new StringReader(_definice.Definice.ToString());
                    Activity act = ActivityXamlServices.Load(sr);

                    WorkflowApplication wfa_load;
                    wfa_load = getNewWorkflowApplication(act, null);
                    wfa_load.Completed = e =>
                        {
                            this.zalogujUkonceniWF(e);
                        };
                    // Load restores the persisted state from the instance store, so the same
                    // definition and a store on the same database are needed.
                    wfa_load.Load(_workflowInstanceId);
                    lock (tempSeznamAC) tempSeznamAC[_workflowInstanceId] = wfa_load;
                    wfa = wfa_load;
                }
            }

            return wfa;
        }             
        /// <summary>
        /// Storno kterékoliv instance na serveru
        /// </summary>
        [MethodSinglAttribute]
        public void StornoWokflowActivity(DBGuid sId, string _cWF4SpusteneWF_id)
        {
            cWF4SpusteneWF WF = new cWF4SpusteneWF(sId);
            WF.ServerLoad(_cWF4SpusteneWF_id);

            // Cancel goes to the live or reloaded application. The Completed handler then records
            // the end of the run.
            WorkflowApplication wfa = GetWorkFlowInstance(sId, WF.WorkFlowInstanceId.ToGuid());
            wfa.Cancel();
        }

        /// <summary>
        /// Closes only the database record with the given text; the workflow instance itself is
        /// neither cancelled nor unloaded.
        /// </summary>
        [MethodSinglAttribute]
        public void OznacWokflowJakoUkoncene(DBGuid sId, string _cWF4SpusteneWF_id, string _dalsiInfo)
        {
            cWF4SpusteneWF WF = new cWF4SpusteneWF(sId);
            WF.ServerLoad(_cWF4SpusteneWF_id);

            WF.CasUkonceni = Enviroment.ServerInfo.Now;
            WF.Info1 = _dalsiInfo;
            WF.ServerSave();
        }

        [MethodSinglAttribute]
        public string GetActualWokflowActivityID(DBGuid sId, string _cWF4SpusteneWF_id)
        {
            List<cWF4SpusteneWFLog> list = cWF4SpusteneWFLog.LoadToList(sId, HL => HL.CWF4SpusteneWF_id.ToString() == _cWF4SpusteneWF_id);
            // The newest log entry by CasZapisu gives the current activity. First throws when the
            // run has no log entries yet.
            cWF4SpusteneWFLog item = list.OrderByDescending(p => p.CasZapisu.ToDateTime()).First();

            string result = item.AktivityID.ToString();

            return result;
        }
        #endregion Private methods

        #region Helper functions

        /// <summary>
        /// Builds an application wired to the SQL instance store. When _arguments is given, it is
        /// passed to the constructor as the workflow's input arguments.
        /// </summary>
        private WorkflowApplication getNewWorkflowApplication(Activity _activity, Dictionary<string, object> _arguments)
        {
            AutoResetEvent idleEvent = new AutoResetEvent(false);

            WorkflowApplication wfa =null;

            if (_arguments != null)
                wfa = new WorkflowApplication(_activity, _arguments);
            else
                wfa = new WorkflowApplication(_activity);

            wfa.InstanceStore = this.getInstanceStore();
            // Persist saves the instance state to the store each time it goes idle at a
            // persistable point, while the instance stays loaded.
            wfa.PersistableIdle = e =>
            {
                idleEvent.Set();
                return PersistableIdleAction.Persist;
            };
            // Removing the entry on unload makes the next GetWorkFlowInstance reload the instance
            // from the store, rather than return an application that no longer holds it.
            wfa.Unloaded = e =>
                {
                    lock (tempSeznamAC) if (tempSeznamAC.ContainsKey(e.InstanceId)) tempSeznamAC.Remove(e.InstanceId);
                };

            return wfa;
        }

        private SqlWorkflowInstanceStore getInstanceStore()
        {
            // Instances are persisted in the database that the workflow service user logs into.
            string connectionString = new CYVETO.MileRio.CYVETODataProviders.CYVETODataProviderServerOnly(Utils.GetSessionIdForWF()).GetConnectionString();

            // A new store object is created for each application, and all of them point at the
            // session's database.
            SqlWorkflowInstanceStore store = new SqlWorkflowInstanceStore(connectionString);
            return store;
        }
        #endregion Helper functions


        /// <summary>
        /// Save data for Grid 2 grid connection - AgendaDefinice
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="cWF4SDefiniceWF_id"></param>
        /// <param name="inserted"></param>
        /// <param name="deleted"></param>
        [MethodSinglAttribute]
        public void SaveGrid2GridAgendaDefinice(DBGuid sId, string cWF4SDefiniceWF_id, System.Data.DataTable inserted, System.Data.DataTable deleted)
        {
            // Rows in inserted become new links between the cAgenda_id column and the given
            // definition. Rows in deleted are loaded and removed by their cAgendaWF4DefiniceWF_id
            // key. A null table is skipped.
            if (inserted != null)
            {
                foreach (System.Data.DataRow dr in inserted.Rows)
                {
                    cWF4DefiniceWFAgenda newItem = new cWF4DefiniceWFAgenda(sId);
                    newItem.CAgenda_id = dr["cAgenda_id"].ToString();
                    newItem.CWF4DefiniceWF_id = cWF4SDefiniceWF_id;

                    newItem.ServerSave();
                }
            }

            if (deleted != null)
            {
                foreach (System.Data.DataRow dr in deleted.Rows)
                {
                    string id = dr["cAgendaWF4DefiniceWF_id"].ToString();

                    cWF4DefiniceWFAgenda deleteItem = new cWF4DefiniceWFAgenda(sId);
                    deleteItem.ServerLoad(id);
                    deleteItem.ServerDelete(id);
                }
            }
        }
    }
}
