/*
 * Builds and parses a range filter on one column from two code-list pickers. The lower picker's
 * Key is the lower bound, the upper picker's Key is the upper bound, and either may be empty.
 * VratVyrazWhere turns the current keys into an SQL condition or a Czech display text.
 * RozeberVyraz reads such a condition back into the pickers, and Clone relies on that round trip.
 * A key change in either picker is forwarded as AfterValueChange.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text.RegularExpressions;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Filtr "od - do" nad sloupcem UID, hodnoty se vybírají dvěma číselníky (txtOd, txtDo).
    /// VratVyrazWhere dá podmínku "UID between 'od' and 'do'" (jen jedna mez: >= nebo &lt;=), česky
    /// "UID od X do Y"; RozeberVyraz nastaví číselníky zpět z výrazu.
    /// </summary>
    public class ObecnyCiselnikWhere : AvUserControl, IWhereAbleControl
    {
        protected AvCiselnik txtOd;
        protected AvCiselnik txtDo;
        private AvLabel lblOd;
        private AvLabel lblDo;
        private string uid = "";
        private string dalsiWhere = "";
        private FilterRezim rezim = FilterRezim.ForFilterFilterSQL;
        private int topProSimple, tabIndexProSimple, topProDetail, tabIndexProDetail;

        public event EventHandler AfterValueChange;

        public ObecnyCiselnikWhere(AvCiselnik od, AvCiselnik @do)
        {
            txtOd = od;
            txtDo = @do;
            lblOd = new AvLabel();
            lblDo = new AvLabel();
            lblOd.Text = "od";
            lblDo.Text = "do";
            lblOd.AutoSize = lblDo.AutoSize = true;
            lblOd.Location = new Point(0, 4);
            txtOd.Location = new Point(24, 0);
            // The second row sits below the first picker, with its label 4 pixels lower than the
            // picker so the texts line up. For example, a picker height of 21 puts lblDo at y 29
            // and txtDo at y 25.
            lblDo.Location = new Point(0, txtOd.Height + 8);
            txtDo.Location = new Point(24, txtOd.Height + 4);
            // Both pickers share one handler, so a change of either bound raises AfterValueChange
            // once.
            txtOd.AfterKeyChangeEvent += new KeyChangeEventHandler(ciselnik_AfterKeyChangeEvent);
            txtDo.AfterKeyChangeEvent += new KeyChangeEventHandler(ciselnik_AfterKeyChangeEvent);
            Controls.Add(lblOd);
            Controls.Add(txtOd);
            Controls.Add(lblDo);
            Controls.Add(txtDo);
            // The size is taken from the pickers' edges, so both must already be positioned.
            Size = new Size(txtOd.Right, txtDo.Bottom);
        }

        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        public string DalsiWhere
        {
            get { return dalsiWhere; }
            set { dalsiWhere = value; }
        }

        public FilterRezim Rezim
        {
            get { return rezim; }
            set { rezim = value; }
        }

        public int TopProSimple { get { return topProSimple; } set { topProSimple = value; } }
        public int TabIndexProSimple { get { return tabIndexProSimple; } set { tabIndexProSimple = value; } }
        public int TopProDetail { get { return topProDetail; } set { topProDetail = value; } }
        public int TabIndexProDetail { get { return tabIndexProDetail; } set { tabIndexProDetail = value; } }

        public string VratVyrazWhere(bool cesky)
        {
            // Apostrophes are doubled, so a key O'K becomes O''K and stays one SQL string literal.
            // RozeberVyraz reverses this.
            string od = txtOd.Key.Replace("'", "''");
            string @do = txtDo.Key.Replace("'", "''");
            string vyraz;
            // Both bounds give an inclusive between and a single bound gives >= or <=. For
            // example, UID KOD with od A and do C gives KOD between 'A' and 'C'. With no bound,
            // both branches return an empty string and DalsiWhere is not added.
            if (cesky)
            {
                // The Czech text shows the codes the user sees (Display), but whether a bound is
                // set is still decided by the keys.
                string odText = txtOd.Display, doText = txtDo.Display;
                if (od.Length > 0 && @do.Length > 0)
                    vyraz = uid + " od " + odText + " do " + doText;
                else if (od.Length > 0)
                    vyraz = uid + " od " + odText;
                else if (@do.Length > 0)
                    vyraz = uid + " do " + doText;
                else
                    return "";
            }
            else if (od.Length > 0 && @do.Length > 0)
                vyraz = uid + " between '" + od + "' and '" + @do + "'";
            else if (od.Length > 0)
                vyraz = uid + " >= '" + od + "'";
            else if (@do.Length > 0)
                vyraz = uid + " <= '" + @do + "'";
            else
                return "";
            // Only the SQL form gets the extra condition. Both sides are parenthesised so an OR
            // inside either one cannot change precedence.
            if (!cesky && !string.IsNullOrEmpty(dalsiWhere))
                vyraz = "(" + vyraz + ") and (" + dalsiWhere + ")";
            return vyraz;
        }

        public void RozeberVyraz(string vyraz)
        {
            // The pickers are cleared first, so a text matching neither pattern leaves both bounds
            // empty.
            Smaz();
            if (string.IsNullOrEmpty(vyraz))
                return;
            // The value groups accept doubled apostrophes inside a literal. For example, between
            // 'A' and 'O''K' sets od to A and do to O'K.
            Match m = Regex.Match(vyraz, @"between\s+'((?:[^']|'')*)'\s+and\s+'((?:[^']|'')*)'", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                txtOd.Key = m.Groups[1].Value.Replace("''", "'");
                txtDo.Key = m.Groups[2].Value.Replace("''", "'");
                return;
            }
            // Only the first match is used. VratVyrazWhere writes its own bound before DalsiWhere,
            // so the first match is the bound this control wrote.
            m = Regex.Match(vyraz, @"(>=|<=)\s*'((?:[^']|'')*)'");
            if (m.Success)
            {
                if (m.Groups[1].Value == ">=")
                    txtOd.Key = m.Groups[2].Value.Replace("''", "'");
                else
                    txtDo.Key = m.Groups[2].Value.Replace("''", "'");
            }
        }

        /// <summary>
        /// Setting a Key that was not already empty raises the picker's key-change event, and so
        /// AfterValueChange.
        /// </summary>
        public void Smaz()
        {
            txtOd.Key = "";
            txtDo.Key = "";
        }

        /// <summary>
        /// Nový filtr nad číselníky stejného druhu se stejným sloupcem a výrazem.
        /// </summary>
        public virtual object Clone()
        {
            // The copy gets new pickers of the same runtime types, created through their
            // parameterless constructors.
            ObecnyCiselnikWhere kopie = new ObecnyCiselnikWhere((AvCiselnik)Activator.CreateInstance(txtOd.GetType()), (AvCiselnik)Activator.CreateInstance(txtDo.GetType()));
            kopie.UID = uid;
            kopie.DalsiWhere = dalsiWhere;
            // The bounds are copied through the SQL text: it is written by VratVyrazWhere(false)
            // and parsed back by RozeberVyraz.
            kopie.RozeberVyraz(VratVyrazWhere(false));
            return kopie;
        }

        /// <summary>
        /// The new key is not passed on, so listeners read the bounds through VratVyrazWhere.
        /// </summary>
        private void ciselnik_AfterKeyChangeEvent(object sender, string newKey)
        {
            if (AfterValueChange != null)
                AfterValueChange(this, EventArgs.Empty);
        }
    }
}
