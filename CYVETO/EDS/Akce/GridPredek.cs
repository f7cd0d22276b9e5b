using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.WinControls.Custom;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Předek editovatelných gridů formuláře EDS (harmonogram, cíle, bilance). Zobrazuje tabulku
    /// dat formuláře; bez PracovatSKopiiTabulky edituje přímo tabulku v datech formuláře, takže se
    /// změny uloží se souborem. Sloupce určují AddMetaDataInfo (pořadí, nadpis, jen pro čtení);
    /// bez nich se zobrazí všechny sloupce tabulky.
    /// </summary>
    public class GridPredek : UserControl
    {
        /// <summary>
        /// Vnitřní grid; pomocné sloupce "_helper_" + sloupec ukazují kód číselníku místo id.
        /// </summary>
        public class AvGridView : DataGridView
        {
            internal readonly List<string> PomocneSloupce = new List<string>();

            /// <summary>
            /// Sloupec s id číselníku se zobrazí přes pomocný sloupec "_helper_" + sloupec.
            /// </summary>
            public void AssignHelperColumnTo(string sloupec)
            {
                if (!this.PomocneSloupce.Contains(sloupec))
                    this.PomocneSloupce.Add(sloupec);
            }
        }

        private class MetaData
        {
            public string Sloupec;
            public string Nadpis;
            public bool JenProCteni;
            public Type TypEditoru;
            public int Sirka;
        }

        public const string PrefixPomocnehoSloupce = "_helper_";

        private readonly AvGridView grid = new AvGridView();
        private readonly List<MetaData> metaData = new List<MetaData>();
        private DataTable tabulka;
        private bool zmeneno = false;
        private bool potvrzujeSe = false;
        private cSynchroDataFormu objDataZalozek;

        public GridPredek()
        {
            this.grid.Dock = DockStyle.Fill;
            this.grid.AutoGenerateColumns = false;
            this.grid.AllowUserToAddRows = false;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.CellValueChanged += this.grid_CellValueChanged;
            this.grid.DataError += (s, e) => e.ThrowException = false;
            this.Controls.Add(this.grid);
            this.PracovatSKopiiTabulky = false;
            this.IsMultiSelect = false;
        }

        #region vlastnosti pro návrhář
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Bdc { get; set; }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object BusObjekt { get; set; }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object MenuAgendy { get; set; }
        public string[] DBReadOnlyColumns { get; set; }
        public string DalsiWhere { get; set; }
        public string SqlObjectName { get; set; }
        public string IdForXML { get; set; }
        public PictureBox PictureBoxProNevyplneny { get; set; }
        public object DefaultEmptyValueForDec { get; set; }
        public object DefaultEmptyValueForInt32 { get; set; }
        public int DefaultDecimalPlaces { get; set; }
        public bool DefaultShowDetail { get; set; }
        public bool ModAddParams { get; set; }
        public bool NoveUkladani { get; set; }
        public bool VsechnyVyrazy { get; set; }
        public bool EnableFancyLook { get; set; }
        public bool AutoResizeColumnsOnCreation { get; set; }
        public int RowsCountForAutoSizeColumns { get; set; }
        public Color BottomCounterColor { get; set; }

        /// <summary>
        /// True: grid edituje kopii tabulky předané v SetDataTable, ne tabulku samotnou.
        /// </summary>
        public bool PracovatSKopiiTabulky { get; set; }

        public bool IsMultiSelect
        {
            get { return this.grid.MultiSelect; }
            set { this.grid.MultiSelect = value; }
        }

        public bool AllowUserToDeleteRows
        {
            get { return this.grid.AllowUserToDeleteRows; }
            set { this.grid.AllowUserToDeleteRows = value; }
        }

        public DataGridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get { return this.grid.AutoSizeColumnsMode; }
            set { this.grid.AutoSizeColumnsMode = value; }
        }

        public DataGridViewAutoSizeColumnsMode VisualColumnsAutoSizeMode
        {
            get { return this.grid.AutoSizeColumnsMode; }
            set { this.grid.AutoSizeColumnsMode = value; }
        }

        public DataGridViewAutoSizeRowsMode AutoSizeRowsMode
        {
            get { return this.grid.AutoSizeRowsMode; }
            set { this.grid.AutoSizeRowsMode = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataGridViewCell CurrentCell
        {
            get { return this.grid.CurrentCell; }
            set { this.grid.CurrentCell = value; }
        }

        public int DefaultRowHeight
        {
            get { return this.grid.RowTemplate.Height; }
            set { this.grid.RowTemplate.Height = value; }
        }

        public int DefaultColumnHeight
        {
            get { return this.grid.ColumnHeadersHeight; }
            set { this.grid.ColumnHeadersHeight = value; }
        }

        public Color GridHeadersColor
        {
            get { return this.grid.ColumnHeadersDefaultCellStyle.BackColor; }
            set { this.grid.ColumnHeadersDefaultCellStyle.BackColor = value; }
        }

        /// <summary>
        /// Zakáže řazení podle sloupců kliknutím na hlavičku.
        /// </summary>
        public bool CYVETOZakazatSortovani { get; set; }

        public bool ReadOnly
        {
            get { return this.grid.ReadOnly; }
            set { this.grid.ReadOnly = value; }
        }

        /// <summary>
        /// Podmínky, za kterých jsou buňky jen pro čtení.
        /// </summary>
        public ReadOnlyConditions[] ColumnsConditions { get; set; }
        #endregion vlastnosti pro návrhář

        /// <summary>
        /// Vnitřní grid.
        /// </summary>
        [Browsable(false)]
        public AvGridView GridView
        {
            get { return this.grid; }
        }

        /// <summary>
        /// Změna hodnoty buňky uživatelem; FieldName je sloupec tabulky.
        /// </summary>
        public event ColumnChangedEventHandler ColumnValueChanged;

        /// <summary>
        /// Data formuláře, ze kterých grid načítá: předaná v Init, jinak data otevřeného formuláře.
        /// </summary>
        protected cDataFormu dataFormu
        {
            get { return this.objDataZalozek != null ? this.objDataZalozek.DataFormu : caMain.DataFormu; }
        }

        public virtual void Init(cSynchroDataFormu objDataZalozek)
        {
            this.objDataZalozek = objDataZalozek;
        }

        public virtual bool Zmeneno
        {
            get { return this.zmeneno; }
        }

        public virtual void NastavZmeneno(bool zmeneno)
        {
            this.zmeneno = zmeneno;
        }

        /// <summary>
        /// Přidá sloupec do zobrazení. Sloupce se zobrazí v pořadí přidání.
        /// </summary>
        public void AddMetaDataInfo(string sloupec, string nadpis, bool jenProCteni, Type typEditoru)
        {
            this.AddMetaDataInfo(sloupec, nadpis, jenProCteni, typEditoru, 0, 0);
        }

        public void AddMetaDataInfo(string sloupec, string nadpis, bool jenProCteni, Type typEditoru, int sirka, int minSirka)
        {
            this.metaData.RemoveAll(m => m.Sloupec == sloupec);
            this.metaData.Add(new MetaData() { Sloupec = sloupec, Nadpis = nadpis, JenProCteni = jenProCteni, TypEditoru = typEditoru, Sirka = Math.Max(sirka, minSirka) });
        }

        /// <summary>
        /// Zruší mapování sloupců.
        /// </summary>
        protected void ClearMetaDataInfo()
        {
            this.metaData.Clear();
        }

        /// <summary>
        /// Naváže tabulku do gridu a vytvoří sloupce podle mapování.
        /// </summary>
        public virtual void SetDataTable(DataTable dt)
        {
            this.tabulka = this.PracovatSKopiiTabulky && dt != null ? dt.Copy() : dt;
            if (this.tabulka != null)
                foreach (string sloupec in this.grid.PomocneSloupce)
                    if (this.tabulka.Columns.Contains(sloupec) && !this.tabulka.Columns.Contains(PrefixPomocnehoSloupce + sloupec))
                        this.tabulka.Columns.Add(PrefixPomocnehoSloupce + sloupec);
            this.RepaintAllHelpers();
            this.vytvorSloupce();
            this.grid.DataSource = this.tabulka;
            this.zmeneno = false;
        }

        /// <summary>
        /// Znovu vytvoří sloupce gridu podle mapování (po změně mapování).
        /// </summary>
        protected void ObnovSloupce()
        {
            this.grid.DataSource = null;
            this.vytvorSloupce();
            this.grid.DataSource = this.tabulka;
        }

        private void vytvorSloupce()
        {
            this.grid.Columns.Clear();
            if (this.tabulka == null)
                return;
            if (this.metaData.Count == 0)
            {
                foreach (DataColumn sloupec in this.tabulka.Columns)
                    this.pridejSloupec(sloupec.ColumnName, sloupec.ColumnName, false, 0, null);
                return;
            }
            foreach (MetaData m in this.metaData)
            {
                // Sloupec s pomocným sloupcem ukazuje kód z pomocného sloupce.
                string zdroj = this.grid.PomocneSloupce.Contains(m.Sloupec) ? PrefixPomocnehoSloupce + m.Sloupec : m.Sloupec;
                if (this.tabulka.Columns.Contains(zdroj))
                    this.pridejSloupec(zdroj, m.Nadpis, m.JenProCteni, m.Sirka, zdroj == m.Sloupec ? m.TypEditoru : null);
            }
        }

        private void pridejSloupec(string sloupec, string nadpis, bool jenProCteni, int sirka, Type typEditoru)
        {
            DataGridViewColumn col;
            // Rozbalovací výběr (ComboBox) nabízí v buňce tytéž položky.
            if (typEditoru != null && typeof(ComboBox).IsAssignableFrom(typEditoru))
            {
                DataGridViewComboBoxColumn combo = new DataGridViewComboBoxColumn();
                using (ComboBox vzor = (ComboBox)Activator.CreateInstance(typEditoru))
                    foreach (object polozka in vzor.Items)
                        combo.Items.Add(polozka);
                col = combo;
            }
            else
                col = new DataGridViewTextBoxColumn();
            col.Name = sloupec;
            col.DataPropertyName = sloupec;
            col.HeaderText = nadpis;
            col.ReadOnly = jenProCteni;
            if (sirka > 0)
                col.Width = sirka;
            if (this.CYVETOZakazatSortovani)
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.grid.Columns.Add(col);
        }

        /// <summary>
        /// Tabulka, kterou grid zobrazuje.
        /// </summary>
        public DataTable GetDataTable()
        {
            return this.tabulka;
        }

        /// <summary>
        /// Tabulka s daty gridu pro uložení.
        /// </summary>
        public virtual DataTable VratTabulku()
        {
            this.UlozData();
            return this.tabulka;
        }

        /// <summary>
        /// Znovu vyplní pomocné sloupce kódy z číselníků.
        /// </summary>
        public virtual void RepaintAllHelpers()
        {
            if (this.tabulka == null)
                return;
            foreach (string sloupec in this.grid.PomocneSloupce)
            {
                string pomocny = PrefixPomocnehoSloupce + sloupec;
                if (!this.tabulka.Columns.Contains(sloupec) || !this.tabulka.Columns.Contains(pomocny))
                    continue;
                foreach (DataRow radek in this.tabulka.Rows)
                    if (radek.RowState != DataRowState.Deleted)
                    {
                        string kod = this.VratKodCiselniku(sloupec, radek[sloupec]);
                        // Bez položky číselníku zůstane zapsaný kód, prázdný pomocný sloupec
                        // ukáže aspoň id.
                        if (kod == null && radek[pomocny] == DBNull.Value && radek[sloupec] != DBNull.Value)
                            kod = radek[sloupec].ToString();
                        if (kod != null && !Equals(radek[pomocny], kod))
                            radek[pomocny] = kod;
                    }
            }
        }

        /// <summary>
        /// Kód položky číselníku pro id ve sloupci; null, když ho grid nezná.
        /// </summary>
        protected virtual string VratKodCiselniku(string sloupec, object id)
        {
            AvCiselnik ciselnik = this.vratCiselnik(sloupec);
            if (id == DBNull.Value || ciselnik == null)
                return null;
            ciselnik.Key = id.ToString();
            return String.IsNullOrEmpty(ciselnik.Display) ? null : ciselnik.Display;
        }

        /// <summary>
        /// Číselník, který je editorem sloupce; null, když sloupec číselník nemá.
        /// </summary>
        private AvCiselnik vratCiselnik(string sloupec)
        {
            MetaData m = this.metaData.Find(x => x.Sloupec == sloupec);
            if (m == null || m.TypEditoru == null || !typeof(AvCiselnik).IsAssignableFrom(m.TypEditoru))
                return null;
            AvCiselnik ciselnik;
            if (!this.ciselniky.TryGetValue(sloupec, out ciselnik))
            {
                ciselnik = (AvCiselnik)Activator.CreateInstance(m.TypEditoru);
                ciselnik.NactiRucneData();
                this.ciselniky[sloupec] = ciselnik;
            }
            return ciselnik;
        }

        private readonly Dictionary<string, AvCiselnik> ciselniky = new Dictionary<string, AvCiselnik>();

        /// <summary>
        /// Řádek tabulky, na kterém stojí kurzor gridu; null bez řádků.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataRow CurrentDataRow
        {
            get
            {
                DataGridViewRow radek = this.grid.CurrentRow;
                if (radek == null && this.grid.SelectedRows.Count > 0)
                    radek = this.grid.SelectedRows[0];
                DataRowView drv = radek == null ? null : radek.DataBoundItem as DataRowView;
                return drv == null ? null : drv.Row;
            }
        }

        /// <summary>
        /// Pořadí řádku, na kterém stojí kurzor (od 0); hodnota mimo rozsah se omezí na první či
        /// poslední řádek.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CurrentRowNumber
        {
            get { return this.grid.CurrentRow == null ? -1 : this.grid.CurrentRow.Index; }
            set
            {
                if (this.grid.Rows.Count == 0)
                    return;
                int index = Math.Max(0, Math.Min(value, this.grid.Rows.Count - 1));
                this.nastavAktualniRadek(index);
            }
        }

        private void nastavAktualniRadek(int index)
        {
            DataGridViewCell bunka = null;
            foreach (DataGridViewCell c in this.grid.Rows[index].Cells)
                if (c.Visible) { bunka = c; break; }
            try
            {
                if (bunka != null && this.grid.IsHandleCreated)
                    this.grid.CurrentCell = bunka;
            }
            catch (InvalidOperationException)
            {
            }
            this.grid.ClearSelection();
            this.grid.Rows[index].Selected = true;
        }

        /// <summary>
        /// Postaví kurzor na první řádek, jehož sloupec má danou hodnotu.
        /// </summary>
        public void SelectRows(string sloupec, string hodnota)
        {
            foreach (DataGridViewRow radek in this.grid.Rows)
            {
                DataRowView drv = radek.DataBoundItem as DataRowView;
                if (drv != null && drv.Row[sloupec].ToString() == hodnota)
                {
                    this.nastavAktualniRadek(radek.Index);
                    return;
                }
            }
        }

        /// <summary>
        /// Načte data gridu z dat formuláře (tabulka SqlObjectName).
        /// </summary>
        public virtual void NactiData()
        {
            if (!String.IsNullOrEmpty(this.SqlObjectName))
                this.SetDataTable(this.dataFormu.VratTabulku(this.SqlObjectName));
        }

        /// <summary>
        /// Načte uložené nastavení gridu. Formulář nastavení gridů neukládá, takže se nic nemění.
        /// </summary>
        public void ReadOptionFromXML(string idForXML)
        {
        }

        /// <summary>
        /// Přidá nový řádek s novým id.
        /// </summary>
        public virtual void PridatRadek()
        {
            DataRow radek = this.tabulka.NewRow();
            radek["id"] = Guid.NewGuid().ToString();
            this.tabulka.Rows.Add(radek);
            this.CurrentRowNumber = this.tabulka.Rows.Count - 1;
        }

        /// <summary>
        /// Smaže řádek, na kterém stojí kurzor.
        /// </summary>
        public virtual void SmazatRadek()
        {
            this.smazatRadek();
        }

        /// <summary>
        /// Odebere aktuální řádek z tabulky.
        /// </summary>
        protected void smazatRadek()
        {
            DataRow radek = this.CurrentDataRow;
            if (radek == null)
                return;
            this.tabulka.Rows.Remove(radek);
            this.zmeneno = true;
        }

        /// <summary>
        /// Potvrdí rozpracovanou editaci buňky do tabulky.
        /// </summary>
        public virtual void UlozData()
        {
            this.grid.EndEdit();
            if (this.grid.DataSource != null && this.BindingContext != null)
                this.BindingContext[this.grid.DataSource].EndCurrentEdit();
        }

        /// <summary>
        /// Kontrola dat gridu; chyby připisuje do protokolu, true když v něm nic není.
        /// </summary>
        public virtual bool ValidateAll(ref StringBuilder protokol)
        {
            return protokol.Length == 0;
        }

        /// <summary>
        /// Převede řádky na jiný projekt: každý řádek dostane nové id.
        /// </summary>
        public virtual void zmenitID(DBGuid EProjekt_id)
        {
            foreach (DataRow radek in this.tabulka.Rows)
            {
                radek["id"] = Guid.NewGuid().ToString();
                if (this.tabulka.Columns.Contains("eProjekt_id"))
                    radek["eProjekt_id"] = EProjekt_id.ToString();
            }
            this.zmeneno = true;
        }

        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            this.zmeneno = true;
            DataRowView drv = this.grid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (drv == null || this.potvrzujeSe)
                return;
            // EndEdit v UlozData může (Mono) vyvolat CellValueChanged znovu; vnořené volání se přeskočí.
            this.potvrzujeSe = true;
            try
            {
                this.UlozData();
            }
            finally
            {
                this.potvrzujeSe = false;
            }
            string sloupec = this.grid.Columns[e.ColumnIndex].DataPropertyName;
            // Kód zapsaný do pomocného sloupce se vyhledá v číselníku sloupce; do sloupce se zapíše
            // id nalezené položky (nenalezený kód id vyprázdní) a změna se hlásí pod sloupcem id.
            string pomocny = sloupec;
            AvCiselnik ciselnik = sloupec.StartsWith(PrefixPomocnehoSloupce) ? this.vratCiselnik(sloupec.Substring(PrefixPomocnehoSloupce.Length)) : null;
            if (ciselnik != null)
            {
                sloupec = sloupec.Substring(PrefixPomocnehoSloupce.Length);
                drv.Row[sloupec] = ciselnik.VyberPodleKodu(drv.Row[pomocny].ToString()) && ciselnik.Key.Length > 0 ? (object)ciselnik.Key : DBNull.Value;
            }
            this.OnColumnValueChanged(new AvCellValueChangedEventArgs2(sloupec, drv.Row, drv.Row[sloupec]));
            if (ciselnik != null)
                drv.Row[pomocny] = (object)this.VratKodCiselniku(sloupec, drv.Row[sloupec]) ?? DBNull.Value;
        }

        protected virtual void OnColumnValueChanged(AvCellValueChangedEventArgs2 e)
        {
            if (this.ColumnValueChanged != null)
                this.ColumnValueChanged(this, e);
        }
    }
}
