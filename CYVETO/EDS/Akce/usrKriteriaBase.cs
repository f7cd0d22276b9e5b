/*
 * Checks criteria text boxes by walking the control tree recursively and asking the data store,
 * per box, whether its where expression matches any rows. Each box's expression has its UID
 * replaced by the definition's SQL column syntax, and the definition's own Where is appended with
 * "and". A zero count shows a message naming the column and turns the result false.
 */
using System;
using CYVETO.EDS.Base;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.WinControls.Filter;
using CYVETO.MileRio;
using CYVETO.WinControls.Basic;
using System.Windows.Forms;
namespace CYVETO.EDS.Akce
{
    public class usrKriteriaBase : CYVETO.EDS.Base.isUserControl
    {
        public bool CheckIfReturnsRow()
        {
            return this.checkIfReturnsRow(this);
        }

        /// <summary>
        /// Only controls that are not TextBoxWhere are descended into.
        /// </summary>
        private bool checkIfReturnsRow(Control parentControl)
        {
            bool ok = true;
            TextBoxWhere tb;
            cDefiniceEnum def;
            string postWhere;
            string whereClause, colVal;
            // No early exit, so every empty-result box gets its own message.
            foreach (Control control in parentControl.Controls)
            {
                tb = control as TextBoxWhere;
                if (tb != null)
                {
                    def = tb.DefiniceEnum;
                    if ((postWhere = tb.VratVyrazWhere(false)) != null)
                    {
                        if (def.Where != null) whereClause = " and " + def.Where;
                        else whereClause = "";
                        // The box's UID stands in the expression where the column belongs.
                        colVal = postWhere.Replace(tb.UID, def.SqlColumnSyntax);
                        if (CYVETODataCommunication.GetResultRowCountFromDataStore(def.ProcName, Session.Current.ID, colVal + whereClause, CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(def.Hash)) == 0)
                        {
                            AvMessageBox.Show(string.Format("{0}:{1}Výraz \"{2}\" nevrací žádné hodnoty.", new object[] { def.PopisColumn, Environment.NewLine, postWhere }), "Chyba");
                            ok = false;
                        }
                    }

                }
                else
                    if (!this.checkIfReturnsRow(control)) ok = false;


            }
            return ok;
        }
    }
}
