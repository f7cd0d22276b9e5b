/*
 * Helpers for workflow 4. They log in a service session and start or fetch workflow instances
 * through cWF4DefiniceWFSingl_Proxy. They also turn the recipient strings offered by
 * WF4RoleComboBox into a user id, and write log records for a running workflow.
 * GeUzivatelIDFromLogin depends on the exact text forms that WF4RoleComboBox produces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.MileRio;
using CYVETO.WF4;
using System.Windows.Forms;
using System.Windows;
using System.Activities;
using System.Activities.Statements;
using System.Xaml;
using System.Activities.XamlIntegration;
using System.Windows.Markup;
using System.Data;

namespace CYVETO.WF4
{
    public class Utils
    {
        #region WF

        public static DBGuid GetSessionIdForWF()
        {
            DBGuid sId = (DBGuid)AutoLogin.Login("WF4AutoLogin");
            // A null session from the WF4AutoLogin service login throws here instead of being
            // handed to callers.
            if (sId.IsNull) throw new Exception("Nepodařilo se přihlásit servisního uživatele pro workflow 4, WF4AutoLogin.");
            return sId;
        }

        #endregion

        #region Client methods

        /// <summary>
        /// Only forwards to the proxy; _arguments may be left null.
        /// </summary>
        public static void StartActivity(DBGuid sId, DBGuid cUzivatel_id, string _cWF4DefiniceWF_id, cWF4ParametrSpusteni _arguments = null)
        {
            cWF4DefiniceWFSingl_Proxy.StartActivity(sId, cUzivatel_id, _cWF4DefiniceWF_id, _arguments);
        }

        public static WorkflowApplication GetWorkFlowInstance(DBGuid sId, Guid _workflowInstanceId)
        {
            return cWF4DefiniceWFSingl_Proxy.GetWorkFlowInstance(sId, _workflowInstanceId);
        }
        
        #endregion

        #region Běžná metodka
        
        public static Guid GeUzivatelIDFromLogin(DBGuid sId, string _login, string cWF4SpusteneWF_id)
        {
            Guid ret = Guid.Empty;
            // The initiator entry resolves to the user recorded as the starter of the running
            // workflow, so cWF4SpusteneWF_id must identify such a record.
            if (_login == "_Iniciator WF")
            {
                cWF4SpusteneWF sWF = new cWF4SpusteneWF(sId);
                sWF = (cWF4SpusteneWF)sWF.ClientLoad(cWF4SpusteneWF_id);
                
                DBGuid cUzivatel_id_spustil = sWF.CUzivatel_id_spustil;
                ret = cUzivatel_id_spustil.ToGuid();
            }
            else if(_login.IndexOf("Role: ") == 0)
            {
                // Strips the prefix to get the dotted path built by VratPlneJmenoRole, so 'Role:
                // A.B' gives 'A.B'.
                string jmenoRole = _login.Replace("Role: ", "");

                DataTable dt = CYVETODataCommunication.GetDataTableFromDataStore("cWF4RoleSkupina", sId, "");
                var dv_by_id = new DataView(dt);
                dv_by_id.Sort = "id";

                // Compares the path against the full path of every role. A path that is missing or
                // shared by two roles gives a count other than one and throws below.
                var role_ids = from p in dt.AsEnumerable() where jmenoRole == CYVETO.WF4.PropertyValueEditors.WF4RoleComboBox.VratPlneJmenoRole(p.Field<Guid>("id"), dv_by_id) select p.Field<Guid>("id");
                if (role_ids.Count() != 1) throw new Exception(string.Format("Nepodařilo se dohledat roli {0}", jmenoRole));
                string t_tmp = string.Format(" HL.cWF4RoleSkupina_id = '{0}' ", role_ids.First());

                // Loads the user links of the single matched role by filtering on its id.
                DataTable us = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cWF4RoleSkupinaVazbaUzivatel", sId, null, t_tmp, null, null);

                if (us.Rows.Count == 0) throw new Exception(string.Format("Nepodařilo se dohledat uživatele pro roli {0}", jmenoRole));
                // When several users belong to the role, the first row returned is used.
                ret = (Guid)us.Rows[0]["cUzivatel_id"];
            }
            else
            {
                //nyní převedeme login na id uživatele
                DataTable us = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cUzivatel", sId, null, string.Format(" login='{0}' ", _login.Replace("'", "''")), null, null);
                // Single quotes in the login were doubled for the filter above. Zero or several
                // matching users leave ret as Guid.Empty, unlike the other branches, which throw.
                if (us.Rows.Count == 1)
                    ret = (Guid)us.Rows[0]["id"];
            }
            return ret;
        }

        public static void ZapisDoLogu(DBGuid sId, Guid _workflowInstanceId, string _aktivityID, string _text, TypLoguEnum _typLogu)
        {
            // Finds the running workflow by comparing instance ids as strings. Only the first
            // match is used, and no match makes spl[0] throw.
            List<cWF4SpusteneWF> spl = cWF4SpusteneWF.LoadToList(sId, HL => HL.WorkFlowInstanceId.ToString() == _workflowInstanceId.ToString());
            DBGuid cWF4SpusteneWF_id = (DBGuid)spl[0].ID;
            // The time comes from the server clock. Typ keeps only the first letter of the enum
            // name: Zakladni gives 'Z', Podrobny 'P' and Error 'E'.
            cWF4SpusteneWFLog wFLog = new cWF4SpusteneWFLog(sId) { CasZapisu = (DBDateTime)Enviroment.ServerInfo.Now, 
                CWF4SpusteneWF_id = cWF4SpusteneWF_id, AktivityID = (DBString)_aktivityID, Popis = (DBString)_text, Typ = (DBString)_typLogu.ToString().Substring(0, 1) };
            wFLog.ServerSave();
        }

        /// <summary>
        /// Only the first character of a member name reaches the log, so members need distinct
        /// first letters to stay distinguishable there.
        /// </summary>
        public enum TypLoguEnum
        {
            /// <summary>
            /// Základní záznamy pro traceování wf
            /// </summary>
            Zakladni,
            /// <summary>
            /// Podrobnější záznamy pro traceování wf
            /// </summary>
            Podrobny,
            /// <summary>
            /// Chybové stavy
            /// </summary>
            Error

        }

        #endregion
    }
}
