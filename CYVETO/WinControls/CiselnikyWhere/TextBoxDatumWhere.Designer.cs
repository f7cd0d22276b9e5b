using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using System.Collections;
using CYVETO.WinControls.Filter;
using CYVETO.MileRio;
using CYVETO.WinControls.CiselnikyVyber;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.CiselnikyWhere
{
    public class TextBoxDatumWhere : AvUserControl, CYVETO.WinControls.Interfaces.IWhereAbleControl, CYVETO.WinControls.Interfaces.IWhereAbleControlPlus, CYVETO.WinControls.Interfaces.IUID, CYVETO.WinControls.Interfaces.IVycetWhere, ICloneable, IHasAvTextBoxButton
    {
        #region Windows kód návrháře
        private AvTextBoxDatum txtOd;
        private AvTextBoxDatum txtDo;
        private AvLabel lblOdDo;
        private System.ComponentModel.Container components = null;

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

        /// <summary>
        /// Vyžaduje se jako metoda pro podporu návrháře - neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdWhereOperators = new CYVETO.WinControls.Filter.cmdWhereOperators();
            this.lblOdDo = new CYVETO.WinControls.Basic.AvLabel();
            this.txtOd = new CYVETO.WinControls.Basic.AvTextBoxDatum();
            this.txtDo = new CYVETO.WinControls.Basic.AvTextBoxDatum();
            this.SuspendLayout();
            // 
            // cmdWhereOperators
            // 
            this.cmdWhereOperators.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdWhereOperators.DropDownWidth = 120;
            this.cmdWhereOperators.Location = new System.Drawing.Point(0, 0);
            this.cmdWhereOperators.Name = "cmdWhereOperators";
            this.cmdWhereOperators.PictureBoxProNevyplneny = null;
            this.cmdWhereOperators.Size = new System.Drawing.Size(80, 21);
            this.cmdWhereOperators.TabIndex = 2;
            this.cmdWhereOperators.SelectedIndexChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
            // 
            // lblOdDo
            // 
            this.lblOdDo.Location = new System.Drawing.Point(176, 4);
            this.lblOdDo.Name = "lblOdDo";
            this.lblOdDo.Size = new System.Drawing.Size(8, 16);
            this.lblOdDo.TabIndex = 3;
            this.lblOdDo.Text = "-";
            // 
            // txtOd
            // 
            this.txtOd.DefiniceSestavy = null;
            this.txtOd.Location = new System.Drawing.Point(88, 0);
            this.txtOd.ModAddParams = false;
            this.txtOd.Name = "txtOd";
            this.txtOd.PictureBoxProNevyplneny = null;
            this.txtOd.ReadOnly = false;
            this.txtOd.Size = new System.Drawing.Size(80, 20);
            this.txtOd.TabIndex = 0;
            this.txtOd.DateChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
            // 
            // txtDo
            // 
            this.txtDo.DefiniceSestavy = null;
            this.txtDo.Location = new System.Drawing.Point(200, 0);
            this.txtDo.ModAddParams = false;
            this.txtDo.Name = "txtDo";
            this.txtDo.PictureBoxProNevyplneny = null;
            this.txtDo.ReadOnly = false;
            this.txtDo.Size = new System.Drawing.Size(80, 20);
            this.txtDo.TabIndex = 1;
            this.txtDo.DateChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
            // 
            // TextBoxDatumWhere
            // 
            this.Controls.Add(this.lblOdDo);
            this.Controls.Add(this.cmdWhereOperators);
            this.Controls.Add(this.txtDo);
            this.Controls.Add(this.txtOd);
            this.Name = "TextBoxDatumWhere";
            this.Size = new System.Drawing.Size(344, 21);
            this.ResumeLayout(false);

        }
        #endregion

        private cmdWhereOperators cmdWhereOperators;
        private AfterOperatorChangedDelegate afterOperatorChanged;
        #region IHasTabIndex Members

        int tabIndexProSimple = 0;
        int topProDetail;
        int tabIndexProDetail;

        public int TabIndexProSimple
        {
            get { return tabIndexProSimple; }
            set { tabIndexProSimple = value; }
        }

        public int TopProDetail { get { return topProDetail; } set { topProDetail = value; } }

        public int TabIndexProDetail { get { return tabIndexProDetail; } set { tabIndexProDetail = value; } }

        #endregion

        #region DatumVyrazy

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public DBDateTime DatumOd { get { return txtOd.Datum; } set { txtOd.Datum = value; } }


        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public DBDateTime DatumDo { get { return txtDo.Datum; } }


        #endregion

        public void NastavPovinne(bool jak)
        {
            this.txtOd.Povinne = jak;
        }

        #region IWhereAble Members

        public event AfterOperatorChangedDelegate AfterOperatorChanged { add { afterOperatorChanged += value; } remove { afterOperatorChanged -= value; } }

        bool readFromSQLServer = false;

        public object Clone()
        {
            return new TextBoxDatumWhere(readFromSQLServer);
        }

        public void NastavOperatory(string[] PovoleneOperatory, string PrednastavitOperator, string HodnotaKPredvyplneni)
        {
            povoleneOperatory = PovoleneOperatory;
            prednastavitOperator = PrednastavitOperator;
            cmdWhereOperators.NastavOperatory(PovoleneOperatory, PrednastavitOperator, HodnotaKPredvyplneni);
            cmdWhereOperators_SelectedIndexChanged(null, null);
        }

        string[] povoleneOperatory = null;
        string prednastavitOperator = null;
        public string[] PovoleneOperatory { get { return povoleneOperatory; } }
        public string PrednastavitOperator { get { return prednastavitOperator; } }

        [DefaultValue(FilterRezim.Normal)]
        FilterRezim rezim = FilterRezim.Normal;
        public FilterRezim Rezim { get { return rezim; } set { rezim = value; } }

        [DefaultValue("")]
        public string SQLColumnName = "";

        #endregion

        #region IHasAvTextBoxButton Members
        int topProSimple = -1;

        public int TopProSimple { get { return topProSimple; } set { topProSimple = value; } }

        public TextBoxDatumWhere(bool readFromSQLServer)
            : this()
        {
            this.readFromSQLServer = readFromSQLServer;
        }

        #endregion
        private bool zobrazitOperatorVycet = true;
        /// <summary>
        /// Definice výčtu pro zobrazení v zoomu
        /// </summary>
        public cDefiniceEnum DefiniceEnum { get { return definiceEnum; } set { definiceEnum = value; } }

        #region AfterValueChange
        cDefiniceEnum definiceEnum = new cDefiniceEnum();

        event EventHandler afterValueChange;
        public event System.EventHandler AfterValueChange
        {
            add
            {
                afterValueChange += value;
            }
            remove
            {
                afterValueChange -= value;
            }
        }
        #endregion

        #region DifferentDataProIn
        DataProSeznam differentDataProIn;
        /// <summary>
        /// Data pro značení a stránkování. Je zde určeno, podle které si hod do inu, jak se rozhodne, že je správný řádek ve výěčtu k označení
        /// Nastaví se pouze v případě, že chci hodit jiný sloupec od jiné tabulky jako vyjádření pro in
        /// </summary>
        protected virtual DataProSeznam DifferentDataProIn { get { return differentDataProIn; } set { differentDataProIn = value; } }
        #endregion

        #region .in výběr
        public void txtIn_ButtonClick(object sender, EventArgs e)
        {
            CiselnikVycetVyber vv = new CiselnikVycetVyber(this.definiceEnum, false, null, null, readFromSQLServer, DifferentDataProIn);
            if (txtIn.Text.Length > 0)
            {
                vv.Grid.AvROGrid1.SelectRows(new int[] { (-1) });
                string[] seznamhodnot = txtIn.Text.Split(";".ToCharArray());
                vv.Grid.AvROGrid1.SelectRows("col", seznamhodnot);
            }
            if (DialogResult.OK == vv.ShowAsDialog())
            {
                System.Data.DataTable dt = vv.Grid.GetSelectedRows();
                if (dt == null) return;
                txtIn.Text = "";
                string hodnota = "";
                txtIn.TextChanged -= cmdWhereOperators_SelectedIndexChanged;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (readFromSQLServer)
                        hodnota = dt.Rows[i]["colD"].ToString();
                    else
                        hodnota = dt.Rows[i]["col"].ToString();

                    if (hodnota.IndexOf(" ") != -1)
                        hodnota = hodnota.Substring(0, hodnota.IndexOf(" "));

                    txtIn.Text += hodnota + ";";
                }
                txtIn.TextChanged += cmdWhereOperators_SelectedIndexChanged;
                txtIn.Text = txtIn.Text.Substring(0, txtIn.Text.Length - 1);
            }
        }
        private AvTextBoxButtonFiltrDatum txtIn;
        #endregion

        /// <summary>
        /// Pokud ponechám null, tak jsou vygenerovány parametry pro GridView (např. $od, $do...)
        /// V případě, že definuji UID, tak jsou vygenerovány parametry pro @od, @do...
        /// </summary>
        [DefaultValue((String)null)]
        public string UID { get { return uid; } set { uid = value; } }
        string uid = null;

        public override string PridejAddParams(ref Hashtable addp, bool cesky)
        {
            string SeznamParamtru = null;
            string op = cmdWhereOperators.VratOperatorZComboBoxu();
            if (addp[UID + "_od"] != null) addp.Remove(UID + "_od");
            if (addp[UID + "_do"] != null) addp.Remove(UID + "_do");
            if (UID != null && ((!txtOd.Datum.IsNull && op != "between") || (!txtOd.Datum.IsNull && !txtDo.Datum.IsNull && op == "between")) || op == "is null" || op == "is not null" || (op == "in" && txtIn.Text.Trim().Length > 0))
            {
                addp.Add(UID + "_od", txtOd.Datum.ToDateTime());
                SeznamParamtru = UID + " " + txtOd.Text;
                if (!txtDo.Datum.IsNull && op == "between")
                {
                    addp.Add(UID + "_do", txtDo.Datum.ToDateTime());
                    SeznamParamtru = UID + " od " + txtOd.Text + " do " + txtDo.Text;

                }
            }

            if (!cesky) SeznamParamtru = null;
            return SeznamParamtru;
        }

        public virtual string VratVyrazWhere(bool cesky)
        {
            string whatup = null;
            if (ModAddParams) return whatup;
            string op = cmdWhereOperators.VratOperatorZComboBoxu();
            string oddo, dodo;
            if (UID != null && ((!txtOd.Datum.IsNull && op != "between") || (!txtOd.Datum.IsNull && !txtDo.Datum.IsNull && op == "between")) || op == "is null" || op == "is not null" || (op == "in" && txtIn.Text.Trim().Length > 0))
            {
                whatup = UID;

                string format = "dd.MM.yyyy HH:mm:ss";
                oddo = txtOd.Datum.ToString(format);

                if (cesky && !txtOd.Datum.IsNull)
                {
                    oddo = DateTimeExtensions.CYVETOToShortDateString(txtOd.Datum.ToDateTime(), true);
                }

                switch (op)
                {
                    case "between":
                        dodo = txtDo.Datum.ToString(format);
                        if (cesky && !txtDo.Datum.IsNull)
                        {
                            dodo = DateTimeExtensions.CYVETOToShortDateString(txtDo.Datum.ToDateTime(), true);
                        }
                        whatup += " >= '" + oddo + "'";
                        whatup += " AND " + UID + " <= '" + dodo + "'";
                        break;
                    case "is null":
                        whatup += " " + op;
                        break;
                    case "is not null":
                        whatup += " " + op;
                        break;
                    case "in":
                        if (!cesky && readFromSQLServer)
                            whatup = " convert(varchar(10)," + UID + ",104) ";
                        whatup += " " + op + " ('" + txtIn.Text.Replace("'", "''").Replace(";", "', '") + "')";
                        if (txtIn.Text.Trim().Length == 0)
                            whatup = null;
                        break;
                    default:
                        whatup += " " + op;
                        whatup += " '" + oddo + "'";
                        break;
                }
            }

            if (Rezim == FilterRezim.GridView && !cesky)
            {
                whatup = FilterSluzby.ConvertToDateTimeGridSyntax(whatup, new string[] { UID }, new string[] { "System.DateTime" });
            }

            if (Rezim == FilterRezim.SQL && !cesky && whatup != null)
            {
                whatup = FilterSluzby.ConvertGridSyntaxToSQLWhere(whatup, new string[] { UID }, new string[] { "System.DateTime" }, (this.SQLColumnName == "" ? new string[] { UID } : new string[] { this.SQLColumnName }));
            }


            return whatup;
        }

        public virtual bool ZobrazitOperatorVycet
        {
            get
            {
                return zobrazitOperatorVycet;
            }
            set
            {
                zobrazitOperatorVycet = value;
                cmdWhereOperators.Operators = value
                ? new[] { "je rovno (=)              ", "různé (<>)                ", "je větší (>)              ", "je menší (<)              ", "od - do (between)         ", "výčet (in)                ", "je prázdný (is null)      ", "není prázdný (is not null)" }
                : new[] { "je rovno (=)              ", "různé (<>)                ", "je větší (>)              ", "je menší (<)              ", "od - do (between)         ", "je prázdný (is null)      ", "není prázdný (is not null)" };
            }
        }

        public TextBoxDatumWhere()
        {
            this.InitializeComponent();
            this.txtIn = new AvTextBoxButtonFiltrDatum();
            this.txtIn.Visible = false;
            this.txtIn.EnableEdit = false;
            this.txtIn.Location = this.txtOd.Location;
            this.txtIn.Size = new Size(this.txtDo.Location.X - this.txtOd.Location.X + this.txtDo.Width, this.txtOd.Height);
            this.Controls.Add(this.txtIn);
            this.txtIn.TextChanged += this.cmdWhereOperators_SelectedIndexChanged;
            this.txtIn.ButtonClick += this.txtIn_ButtonClick;

            this.txtOd.DorovnavatDnesek = false;
            this.txtDo.DorovnavatDnesek = false;
            string[] operatory = new[] { "je rovno (=)              ", "různé (<>)                ", "je větší (>)              ", "je menší (<)              ", "od - do (between)         ", "výčet (in)                ", "je prázdný (is null)      ", "není prázdný (is not null)" };
            cmdWhereOperators.Operators = operatory;
            txtOd.Datum = DBDateTime.Null;
            txtDo.Datum = DBDateTime.Null;
            readFromSQLServer = false;
        }

        /// <summary>
        /// Uklidi korejny. napriklad kousek whara
        /// </summary>
        public void Clean()
        {
            this.Controls.Remove(this.txtIn);
            this.txtIn.TextChanged -= this.cmdWhereOperators_SelectedIndexChanged;
            this.txtIn.ButtonClick -= this.txtIn_ButtonClick;
            this.txtIn.OdstranSiObjekty();
            this.txtIn.Dispose();
            this.txtIn = null;
        }

        private void cmdWhereOperators_SelectedIndexChanged(object sender, EventArgs e)
        {
            string op = cmdWhereOperators.VratOperatorZComboBoxu();

            if (op == "between")
            {
                if (!lblOdDo.Visible)
                {
                    txtOd.Enabled = true;
                    lblOdDo.Visible = true;
                    txtDo.Visible = true;
                }
                if (afterOperatorChanged != null) afterOperatorChanged.Invoke(this, true, true);
            }
            else
            {
                if (op == "is null" || op == "is not null")
                {
                    txtOd.Enabled = false;
                    txtOd.Text = null;
                    txtDo.Text = null;
                    if (afterOperatorChanged != null) afterOperatorChanged.Invoke(this, false, false);
                }
                else
                {
                    txtOd.Enabled = true;
                    if (afterOperatorChanged != null) afterOperatorChanged.Invoke(this, true, false);
                }
                if (lblOdDo.Visible)
                {
                    lblOdDo.Visible = false;
                    txtDo.Visible = false;
                }
            }

            if (op == "in")
            {
                txtOd.Visible = false;
                txtDo.Visible = false;
                lblOdDo.Visible = false;
                txtIn.Visible = true;

                if (txtOd.Povinne)
                {
                    txtIn.Povinne = txtOd.Povinne;
                    txtOd.Povinne = false;
                }
            }
            else
            {
                txtOd.Visible = true;
                txtIn.Visible = false;

                if (txtIn.Povinne)
                {
                    txtOd.Povinne = txtIn.Povinne;
                    txtIn.Povinne = false;
                }
            }

            txtDo.Povinne = txtDo.Visible && txtOd.Povinne;

            Control p = Parent;
            if (txtOd.Povinne || txtIn.Povinne)
                while (p != null)
                {
                    if (p is AvFormBasedOnUserControl)
                    {
                        ((AvFormBasedOnUserControl)p).ZvyrazniPovinne(this, true);
                        break;
                    }
                    p = p.Parent;
                }

            if (afterValueChange != null)
                afterValueChange(this, e);
        }

        #region Funkce cWhere
        /// <summary>
        /// Nastav hodnoty do atributů
        /// </summary>		
        public void NastavHodnoty(string hodnota1, string hodnota2)
        {
            if (hodnota1 != null)
            {
                txtOd.Text = hodnota1;
            }
            if (hodnota2 != null)
            {
                txtDo.Text = hodnota2;
            }
        }

        /// <summary>
        /// Rozebíráví vstupní sql výrazy
        /// </summary>
        /// <param name="vyraz"></param>
        public void RozeberVyraz(string vyraz)
        {
            int id = vyraz.IndexOf(" ", 1);
            int ie = vyraz.IndexOf(" ", id + 1);
            string op = vyraz.Substring(id + 1, ie - id - 1);
            string value = vyraz.Substring(ie + 1);
            if (op != "is")
                if (vyraz.IndexOf("AND", 1) >= 0)
                {
                    int i = value.IndexOf("'", 0);
                    int i2 = value.IndexOf("'", i + 1);
                    txtOd.Datum = value.Substring(i + 1, i2 - i - 1);
                    int i3 = value.IndexOf("'", i2 + 1);
                    int i4 = value.IndexOf("'", i3 + 1);
                    txtDo.Datum = value.Substring(i3 + 1, i4 - i3 - 1);
                    op = "between";
                }
                else if (op == "in")
                {
                    string valuelist = value.Replace("'", "").Replace(", ", ";");
                    txtIn.Text = valuelist.Substring(1, valuelist.Length - 2);
                }
                else
                {
                    if (vyraz.IndexOf("AnD", 1) >= 0 || vyraz.IndexOf("Or", 1) >= 0)
                    {
                        if (vyraz.IndexOf("AnD", 1) >= 0)
                        {
                            value = value.Substring(1, value.IndexOf("'", 1) - 1);
                            txtOd.Datum = value;
                            op = "=";
                        }
                        else
                        {
                            value = value.Substring(1, value.IndexOf("'", 1) - 1);
                            txtOd.Datum = value;
                            op = "<>";
                        }
                    }
                    else
                        txtOd.Datum = value.Replace("'", "");
                }
            else
                op += " " + value;

            op = "(" + op + ")";
            for (int a = 0; a < cmdWhereOperators.Items.Count; a++)
                if (cmdWhereOperators.Items[a].ToString().IndexOf(op, 0) >= 0)
                    cmdWhereOperators.SelectedIndex = a;
        }

        /// <summary>
        /// Smaže obsah atributů 
        /// </summary>
        public void Smaz()
        {
            cmdWhereOperators.SelectedIndex = 0;
            txtOd.Datum = "";
            txtOd.Enabled = true;
            txtOd.Datum = "";
            txtDo.Visible = false;
            lblOdDo.Visible = false;
        }
        #endregion
    }

}
