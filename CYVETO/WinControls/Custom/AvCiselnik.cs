using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Výběr hodnoty z číselníku: pole pro kód (DisplayField), tlačítko "..." se seznamem (sloupce dle
    /// AddPopupColumn) a popisek s názvem (DetailField). Key je hodnota KeyField vybraného řádku. Kód, který
    /// v číselníku není, pole odmítne a ponechá předchozí výběr. Data dává DataProCiselnik (potomci ji
    /// přepisují; jinak CurrentDataView).
    /// </summary>
    public class AvCiselnik : UserControl, ICiselnik
    {
        private class PopupColumn
        {
            public string Sloupec;
            public string Nadpis;
            public int Sirka;
        }

        protected AvTextBox txtKod;
        protected AvButton btnVyber;
        protected AvLabel lblPopis;

        private string key = "";
        private string keyField = "";
        private string displayField = "";
        private string detailField = "";
        private string idProCache = "";
        private string sqlObjectName = "";
        private string guidProPravo = "";
        private string where = "";
        private bool povinne;
        private bool aktual;
        private DataView currentDataView;
        private Hashtable additionalParms = new Hashtable();
        private CYVETO.Sestavy.DefiniceSestavy definiceSestavy;
        private DefiniceParametruProAgendu parametryProAgendu;
        private ICiselnik[] seznamZavislychCiselniku;
        private readonly List<PopupColumn> popupColumns = new List<PopupColumn>();
        private readonly Dictionary<string, string> popupFilters = new Dictionary<string, string>();
        private bool autoWidth;
        private string guidProXML = "";
        private string sortStr = "";
        private AddTreeViewButtonParams treeviewParametry;
        private bool fillText = true;
        private string uid;

        public event KeyChangeEventHandler AfterKeyChangeEvent;
        public event EventHandler ButtonPressed;

        /// <summary>
        /// Text pole s kódem se změnil (psaním nebo výběrem).
        /// </summary>
        public event EventHandler AfterTextChanged;

        public AvCiselnik()
        {
            txtKod = new AvTextBox();
            btnVyber = new AvButton();
            lblPopis = new AvLabel();
            txtKod.Location = new Point(0, 0);
            txtKod.Width = 80;
            btnVyber.TriTecky = true;
            btnVyber.Size = new Size(28, txtKod.Height);
            btnVyber.Location = new Point(txtKod.Right + 2, 0);
            lblPopis.AutoSize = false;
            lblPopis.TextAlign = ContentAlignment.MiddleLeft;
            lblPopis.Location = new Point(btnVyber.Right + 4, 0);
            lblPopis.Size = new Size(150, txtKod.Height);
            txtKod.Validating += new System.ComponentModel.CancelEventHandler(txtKod_Validating);
            txtKod.TextChanged += new EventHandler(txtKod_TextChanged);
            btnVyber.Click += new EventHandler(btnVyber_Click);
            Controls.Add(txtKod);
            Controls.Add(btnVyber);
            Controls.Add(lblPopis);
            Height = txtKod.Height;
            Width = 300;
            if (NotDesignMode)
                InitializeFromMDA();
        }

        /// <summary>
        /// Číselník ve filtru: povolené a přednastavený operátor patří filtru, hodnota k předvyplnění se vybere.
        /// </summary>
        public AvCiselnik(string povoleneOperatory, string prednastavitOperator, string hodnotaKPredvyplneni) : this()
        {
            if (!string.IsNullOrEmpty(hodnotaKPredvyplneni))
                Key = hodnotaKPredvyplneni;
        }

        #region vlastnosti
        public bool NotDesignMode
        {
            get { return !DesignMode; }
        }

        public string Key
        {
            get { return key; }
            set { NastavKey(value ?? "", false); }
        }

        /// <summary>
        /// Zobrazený kód vybraného řádku.
        /// </summary>
        public string Display
        {
            get { return txtKod.Text; }
            set
            {
                if (!VyberPodleKodu(value ?? "") && !fillText)
                    txtKod.Text = value;
            }
        }

        /// <summary>
        /// Popis (DetailField) vybraného řádku.
        /// </summary>
        public string DisplayDetail
        {
            get { return lblPopis.Text; }
        }

        /// <summary>
        /// Nevyvolávat změnu klíče okamžitě při psaní kódu.
        /// </summary>
        public bool NevyvolavejKeyChangeOkamzite { get; set; }

        /// <summary>
        /// Povinný číselník s jediným řádkem si ho vybere sám.
        /// </summary>
        public bool DoplnovatHodnotuProPovinnePriJednomZaznamu { get; set; }

        public string KeyField
        {
            get { return keyField; }
            set { keyField = value; }
        }

        public string DisplayField
        {
            get { return displayField; }
            set { displayField = value; }
        }

        public string DetailField
        {
            get { return detailField; }
            set { detailField = value; }
        }

        public string IDProCache
        {
            get { return idProCache; }
            set { idProCache = value; }
        }

        public string GuidProPravo
        {
            get { return guidProPravo; }
            set { guidProPravo = value; }
        }

        public bool Povinne
        {
            get { return povinne; }
            set { povinne = value; }
        }

        public bool Aktual
        {
            get { return aktual; }
            set { aktual = value; }
        }

        public string Where
        {
            get { return where; }
            set { where = value; }
        }

        /// <summary>
        /// Totéž co Where (starší název).
        /// </summary>
        public string WHEre
        {
            get { return Where; }
            set { Where = value; }
        }

        /// <summary>
        /// Kód napsaný do pole se dohledá v číselníku a kód, který v něm není, pole odmítne. Bez FillText
        /// (pole ve filtru) zůstane text, jak je napsán, např. vzor pro "like".
        /// </summary>
        public bool FillText
        {
            get { return fillText; }
            set { fillText = value; }
        }

        /// <summary>
        /// Sloupec, za který číselník stojí ve filtru.
        /// </summary>
        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        /// <summary>
        /// Kontextové menu pole s kódem.
        /// </summary>
        public ContextMenu PolozkaContextMenu
        {
            get { return txtKod.ContextMenu; }
            set { txtKod.ContextMenu = value; }
        }

        /// <summary>Nastavení, která formuláře (designer) přiřazují jako u ostatních polí (AvTextBox, AvComboBox).</summary>
        public string DalsiWhere { get; set; }
        public bool JsemVeFiltru { get; set; }
        public bool ModAddParams { get; set; }
        public bool NenastavovatNahodnouHodnotu { get; set; }
        public bool VsechnyVyrazy { get; set; }
        public CYVETO.MileRio.AvSeznamMenu MenuAgendy { get; set; }
        public CYVETO.WinControls.CiselnikyWhere.ObecnyMultiselectWhere MultiCiselnikVSestave { get; set; }
        public CYVETO.MileRio.Interfaces.VyplneneHodnoty ObjektVyplneneHodnoty { get; set; }
        public object PictureBoxProNevyplneny { get; set; }
        public ISSWWinFormsHost CYVETOWinFormHost { get; set; }

        public int MaxLength
        {
            get { return txtKod.MaxLength; }
            set { txtKod.MaxLength = value; }
        }

        public int SelectionLength
        {
            get { return txtKod.SelectionLength; }
            set { txtKod.SelectionLength = value; }
        }

        public string SqlObjectName
        {
            get { return sqlObjectName; }
        }

        public int DisplayWidth
        {
            get { return txtKod.Width; }
            set
            {
                txtKod.Width = value;
                UsporadejPrvky();
            }
        }

        public bool PopisekVisible
        {
            get { return lblPopis.Visible; }
            set { lblPopis.Visible = value; }
        }

        public bool Multiselect
        {
            get { return false; }
        }

        public bool UseTempTable
        {
            get { return false; }
        }

        public Hashtable AdditionalParms
        {
            get { return additionalParms; }
            set { additionalParms = value ?? new Hashtable(); }
        }

        public DataView CurrentDataView
        {
            get { return currentDataView; }
            set { currentDataView = value; }
        }

        public virtual CYVETO.Sestavy.DefiniceSestavy DefiniceSestavy
        {
            get { return definiceSestavy; }
            set { definiceSestavy = value; }
        }

        public virtual DataView DataProCiselnik
        {
            get { return currentDataView; }
        }

        public DataTable Data
        {
            get
            {
                DataView dv = DataProCiselnik;
                return dv == null ? null : dv.Table;
            }
        }

        /// <summary>
        /// Řádek s vybranou hodnotou (null, když není vybráno nic).
        /// </summary>
        public DataRow CurrentDataRow
        {
            get { return NajdiRadek(keyField, key); }
        }

        public DefiniceParametruProAgendu ParametryProAgendu
        {
            get { return parametryProAgendu; }
            set { parametryProAgendu = value; }
        }

        public ICiselnik[] SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku
        {
            get { return seznamZavislychCiselniku; }
            set { seznamZavislychCiselniku = value; }
        }

        /// <summary>
        /// Šířky sloupců seznamu se neberou z AddPopupColumn, ale přizpůsobí se obsahu.
        /// </summary>
        public bool AutoWidth
        {
            get { return autoWidth; }
            set { autoWidth = value; }
        }

        /// <summary>
        /// Klíč, pod kterým si seznam číselníku ukládá rozložení.
        /// </summary>
        public string GuidProXML
        {
            get { return string.IsNullOrEmpty(guidProXML) ? idProCache : guidProXML; }
            set { guidProXML = value; }
        }

        /// <summary>
        /// Řazení seznamu, jak je uživatel naposledy nechal ("sloupec ASC, sloupec DESC").
        /// </summary>
        public string SortStr
        {
            get { return sortStr; }
            set { sortStr = value; }
        }

        /// <summary>
        /// Sloupce seznamu (jména v datech) v pořadí AddPopupColumn.
        /// </summary>
        public string[] DataSetNames
        {
            get { return popupColumns.ConvertAll(delegate (PopupColumn pc) { return pc.Sloupec; }).ToArray(); }
        }

        /// <summary>
        /// Nadpisy sloupců seznamu v pořadí AddPopupColumn.
        /// </summary>
        public string[] PublicNames
        {
            get { return popupColumns.ConvertAll(delegate (PopupColumn pc) { return pc.Nadpis; }).ToArray(); }
        }

        /// <summary>
        /// Sloupce seznamu: ke jménu sloupce nadpis a šířka.
        /// </summary>
        public System.Collections.Specialized.NameValueCollection PopupColumns
        {
            get
            {
                System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
                foreach (PopupColumn pc in popupColumns)
                {
                    nvc.Add(pc.Sloupec, pc.Nadpis);
                    nvc.Add(pc.Sloupec, pc.Sirka.ToString());
                }
                return nvc;
            }
        }

        public AddTreeViewButtonParams treeviewParams
        {
            get { return treeviewParametry; }
        }

        #endregion

        #region metody
        /// <summary>
        /// Nastavení číselníku (pole, sloupce seznamu, Init) z jeho popisu; volá je konstruktor, potomci je přepisují.
        /// </summary>
        protected virtual void InitializeFromMDA()
        {
        }

        /// <summary>
        /// Napojí číselník na objekt SQL, ze kterého má data, a načte je.
        /// </summary>
        public void Init(string sqlobjectname)
        {
            sqlObjectName = sqlobjectname;
            NactiRucneData();
        }

        public void AddPopupColumn(string DataColumnName, string PopUpColumnName, int Width)
        {
            RemovePopupColumn(DataColumnName);
            PopupColumn pc = new PopupColumn();
            pc.Sloupec = DataColumnName;
            pc.Nadpis = PopUpColumnName;
            pc.Sirka = Width;
            popupColumns.Add(pc);
        }

        public void RemovePopupColumn(string DataColumnName)
        {
            popupColumns.RemoveAll(delegate (PopupColumn pc) { return pc.Sloupec == DataColumnName; });
        }

        public void PridejAdditionalParms(string klic, object val)
        {
            additionalParms[klic] = val;
        }

        public void SmazAdditionalParms(string klic)
        {
            additionalParms.Remove(klic);
        }

        /// <summary>
        /// Znovu načte data a ukáže k vybrané hodnotě aktuální kód a název.
        /// </summary>
        public void NactiRucneData()
        {
            DataView dv = DataProCiselnik;
            if (dv != null)
                currentDataView = dv;
            ZobrazVybrany();
        }

        public void RefreshDataSet()
        {
            NactiRucneData();
        }

        /// <summary>
        /// Filtr řádků nabízených k výběru: Where a filtry seznamu.
        /// </summary>
        public virtual string VratRowFilter()
        {
            List<string> casti = new List<string>();
            if (!string.IsNullOrEmpty(where))
                casti.Add("(" + where + ")");
            foreach (string f in popupFilters.Values)
                if (!string.IsNullOrEmpty(f))
                    casti.Add("(" + f + ")");
            return string.Join(" AND ", casti.ToArray());
        }

        public void SetPopupFilter(string key, string filter)
        {
            popupFilters[key ?? ""] = filter;
        }

        public string GetPopupFilter(string key = "")
        {
            string f;
            return popupFilters.TryGetValue(key ?? "", out f) ? f : "";
        }

        /// <summary>
        /// Filtr seznamu zadaný v okně zdroj (např. rozbalovacím seznamu číselníku).
        /// </summary>
        public void SetPopupFilter(object zdroj, string filter)
        {
            SetPopupFilter(zdroj == null ? "" : zdroj.GetType().FullName, filter);
        }

        public void RemovePopupFilter(string key)
        {
            popupFilters.Remove(key ?? "");
        }

        /// <summary>
        /// Řádky číselníku se budou vybírat ze stromu podle parametrů.
        /// </summary>
        public void AddTreeViewButton(AddTreeViewButtonParams parametry)
        {
            treeviewParametry = parametry;
        }

        /// <summary>
        /// Obnoví data po stisku tlačítka obnovit v seznamu; false = číselník vlastní obnovení nemá a data
        /// obnoví RefreshDataSet.
        /// </summary>
        public virtual bool OnRefreshButtonClick()
        {
            return false;
        }

        public void AddButton()
        {
            btnVyber.Visible = true;
        }

        public string GetIdProAgenduNaCudliku()
        {
            return idProCache;
        }

        /// <summary>
        /// Vybere řádek podle kódu (DisplayField); kód, který v číselníku není, odmítne (vrátí false).
        /// </summary>
        public bool VyberPodleKodu(string kod)
        {
            if (kod.Trim().Length == 0)
            {
                NastavKey("", true);
                return true;
            }
            DataRow dr = NajdiRadek(displayField, kod.Trim());
            if (dr == null)
                return false;
            NastavKey(dr[keyField].ToString(), true);
            return true;
        }

        /// <summary>
        /// Řádky nabízené k výběru: data s filtrem, který volající nastavili CurrentDataView, jinak s
        /// filtrem VratRowFilter.
        /// </summary>
        public DataView VratNabidku()
        {
            DataTable dt = Data;
            if (dt == null)
                return null;
            bool filtrPohledu = currentDataView != null && currentDataView.Table == dt && !string.IsNullOrEmpty(currentDataView.RowFilter);
            return new DataView(dt, filtrPohledu ? currentDataView.RowFilter : VratRowFilter(), "", DataViewRowState.CurrentRows);
        }

        private DataRow NajdiRadek(string sloupec, string hodnota)
        {
            DataView dv = VratNabidku();
            if (dv == null || string.IsNullOrEmpty(sloupec) || !dv.Table.Columns.Contains(sloupec) || string.IsNullOrEmpty(hodnota))
                return null;
            foreach (DataRowView drv in dv)
                if (string.Equals(drv[sloupec].ToString().Trim(), hodnota, StringComparison.OrdinalIgnoreCase))
                    return drv.Row;
            return null;
        }

        private void NastavKey(string novyKey, bool odUzivatele)
        {
            bool zmena = novyKey != key;
            key = novyKey;
            ZobrazVybrany();
            if (zmena)
            {
                if (AfterKeyChangeEvent != null)
                    AfterKeyChangeEvent(this, key);
            }
        }

        private void ZobrazVybrany()
        {
            DataRow dr = CurrentDataRow;
            txtKod.Text = dr == null || !dr.Table.Columns.Contains(displayField) ? (dr == null ? "" : key) : dr[displayField].ToString();
            lblPopis.Text = dr == null || !dr.Table.Columns.Contains(detailField) ? "" : dr[detailField].ToString();
        }

        private void txtKod_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!VyberPodleKodu(txtKod.Text) && fillText)
                ZobrazVybrany();
        }

        private void txtKod_TextChanged(object sender, EventArgs e)
        {
            if (AfterTextChanged != null)
                AfterTextChanged(this, e);
        }

        private void btnVyber_Click(object sender, EventArgs e)
        {
            if (ButtonPressed != null)
                ButtonPressed(this, e);
            DataView nabidka = VratNabidku();
            if (nabidka == null)
                return;
            using (Form f = new Form())
            {
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                grid.AutoGenerateColumns = popupColumns.Count == 0;
                foreach (PopupColumn pc in popupColumns)
                {
                    DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                    c.DataPropertyName = pc.Sloupec;
                    c.HeaderText = pc.Nadpis;
                    c.Width = pc.Sirka;
                    grid.Columns.Add(c);
                }
                grid.DataSource = nabidka;
                grid.CellDoubleClick += delegate { f.DialogResult = DialogResult.OK; };
                f.Controls.Add(grid);
                f.Text = Name;
                f.StartPosition = FormStartPosition.CenterParent;
                f.Size = new Size(Math.Max(300, Width), 400);
                if (f.ShowDialog(FindForm()) == DialogResult.OK && grid.CurrentRow != null)
                    NastavKey(((DataRowView)grid.CurrentRow.DataBoundItem)[keyField].ToString(), true);
            }
        }

        private void UsporadejPrvky()
        {
            btnVyber.Location = new Point(txtKod.Right + 2, 0);
            lblPopis.Location = new Point(btnVyber.Right + 4, 0);
            lblPopis.Width = Math.Max(0, Width - lblPopis.Left);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (txtKod != null)
                UsporadejPrvky();
        }
        #endregion
    }
}
