/*
 * Supplies a workflow designer property editor for string properties that name a recipient. It is
 * an editable combo box offering user logins, role groups and the workflow initiator.
 * Utils.GeUzivatelIDFromLogin later parses these item strings back into a user id. The 'Role: '
 * prefix, the dotted role path and the '_Iniciator WF' text must therefore stay in step with that
 * method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Activities.Presentation;
using System.Activities.Presentation.PropertyEditing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Data;
using CYVETO.MileRio;

namespace CYVETO.WF4.PropertyValueEditors
{
    /// <summary>
    /// Editor stringových properties, které jsou role
    /// </summary>
    public class WF4RoleDPVE : PropertyValueEditor
    {
        public WF4RoleDPVE()
            : base()
        {
            FrameworkElementFactory fef = new FrameworkElementFactory(typeof(WF4RoleComboBox));
            fef.SetBinding(ComboBox.TextProperty, new Binding("Value"));
            
            this.InlineEditorTemplate = new DataTemplate();
            
            this.InlineEditorTemplate.VisualTree = fef;
        }
    }

    class WF4RoleComboBox : ComboBox
    {
        public WF4RoleComboBox():base()
        {
            // Editable, so a value that is not in the list can still be typed and kept.
            this.IsEditable = true;
            // Any failure while loading, such as a role id missing in VratPlneJmenoRole, is
            // swallowed and leaves the list empty.
            try
            {
                this.nactiData();
            }
            catch
            {
            }
        }

        void nactiData()
        {
            DBGuid sId = Session.Current.ID;

            DataTable dt_uz = CYVETODataCommunication.GetDataTableFromDataStore("cUzivatel", sId, "");
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStore("cWF4RoleSkupina", sId, "");
            var dv_by_id = new DataView(dt);
            // Sorting the view by id is what lets VratPlneJmenoRole look a row up by id with
            // FindRows.
            dv_by_id.Sort = "id";

            var uzivatele = from p in dt_uz.AsEnumerable() orderby p.Field<string>("login") select p.Field<string>("login");
            // Each role is shown as 'Role: ' followed by its full dotted path, and roles are
            // sorted by that path.
            var role = from p in dt.AsEnumerable() orderby VratPlneJmenoRole(p.Field<Guid>("id"), dv_by_id) select "Role: " + VratPlneJmenoRole(p.Field<Guid>("id"), dv_by_id);

            List<string> iniciator = new List<string>() { "_Iniciator WF" };

            // Union drops duplicates and keeps the order of first appearance: logins first, then
            // roles, then the initiator entry.
            var ret = uzivatele.Union(role).Union(iniciator);

            this.ItemsSource = ret;
        }

        /// <summary>
        /// Builds the role's path by recursing to the parent named in cWF4RoleSkupina_id until it
        /// reaches a row whose parent is DBNull. For example, role B whose parent A has no parent
        /// gives 'A.B'. An id missing from the view makes FindRows return an empty array, and
        /// indexing it throws.
        /// </summary>
        public static string VratPlneJmenoRole(Guid _id, DataView _dv_by_id)
        {
            DataRow dr = _dv_by_id.FindRows(_id)[0].Row;
            string jmeno = dr["nazev"].ToString();
            if (DBNull.Value != dr["cWF4RoleSkupina_id"])
                jmeno = VratPlneJmenoRole((Guid)dr["cWF4RoleSkupina_id"], _dv_by_id) + "." + jmeno;
            return jmeno;
        }
    }
}
