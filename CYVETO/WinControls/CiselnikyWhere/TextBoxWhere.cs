/*
 * Lets the user pick a comparison operator and type one or two values, and turns them into an SQL
 * condition on column UID or into a Czech description. The selected operator decides which text
 * boxes are visible and how many values VratVyrazWhere requires. A change to the operator or to
 * either box re-runs UpravPole and raises AfterValueChange. RozeberVyraz parses a condition
 * written by VratVyrazWhere(false) back into the operator and values, and Clone copies through
 * that pair.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Filter;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Filtr textového sloupce UID: operátor a hodnota (u "between" dvě, u "in" hodnoty oddělené čárkou).
    /// VratVyrazWhere dá např. "UID = 'abc'", "UID between 'a' and 'b'", "UID in ('a','b')", "UID is null";
    /// bez vyplněné hodnoty vrací null. Česky dá popis sloupce, operátor slovy a hodnotu.
    /// </summary>
    public class TextBoxWhere : AvUserControl, IWhereAbleControl
    {
        private readonly cmdWhereOperators cmdOperator;
        private readonly AvTextBox txtOd;
        private readonly AvTextBox txtDo;
        /// <summary>
        /// Supplies the column caption for the Czech text. When its PopisColumn is empty, UID is
        /// shown instead.
        /// </summary>
        private cDefiniceEnum definiceEnum = new cDefiniceEnum();
        private string uid = "";
        private string dalsiWhere = "";
        private FilterRezim rezim = FilterRezim.ForFilterFilterSQL;
        private int topProSimple, tabIndexProSimple, topProDetail, tabIndexProDetail;

        public event EventHandler AfterValueChange;

        public TextBoxWhere()
        {
            cmdOperator = new cmdWhereOperators();
            cmdOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmdOperator.Location = new Point(0, 0);
            cmdOperator.Size = new Size(150, 21);
            txtOd = new AvTextBox();
            txtDo = new AvTextBox();
            txtOd.Location = new Point(cmdOperator.Right + 4, 0);
            txtOd.Width = 140;
            txtDo.Location = new Point(txtOd.Right + 4, 0);
            txtDo.Width = 140;
            Controls.Add(cmdOperator);
            Controls.Add(txtOd);
            Controls.Add(txtDo);
            // The control spans up to the right edge of the second box, even while that box is
            // hidden.
            Size = new Size(txtDo.Right, txtOd.Height);
            // The combo is filled before the handlers are attached, so a selection change during
            // filling does not reach zmena.
            cmdOperator.SestavComboBox();
            cmdOperator.SelectedIndexChanged += new EventHandler(zmena);
            txtOd.TextChanged += new EventHandler(zmena);
            txtDo.TextChanged += new EventHandler(zmena);
            // Sets box visibility for the operator selected after filling.
            UpravPole();
        }

        public cDefiniceEnum DefiniceEnum
        {
            get { return definiceEnum; }
            set { definiceEnum = value; }
        }

        public string UID { get { return uid; } set { uid = value; } }
        public string DalsiWhere { get { return dalsiWhere; } set { dalsiWhere = value; } }
        public FilterRezim Rezim { get { return rezim; } set { rezim = value; } }
        public int TopProSimple { get { return topProSimple; } set { topProSimple = value; } }
        public int TabIndexProSimple { get { return tabIndexProSimple; } set { tabIndexProSimple = value; } }
        public int TopProDetail { get { return topProDetail; } set { topProDetail = value; } }
        public int TabIndexProDetail { get { return tabIndexProDetail; } set { tabIndexProDetail = value; } }

        /// <summary>
        /// Omezí nabídku operátorů, vybere přednastavený a vyplní hodnotu.
        /// </summary>
        public void NastavOperatory(string[] povoleneOperatory, string prednastavitOperator, string hodnotaKPredvyplneni)
        {
            cmdOperator.NastavOperatory(povoleneOperatory, prednastavitOperator, hodnotaKPredvyplneni);
            // Writing the text raises zmena through TextChanged. A null value becomes an empty
            // box.
            txtOd.Text = hodnotaKPredvyplneni ?? "";
            UpravPole();
        }

        public string VratVyrazWhere(bool cesky)
        {
            string op = cmdOperator.VratOperatorZComboBoxu();
            // Values are trimmed. When a value the operator needs is missing, the method returns
            // null rather than a partial condition.
            string od = txtOd.Text.Trim(), @do = txtDo.Text.Trim();
            string hodnota;
            switch (op)
            {
                // These operators take no value. hodnota stays empty and the final Trim removes
                // the trailing space.
                case "is null":
                case "is not null":
                    hodnota = "";
                    break;
                // For example, od A and do F give UID between 'A' and 'F' in SQL and A - F in
                // Czech. An empty bound gives null.
                case "between":
                    if (od.Length == 0 || @do.Length == 0)
                        return null;
                    hodnota = cesky ? od + " - " + @do : Uvozovky(od) + " and " + Uvozovky(@do);
                    break;
                // The first box holds comma-separated values, and blank items are dropped. For
                // example, a, ,b gives ('a','b') in SQL and a, b in Czech.
                case "in":
                    if (od.Length == 0)
                        return null;
                    List<string> hodnoty = new List<string>();
                    foreach (string h in od.Split(','))
                        if (h.Trim().Length > 0)
                            hodnoty.Add(cesky ? h.Trim() : Uvozovky(h.Trim()));
                    hodnota = cesky ? string.Join(", ", hodnoty.ToArray()) : "(" + string.Join(",", hodnoty.ToArray()) + ")";
                    break;
                // Any other operator takes the first box's value as one quoted literal.
                default:
                    if (od.Length == 0)
                        return null;
                    hodnota = cesky ? od : Uvozovky(od);
                    break;
            }
            if (cesky)
            {
                string popis = string.IsNullOrEmpty(definiceEnum.PopisColumn) ? uid : definiceEnum.PopisColumn;
                string slovy = cmdOperator.SelectedItem.ToString();
                // The item text ends with the SQL operator in brackets, and everything before the
                // last '(' is its wording, so an item X (=) gives X. Without a '(' the length is
                // Max(0, -1) = 0 and the wording is empty.
                slovy = slovy.Substring(0, Math.Max(0, slovy.LastIndexOf('('))).Trim();
                return (popis + " " + slovy + " " + hodnota).Trim();
            }
            string vyraz = (uid + " " + op + " " + hodnota).Trim();
            // Parentheses keep an OR in either side from changing precedence.
            if (!string.IsNullOrEmpty(dalsiWhere))
                vyraz = "(" + vyraz + ") and (" + dalsiWhere + ")";
            return vyraz;
        }

        /// <summary>
        /// Nastaví operátor a hodnoty z výrazu, který dal VratVyrazWhere(false).
        /// </summary>
        public void RozeberVyraz(string vyraz)
        {
            Smaz();
            if (string.IsNullOrEmpty(vyraz))
                return;
            // The leftmost operator preceded by whitespace is taken, and group 3 holds the rest of
            // the text. The space before the operator keeps letters inside the column name from
            // matching, and 'is not null' is matched before 'in'.
            Match m = Regex.Match(vyraz, @"\s(=|<>|>|<|between|in|is null|is not null)(\s|\(|$)(.*)$", RegexOptions.IgnoreCase);
            if (!m.Success)
                return;
            string op = m.Groups[1].Value.ToLower();
            // The item containing the bracketed operator is selected. If no item contains it, the
            // combo keeps its current choice.
            for (int i = 0; i < cmdOperator.Items.Count; i++)
                if (cmdOperator.Items[i].ToString().Contains("(" + op + ")"))
                    cmdOperator.SelectedIndex = i;
            // Every quoted literal after the operator is collected with doubled apostrophes
            // restored. For example, in ('a','b''c') fills the box with a,b'c.
            MatchCollection hodnoty = Regex.Matches(m.Groups[3].Value, @"'((?:[^']|'')*)'");
            List<string> h = new List<string>();
            foreach (Match mh in hodnoty)
                h.Add(mh.Groups[1].Value.Replace("''", "'"));
            if (op == "in")
                txtOd.Text = string.Join(",", h.ToArray());
            else if (h.Count > 0)
            {
                txtOd.Text = h[0];
                if (op == "between" && h.Count > 1)
                    txtDo.Text = h[1];
            }
        }

        public void Smaz()
        {
            // Only the values are cleared; the operator stays as selected.
            txtOd.Text = "";
            txtDo.Text = "";
        }

        public object Clone()
        {
            TextBoxWhere kopie = new TextBoxWhere();
            kopie.UID = uid;
            // The copy shares the same DefiniceEnum object. It gets the operator list before
            // parsing so the parsed operator can be found. When VratVyrazWhere returns null, the
            // copy keeps its default operator and empty boxes.
            kopie.DefiniceEnum = definiceEnum;
            kopie.DalsiWhere = dalsiWhere;
            kopie.cmdOperator.Operators = cmdOperator.Operators;
            kopie.RozeberVyraz(VratVyrazWhere(false));
            return kopie;
        }

        private static string Uvozovky(string hodnota)
        {
            // For example, O'K becomes 'O''K'.
            return "'" + hodnota.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Druhá hodnota jen u "between", žádná u "is null" a "is not null".
        /// </summary>
        private void UpravPole()
        {
            string op = cmdOperator.VratOperatorZComboBoxu();
            txtOd.Visible = op != "is null" && op != "is not null";
            txtDo.Visible = op == "between";
        }

        /// <summary>
        /// UpravPole runs first, so the boxes match the new operator before listeners react.
        /// </summary>
        private void zmena(object sender, EventArgs e)
        {
            UpravPole();
            if (AfterValueChange != null)
                AfterValueChange(this, EventArgs.Empty);
        }
    }
}
