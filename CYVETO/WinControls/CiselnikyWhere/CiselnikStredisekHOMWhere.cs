/*
 * Builds a database WHERE condition from two lookup pairs, one for the centre and one for the HOM
 * value, each with its own operator combo and a from/to field. VratVyrazWhere reads the operator
 * and field text of each pair, joins the parts with "and", and can wrap the result with
 * DalsiWhere. RozeberVyraz does the reverse, parsing a single condition back into the fields and
 * combo. Changes to any lookup or combo go through cmdWhereOperators_SelectedIndexChanged, which
 * shows or hides the "to" fields and raises AfterValueChange. Choosing a centre also passes its
 * key to the HOM lookups as IDStredisko.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Summary description for CiselnikStredisekHOMWhere.
    /// </summary>
    public class CiselnikStredisekHOMWhere : CYVETO.WinControls.Basic.AvUserControl, CYVETO.WinControls.Interfaces.IWhereAbleControl, System.ICloneable, CYVETO.WinControls.Interfaces.IUID
    {
        private System.ComponentModel.Container components = null;

        [System.ComponentModel.DefaultValue(FilterRezim.Detail)]
        private FilterRezim rezim = FilterRezim.Detail;

        /// <summary>
        /// Holds -1 until a caller sets it; this class only stores this and the other layout values
        /// and never reads them.
        /// </summary>
        private int topProSimple = -1;
        private int tabIndexProSimple;


        private int topProDetail;
        private int tabIndexProDetail;

        private string uid = null;
        private string dalsiWhere = null;

        private CYVETO.WinControls.Filter.cmdWhereOperators cmdWhereOperatorsHOM;
        private CYVETO.WinControls.Ciselniky.CiselnikHOM txtOdHOM;
        private CYVETO.WinControls.Ciselniky.CiselnikHOM txtDoHOM;
        private CYVETO.WinControls.Basic.AvLabel lblOdDoHOM;
        private CYVETO.WinControls.Basic.AvLabel lblOdDoStredisko;

        private CYVETO.WinControls.Filter.cmdWhereOperators cmdWhereOperatorsStredisko;
        private CYVETO.WinControls.Ciselniky.CiselnikStredisko txtDoStredisko;
        private CYVETO.WinControls.Ciselniky.CiselnikStredisko txtOdStredisko;


        public FilterRezim Rezim
        {
            set
            {
                rezim = value;
            }
            get
            {
                return rezim;
            }
        }

        public int TopProSimple
        {
            set
            {
                topProSimple = value;
            }
            get
            {
                return topProSimple;
            }
        }
        public int TabIndexProSimple
        {
            set
            {
                tabIndexProSimple = value;
            }
            get
            {
                return tabIndexProSimple;
            }
        }

        public int TopProDetail
        {
            set
            {
                topProDetail = value;
            }
            get
            {
                return topProDetail;
            }
        }
        public int TabIndexProDetail
        {
            set
            {
                tabIndexProDetail = value;
            }
            get
            {
                return tabIndexProDetail;
            }
        }


        /// <summary>
        /// The copy gets only the two column names from the "from" lookups; Rezim, UID, DalsiWhere,
        /// the entered values and the chosen operators are not carried over.
        /// </summary>
        public object Clone()
        {
            return new CiselnikStredisekHOMWhere(txtOdStredisko.UID, txtOdHOM.UID);
        }



        public CiselnikStredisekHOMWhere()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The operator combos are filled here, after InitializeComponent has created them, so
            // they have items before RozeberVyraz or Smaz index into them.
            cmdWhereOperatorsStredisko.SestavComboBox();
            cmdWhereOperatorsHOM.SestavComboBox();
            this.VsechnyVyrazy = true;
        }

        /// <summary>
        /// The same column name goes to the "from" and "to" lookup of each pair, because
        /// VratVyrazWhere writes both bounds of a range against the "from" lookup's UID.
        /// </summary>
        public CiselnikStredisekHOMWhere(string uidStredisko, string uidHOM)
            : this()
        {
            this.txtOdStredisko.UID = uidStredisko;
            txtDoStredisko.UID = uidStredisko;
            txtOdHOM.UID = uidHOM;
            txtDoHOM.UID = uidHOM;
        }


        /// <summary>
        /// Raised at the end of cmdWhereOperators_SelectedIndexChanged, which also runs on every
        /// text or key change in the lookups, so its EventArgs may be null.
        /// </summary>
        public event EventHandler AfterValueChange;

        /// <summary>
        /// Další podmínka, která se přidá k vyplněné podmínce.
        /// </summary>
        public string DalsiWhere
        {
            get { return dalsiWhere; }
            set { dalsiWhere = value; }
        }


        [System.ComponentModel.DefaultValue(null)]
        public string UID
        {
            set { uid = value; }
            get { return uid; }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL literal, e.g. O'Neil becomes
        /// O''Neil; null is returned unchanged.
        /// </summary>
        private static string OsetriHodnotu(string hodnota)
        {
            return hodnota == null ? null : hodnota.Replace("'", "''");
        }

        /// <summary>
        /// Vrati string WHERE pro databazi, pokud by bylo opravdu zadane neco smysluplneho
        /// </summary>
        public string VratVyrazWhere(bool cesky)
        {
            string where = null;
            string z = cmdWhereOperatorsStredisko.VratOperatorZComboBoxu();            
            // A centre clause is built when this control's UID is set and the "from" field shows
            // text, or whenever the operator is "is null" or "is not null", which need no value;
            // the column name in the clause comes from txtOdStredisko.UID, not from UID.
            if (this.UID != null && this.txtOdStredisko.Display != null && this.txtOdStredisko.Display.Length > 0 && (z!="is null" || z!="is not null") || z=="is null" || z=="is not null")
            {
                where = this.txtOdStredisko.UID;
                switch (z)
                {
                    // With "from" 100 and "to" 200 on column c this gives "c >= '100' AND c <=
                    // '200'"; an empty "to" field leaves only the lower bound.
                    case "between":
                        where = where + " >= '" + OsetriHodnotu(this.txtOdStredisko.Display.ToString()) + "'";
                        if (txtDoStredisko.Display != null && txtDoStredisko.Display.Length > 0)
                            where = where + " AND " + this.txtOdStredisko.UID + " <= '" + OsetriHodnotu(this.txtDoStredisko.Display.ToString()) + "'";
                        break;
                    // A value that already holds % is used as typed; otherwise it is wrapped, so
                    // 12 becomes like '%12%'.
                    case "like":
                         where = where + " " + z;
                         if (this.txtOdStredisko.Display.IndexOf("%") > -1)
                             where = where + " '" + OsetriHodnotu(this.txtOdStredisko.Display) + "'";
                         else
                             where = where + " '%" + OsetriHodnotu(this.txtOdStredisko.Display) + "%'";
                           
                        break;
                    case "is null":
                        where = where + " " + z;
                        // Clearing the HOM lookup's centre key means its list is no longer limited
                        // to one centre once the centre test is on null.
                        txtOdHOM.IDStredisko = "";
                        break;
                    case "is not null":
                        where = where + " " + z;
                        txtOdHOM.IDStredisko = "";
                        break;

                    default:
                        where = where + " " + z;
                        where = where + " '" + OsetriHodnotu(this.txtOdStredisko.Display.ToString()) + "'";
                        break;
                }                                
            }

            //HOM
            z = cmdWhereOperatorsHOM.VratOperatorZComboBoxu();
            // The HOM part is gated in the same way as the centre part and uses txtOdHOM.UID as
            // its column.
            if (this.UID != null && this.txtOdHOM.Display != null && this.txtOdHOM.Display.Length > 0 && (z != "is null" || z != "is not null") || z == "is null" || z == "is not null")
            {
                // The two parts are joined only when the centre part produced text, so a HOM-only
                // filter has no leading "and".
                if (where != null && where.Length > 0) where += " and ";

                where +=this.txtOdHOM.UID;
                switch (z)
                {
                    case "between":
                        where += " >= '" + OsetriHodnotu(this.txtOdHOM.Display.ToString()) + "'";
                        if (txtDoHOM.Display != null && txtDoHOM.Display.Length > 0)
                            where += " AND " + this.txtOdHOM.UID + " <= '" + OsetriHodnotu(this.txtDoHOM.Display.ToString()) + "'";
                        break;
                    case "like":
                        where += " " + z;
                        if (this.txtOdHOM.Display.IndexOf("%") > -1)
                            where += " '" + OsetriHodnotu(this.txtOdHOM.Display) + "'";
                        else
                            where += " '%" + OsetriHodnotu(this.txtOdHOM.Display) + "%'";

                        break;

                    case "is null":
                        where = where + " " + z;
                        break;
                    case "is not null":
                        where = where + " " + z;
                        break;
                    default:
                        where += " " + z;
                        where += " '" + OsetriHodnotu(this.txtOdHOM.Display.ToString()) + "'";
                        break;
                }
            }

            // DalsiWhere is added only when cesky is false and some condition was built; the
            // result is then "(built) and (extra)", and with nothing built the method returns
            // null.
            if (!cesky && where != null && !string.IsNullOrEmpty(dalsiWhere))
                where = "(" + where + ") and (" + dalsiWhere + ")";
            return where;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdWhereOperatorsHOM = new CYVETO.WinControls.Filter.cmdWhereOperators();
            this.txtOdHOM = new CYVETO.WinControls.Ciselniky.CiselnikHOM();
            this.txtDoHOM = new CYVETO.WinControls.Ciselniky.CiselnikHOM();
            this.lblOdDoHOM = new CYVETO.WinControls.Basic.AvLabel();
            this.lblOdDoStredisko = new CYVETO.WinControls.Basic.AvLabel();
            this.cmdWhereOperatorsStredisko = new CYVETO.WinControls.Filter.cmdWhereOperators();
            this.txtDoStredisko = new CYVETO.WinControls.Ciselniky.CiselnikStredisko();
            this.txtOdStredisko = new CYVETO.WinControls.Ciselniky.CiselnikStredisko();
            this.SuspendLayout();
            // 
            // cmdWhereOperatorsHOM
            // 
            this.cmdWhereOperatorsHOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdWhereOperatorsHOM.DropDownWidth = 120;
            this.cmdWhereOperatorsHOM.Location = new System.Drawing.Point(0, 21);
            this.cmdWhereOperatorsHOM.Name = "cmdWhereOperatorsHOM";
            this.cmdWhereOperatorsHOM.Size = new System.Drawing.Size(80, 21);
            this.cmdWhereOperatorsHOM.TabIndex = 5;
            this.cmdWhereOperatorsHOM.SelectedIndexChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
            // 
            // txtOdHOM
            // 
            this.txtOdHOM.DetailField = "H$nazev";
            this.txtOdHOM.Display = null;
            this.txtOdHOM.DisplayField = "hom";
            this.txtOdHOM.DisplayWidth = 85;
            this.txtOdHOM.Enabled = false;
            this.txtOdHOM.FillText = false;
            this.txtOdHOM.KeyField = "id";
            this.txtOdHOM.Location = new System.Drawing.Point(88, 21);
            this.txtOdHOM.Name = "txtOdHOM";
            this.txtOdHOM.PolozkaContextMenu = null;
            this.txtOdHOM.Size = new System.Drawing.Size(216, 20);
            this.txtOdHOM.TabIndex = 3;
            this.txtOdHOM.WHEre = null;
            this.txtOdHOM.AfterTextChanged += new System.EventHandler(this.txtOdStredisko_AfterTextChanged);
            this.txtOdHOM.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.txtOd_AfterKeyChangeEvent);
            // 
            // txtDoHOM
            // 
            this.txtDoHOM.DetailField = "H$nazev";
            this.txtDoHOM.Display = null;
            this.txtDoHOM.DisplayField = "hom";
            this.txtDoHOM.DisplayWidth = 85;
            this.txtDoHOM.Enabled = true;
            this.txtDoHOM.FillText = false;
            this.txtDoHOM.KeyField = "id";
            this.txtDoHOM.Location = new System.Drawing.Point(328, 21);
            this.txtDoHOM.Name = "txtDoHOM";
            this.txtDoHOM.PolozkaContextMenu = null;
            this.txtDoHOM.Size = new System.Drawing.Size(216, 20);
            this.txtDoHOM.TabIndex = 4;
            this.txtDoHOM.WHEre = null;
            this.txtDoHOM.AfterTextChanged += new System.EventHandler(this.txtOdStredisko_AfterTextChanged);
            this.txtDoHOM.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.txtOd_AfterKeyChangeEvent);
            // 
            // lblOdDoHOM
            // 
            this.lblOdDoHOM.Location = new System.Drawing.Point(312, 21);
            this.lblOdDoHOM.Name = "lblOdDoHOM";
            this.lblOdDoHOM.Size = new System.Drawing.Size(8, 13);
            this.lblOdDoHOM.TabIndex = 6;
            this.lblOdDoHOM.Text = "-";
            // 
            // lblOdDoStredisko
            // 
            this.lblOdDoStredisko.Location = new System.Drawing.Point(312, 4);
            this.lblOdDoStredisko.Name = "lblOdDoStredisko";
            this.lblOdDoStredisko.Size = new System.Drawing.Size(8, 13);
            this.lblOdDoStredisko.TabIndex = 10;
            this.lblOdDoStredisko.Text = "-";
            // 
            // cmdWhereOperatorsStredisko
            // 
            this.cmdWhereOperatorsStredisko.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdWhereOperatorsStredisko.DropDownWidth = 120;
            this.cmdWhereOperatorsStredisko.Name = "cmdWhereOperatorsStredisko";
            this.cmdWhereOperatorsStredisko.Size = new System.Drawing.Size(80, 21);
            this.cmdWhereOperatorsStredisko.TabIndex = 2;
            this.cmdWhereOperatorsStredisko.SelectedIndexChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
            // 
            // txtDoStredisko
            // 
            this.txtDoStredisko.DetailField = "nazev";
            this.txtDoStredisko.Display = null;
            this.txtDoStredisko.DisplayField = "cislo";
            this.txtDoStredisko.DisplayWidth = 105;
            this.txtDoStredisko.FillText = false;
            this.txtDoStredisko.KeyField = "id";
            this.txtDoStredisko.Location = new System.Drawing.Point(328, 0);
            this.txtDoStredisko.Name = "txtDoStredisko";
            this.txtDoStredisko.PolozkaContextMenu = null;
            this.txtDoStredisko.Size = new System.Drawing.Size(216, 20);
            this.txtDoStredisko.TabIndex = 1;
            this.txtDoStredisko.WHEre = null;
            this.txtDoStredisko.AfterTextChanged += new System.EventHandler(this.txtOdStredisko_AfterTextChanged);
            this.txtDoStredisko.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.txtOd_AfterKeyChangeEvent);
            // 
            // txtOdStredisko
            // 
            this.txtOdStredisko.DetailField = "nazev";
            this.txtOdStredisko.Display = null;
            this.txtOdStredisko.DisplayField = "cislo";
            this.txtOdStredisko.DisplayWidth = 105;
            this.txtOdStredisko.FillText = false;
            this.txtOdStredisko.KeyField = "id";
            this.txtOdStredisko.Location = new System.Drawing.Point(88, 0);
            this.txtOdStredisko.Name = "txtOdStredisko";
            this.txtOdStredisko.PolozkaContextMenu = null;
            this.txtOdStredisko.Size = new System.Drawing.Size(216, 20);
            this.txtOdStredisko.TabIndex = 0;
            this.txtOdStredisko.WHEre = null;
            this.txtOdStredisko.AfterTextChanged += new System.EventHandler(this.txtOdStredisko_AfterTextChanged);
            this.txtOdStredisko.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.txtOd_AfterKeyChangeEvent);
            // 
            // CiselnikStredisekHOMWhere
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblOdDoStredisko,
            this.cmdWhereOperatorsStredisko,
            this.txtDoStredisko,
            this.txtOdStredisko,
            this.lblOdDoHOM,
            this.txtDoHOM,
            this.txtOdHOM,
            this.cmdWhereOperatorsHOM});
            this.Name = "CiselnikStredisekHOMWhere";
            this.Size = new System.Drawing.Size(584, 42);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Both pairs are evaluated on every call, whichever combo or lookup fired, so one handler
        /// keeps the whole control consistent.
        /// </summary>
        private void cmdWhereOperators_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string z = cmdWhereOperatorsStredisko.VratOperatorZComboBoxu();
            // The "to" field and its dash label are shown only for "between"; every other operator
            // hides them again.
            if (z == "between")
            {
                if (!lblOdDoStredisko.Visible)
                {
                    txtOdStredisko.Enabled = true;
                    lblOdDoStredisko.Visible = true;
                    txtDoStredisko.Visible = true;
                }
            }
            else
            {
                // Null tests take no value, so the "from" field is disabled and both texts are
                // cleared.
                if ( z == "is null" || z == "is not null")
                {
                    txtOdStredisko.Enabled = false;
                    txtOdStredisko.Text = null;
                    txtDoStredisko.Text = null;
                }
                else
                    txtOdStredisko.Enabled = true;

                if (lblOdDoStredisko.Visible == true)
                {
                    lblOdDoStredisko.Visible = false;
                    txtDoStredisko.Visible = false;
                }
            }

            z = cmdWhereOperatorsHOM.VratOperatorZComboBoxu();
            if (z == "between")
            {
                if (!lblOdDoHOM.Visible)
                {
                    txtOdHOM.Enabled = true;
                    lblOdDoHOM.Visible = true;
                    txtDoHOM.Visible = true;
                }
            }
            else
            {
                if (z == "is null" || z == "is not null")
                {
                    txtOdHOM.Enabled = false;
                    txtOdHOM.Text = null;
                    txtDoHOM.Text = null;
                }
                else
                    txtOdHOM.Enabled = true;

                if (lblOdDoHOM.Visible == true)
                {
                    lblOdDoHOM.Visible = false;
                    txtDoHOM.Visible = false;
                }
            }

            //Událost do KRITERIA
            if (AfterValueChange != null)
                AfterValueChange(this, e);
        }

        /// <summary>
        /// Rozebere where klauzuli do komponenty
        /// </summary>
        public void RozeberVyraz(string vyraz)
        {
            // The method returns unless the text contains this control's UID or "H$hom".
            if (vyraz.IndexOf(uid) == -1 && vyraz.IndexOf("H$hom") == -1)
                return;

            // The expected form is "name operator value": the first space is looked for from index
            // 1, the second right after it, e.g. "c >= '100'" gives name c, operator >= and value
            // '100'.
            int mezera1 = vyraz.IndexOf(" ", 1);
            int mezera = vyraz.IndexOf(" ", mezera1 + 1);
            string znak = vyraz.Substring(mezera1 + 1, mezera - mezera1 - 1);
            string hodnota = vyraz.Substring(mezera + 1);
            string nazev = vyraz.Substring(0, mezera1);

            // A name equal to the centre column fills the centre pair; any other name fills the
            // HOM pair.
            if (txtOdStredisko.UID == nazev)
            {
                // ------- Rozebrani where podminky do komponent ------- 
                if (znak != "is")
                {
                    // Any "AND" marks a range: for "c >= '100' AND c <= '200'" the first quoted
                    // value, 100, goes to "from" and the next, 200, to "to", and the operator
                    // becomes "between".
                    if (vyraz.IndexOf("AND", 1) >= 0)	// if ( Between )
                    {
                        int prvniApostrof = hodnota.IndexOf("'", 0);
                        int druhyApostrof = hodnota.IndexOf("'", prvniApostrof + 1);
                        txtOdStredisko.Display = hodnota.Substring(prvniApostrof + 1, druhyApostrof - prvniApostrof - 1);

                        int prvniApostrof2 = hodnota.IndexOf("'", druhyApostrof + 1);
                        int druhyApostrof2 = hodnota.IndexOf("'", prvniApostrof2 + 1);
                        txtDoStredisko.Display = hodnota.Substring(prvniApostrof2 + 1, druhyApostrof2 - prvniApostrof2 - 1);

                        znak = "between";
                    }
                    else
                        txtOdStredisko.Display = hodnota.Replace("'", "");
                }
                else
                    znak += " " + hodnota;

                // The parenthesised operator is looked up as a substring of each combo item's
                // text; the loop does not stop, so the last matching item is selected.
                znak = "(" + znak + ")";

                for (int i = 0; i < cmdWhereOperatorsStredisko.Items.Count; i++)
                {
                    if (cmdWhereOperatorsStredisko.Items[i].ToString().IndexOf(znak, 0) >= 0)
                        cmdWhereOperatorsStredisko.SelectedIndex = i;
                }
            }
            else
            {
                // ------- Rozebrani where podminky do komponent ------- 
                if (znak != "is")
                {
                    if (vyraz.IndexOf("AND", 1) >= 0)	// if ( Between )
                    {
                        int prvniApostrof = hodnota.IndexOf("'", 0);
                        int druhyApostrof = hodnota.IndexOf("'", prvniApostrof + 1);
                        txtOdHOM.Display = hodnota.Substring(prvniApostrof + 1, druhyApostrof - prvniApostrof - 1);

                        int prvniApostrof2 = hodnota.IndexOf("'", druhyApostrof + 1);
                        int druhyApostrof2 = hodnota.IndexOf("'", prvniApostrof2 + 1);
                        txtDoHOM.Display = hodnota.Substring(prvniApostrof2 + 1, druhyApostrof2 - prvniApostrof2 - 1);

                        znak = "between";
                    }
                    else
                        txtOdHOM.Display = hodnota.Replace("'", "");
                }
                else
                    znak += " " + hodnota;

                znak = "(" + znak + ")";

                for (int i = 0; i < cmdWhereOperatorsHOM.Items.Count; i++)
                {
                    if (cmdWhereOperatorsHOM.Items[i].ToString().IndexOf(znak, 0) >= 0)
                        cmdWhereOperatorsHOM.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// A key change in a centre lookup limits the HOM lookups to that centre.
        /// </summary>
        private void txtOd_AfterKeyChangeEvent(object sender, string newKey)
        {
            if (sender is CYVETO.WinControls.Ciselniky.CiselnikStredisko)
            {
                if (((CYVETO.WinControls.Ciselniky.CiselnikStredisko)sender).Name.ToString() == "txtOdStredisko")
                {
                    txtOdHOM.IDStredisko = newKey;
                    // The "to" HOM lookup takes the "from" centre only while it has no centre of
                    // its own: null, empty or the empty GUID string.
                    if (txtDoHOM.IDStredisko == null || txtDoHOM.IDStredisko.Length == 0 || txtDoHOM.IDStredisko == System.Guid.Empty.ToString())
                        txtDoHOM.IDStredisko = txtOdHOM.IDStredisko;
                }
                else
                {
                    txtDoHOM.IDStredisko = newKey;
                }
            }

            // The visibility handler is run with null EventArgs, so AfterValueChange may receive
            // null.
            cmdWhereOperators_SelectedIndexChanged(sender, null);
        }

        private void txtOdStredisko_AfterTextChanged(object sender, System.EventArgs e)
        {
            cmdWhereOperators_SelectedIndexChanged(sender, null);
        }

        /// <summary>
        /// Both operator combos go back to their first item and the "from" fields are emptied and
        /// enabled; the "to" fields are hidden but their text is not cleared.
        /// </summary>
        public void Smaz ()
        {
            cmdWhereOperatorsStredisko.SelectedIndex = 0;
            txtOdStredisko.Display = "";
            txtOdStredisko.Enabled = true;
            txtOdStredisko.Display = "";
            this.txtDoStredisko.Visible = false;
            this.lblOdDoStredisko.Visible = false;

            cmdWhereOperatorsHOM.SelectedIndex = 0;
            txtOdHOM.Display = "";
            txtOdHOM.Enabled = true;
            txtOdHOM.Display = "";
            this.txtDoHOM.Visible = false;
            this.lblOdDoHOM.Visible = false;
        }
    }
}
