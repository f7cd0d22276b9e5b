using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using CYVETO.MileRio;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Custom;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// WPF lookup (číselník): a code field (the text box, Text = Display), the detail text beside it and
    /// a "..." button with the list of the code list rows. A subclass sets KeyField, DisplayField, DetailField, the popup columns and
    /// IDProCache in InitializeFromMDA and then calls Init with the SQL object; AdjustControls follows.
    /// Key is the KeyField value of the chosen row. Rows come from the data store (DataProSeznam) with
    /// Where and AdditionalParms, loaded on the first need or by NactiRucneData, and the rows shown are
    /// those passing VratRowFilter. The tree kinds of ZpusobZobrazeni (IDParentTreeView,
    /// DisplayFieldTreeView, ImageIndexField and the AddImage icons) are shown as the same flat list.
    /// </summary>
    public class CYVETOCiselnik : CYVETOTextBox
    {
        /// <summary>
        /// How the data are loaded: by the SQL object (SyncSQL), by the organisational structure state
        /// of the AdditionalParms (VyberPodleOrgStruktury), or not until NactiRucneData
        /// (INICIALIZACE_BEZ_KOMBA).
        /// </summary>
        public enum ZpusobNacteniEnum
        {
            SyncSQL,
            VyberPodleOrgStruktury,
            INICIALIZACE_BEZ_KOMBA,
        }

        /// <summary>
        /// Plain list, tree (IDParentTreeView, DisplayFieldTreeView) or tree with the list columns.
        /// </summary>
        public enum ZpusobZobrazeniEnum
        {
            Ciselnik,
            Strom,
            StromCiselnik,
        }

        /// <summary>
        /// What the lookup hands to a filter: the key or the shown code.
        /// </summary>
        public enum CoMamVracetDoFiltruEnum
        {
            Key,
            Display,
        }

        private static readonly Dictionary<string, DataTable> cache = new Dictionary<string, DataTable>();

        private readonly TextBlock txtDetail = new TextBlock();
        private readonly Popup popup = new Popup();
        private readonly DataGrid grid = new DataGrid();
        private readonly List<KeyValuePair<string, DataGridTextColumn>> popupColumns = new List<KeyValuePair<string, DataGridTextColumn>>();
        private readonly Dictionary<string, string> obrazky = new Dictionary<string, string>();

        private string key = "";
        private bool inicializovano;
        private DataTable data;

        /// <summary>
        /// Part of the Where that a subclass fixes and the user's Where never replaces.
        /// </summary>
        protected string where_nemenny;

        public event KeyChangeEventHandler AfterKeyChangeEvent;

        private readonly Button tlacitko = new Button { Content = "...", Width = 22 };

        public CYVETOCiselnik()
        {
            Grid g = new Grid();
            g.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            g.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            Content = null;
            textBox.MinWidth = 60;
            txtDetail.Margin = new Thickness(4, 0, 0, 0);
            txtDetail.VerticalAlignment = VerticalAlignment.Center;
            Grid.SetColumn(tlacitko, 1);
            Grid.SetColumn(txtDetail, 2);
            g.Children.Add(textBox);
            g.Children.Add(tlacitko);
            g.Children.Add(txtDetail);
            Content = g;

            grid.IsReadOnly = true;
            grid.AutoGenerateColumns = false;
            grid.SelectionMode = DataGridSelectionMode.Single;
            grid.MaxHeight = 300;
            grid.MouseDoubleClick += (s, e) => vyberRadekZGridu();
            grid.KeyDown += (s, e) => { if (e.Key == System.Windows.Input.Key.Enter) vyberRadekZGridu(); else if (e.Key == System.Windows.Input.Key.Escape) popup.IsOpen = false; };
            popup.Child = grid;
            popup.PlacementTarget = textBox;
            popup.StaysOpen = false;

            tlacitko.Click += (s, e) => otevriSeznam();
            textBox.LostFocus += (s, e) => { if (!vyberPodleDisplay(Text)) zobrazKey(); };
            Loaded += (s, e) => zajistiInicializaci();
        }

        /// <summary>
        /// Lookup for a filter: the operators it offers, the one preset and the value filled in first.
        /// </summary>
        public CYVETOCiselnik(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : this()
        {
            PovoleneOperatory = _povoleneOperatory;
            PrednastavitOperator = _prednastavitOperator;
            HodnotaKPredvyplneni = _hodnotaKPredvyplnen;
        }

        #region Definition (InitializeFromMDA, AdjustControls, Init)

        protected virtual void InitializeFromMDA()
        {
        }

        protected virtual void AdjustControls()
        {
        }

        private void zajistiInicializaci()
        {
            if (inicializovano)
                return;
            inicializovano = true;
            InitializeFromMDA();
            AdjustControls();
            if (DisplayWidth > 0)
                textBox.Width = DisplayWidth;
        }

        /// <summary>
        /// Names the SQL object the rows come from; the rows are read on the first need.
        /// </summary>
        public void Init(string sqlobjectname)
        {
            SqlObjectName = sqlobjectname;
            data = null;
            NacteniDatProbehlo = false;
        }

        public void AddPopupColumn(string DataColumnName, string PopUpColumnName, int Width)
        {
            DataGridTextColumn sloupec = new DataGridTextColumn { Header = PopUpColumnName, Binding = new Binding("[" + DataColumnName + "]"), Width = Width };
            popupColumns.Add(new KeyValuePair<string, DataGridTextColumn>(DataColumnName, sloupec));
            grid.Columns.Add(sloupec);
        }

        public void RemovePopupColumn(string DataColumnName)
        {
            foreach (KeyValuePair<string, DataGridTextColumn> s in popupColumns.Where(p => p.Key == DataColumnName).ToList())
            {
                popupColumns.Remove(s);
                grid.Columns.Remove(s.Value);
            }
        }

        /// <summary>
        /// Icon of a tree row whose ImageIndexField holds klic.
        /// </summary>
        public void AddImage(string klic, string cesta)
        {
            obrazky[klic] = cesta;
        }

        public string SqlObjectName { get; private set; }

        public string KeyField { get; set; }

        public string DisplayField { get; set; }

        public string DetailField { get; set; }

        /// <summary>
        /// Lookups with the same IDProCache (and the same Where and parameters) share the rows read once.
        /// </summary>
        public string IDProCache { get; set; }

        public string IDParentTreeView { get; set; }

        public string DisplayFieldTreeView { get; set; }

        public string ImageIndexField { get; set; }

        public ZpusobZobrazeniEnum ZpusobZobrazeni { get; set; }

        public ZpusobNacteniEnum ZpusobNacteni { get; set; }

        public CoMamVracetDoFiltruEnum CoMamVracetDoFiltru { get; set; }

        public int DisplayWidth { get; set; }

        /// <summary>
        /// Only rows valid today; handed to the data store as the parameter "aktual".
        /// </summary>
        public bool Aktual { get; set; }

        public string Where { get; set; }

        /// <summary>
        /// The filter settings given to the constructor, as given.
        /// </summary>
        public string PovoleneOperatory { get; private set; }

        public string PrednastavitOperator { get; private set; }

        public string HodnotaKPredvyplneni { get; private set; }

        #endregion

        #region AdditionalParms

        public Hashtable AdditionalParms { get; set; }

        /// <summary>
        /// Adds the parameter or replaces its value.
        /// </summary>
        public void PridejAdditionalParms(string klic, object val)
        {
            if (AdditionalParms == null)
                AdditionalParms = new Hashtable();
            AdditionalParms[klic] = val;
        }

        public void SmazAdditionalParms(string klic)
        {
            if (AdditionalParms != null)
                AdditionalParms.Remove(klic);
        }

        /// <summary>
        /// A missing or null parameter reads as Null; other values as their text ("True", "1", ...).
        /// </summary>
        public DBBool GetAdditionalParmsValue_DBBool(string klic)
        {
            if (AdditionalParms == null || AdditionalParms[klic] == null)
                return DBBool.Null;
            object o = AdditionalParms[klic];
            if (o is bool)
                return (bool)o;
            if (o is DBBool)
                return (DBBool)o;
            return (DBBool)o.ToString();
        }

        public void SetAdditionalParmsValue_DBBool(string klic, bool hodnota)
        {
            PridejAdditionalParms(klic, hodnota);
        }

        #endregion

        #region Data

        public bool NacteniDatProbehlo { get; private set; }

        public DataTable Data
        {
            get { return data; }
        }

        public DataView CurrentDataView { get; set; }

        /// <summary>
        /// Row of the current Key, null when none is chosen or the rows are not read.
        /// </summary>
        public DataRow CurrentDataRow
        {
            get { return najdiRadek(KeyField, key); }
        }

        /// <summary>
        /// Row filter of the shown rows; a subclass adds its conditions joined by "and".
        /// </summary>
        public virtual string VratRowFilter()
        {
            return "";
        }

        public void NactiRucneData()
        {
            zajistiInicializaci();
            nactiData(false);
        }

        /// <summary>
        /// Reads the rows again, past the shared cache.
        /// </summary>
        public void RefreshDataSet()
        {
            zajistiInicializaci();
            nactiData(true);
        }

        private string spojWhere()
        {
            if (string.IsNullOrWhiteSpace(where_nemenny))
                return Where;
            if (string.IsNullOrWhiteSpace(Where))
                return where_nemenny;
            return "(" + where_nemenny + ") and (" + Where + ")";
        }

        private void nactiData(bool znovu)
        {
            if (string.IsNullOrEmpty(SqlObjectName))
                return;
            Hashtable parametry = AdditionalParms == null ? new Hashtable() : (Hashtable)AdditionalParms.Clone();
            if (Aktual)
                parametry["aktual"] = true;
            string where = spojWhere();
            string klicCache = (IDProCache ?? SqlObjectName) + "|" + SqlObjectName + "|" + where + "|"
                + string.Join(";", parametry.Keys.Cast<object>().Select(k => k + "=" + parametry[k]).OrderBy(t => t));
            DataTable tabulka;
            lock (cache)
            {
                if (znovu || !cache.TryGetValue(klicCache, out tabulka))
                {
                    DataProSeznam zdroj = new DataProSeznam(SqlObjectName, Session.Current.ID);
                    zdroj.Where = where;
                    zdroj.AdditionalParms = parametry;
                    tabulka = zdroj.LoadTable();
                    cache[klicCache] = tabulka;
                }
            }
            data = tabulka;
            CurrentDataView = tabulka == null ? null : new DataView(tabulka) { RowFilter = VratRowFilter() };
            grid.ItemsSource = CurrentDataView;
            NacteniDatProbehlo = true;
            zobrazKey();
        }

        private DataRow najdiRadek(string sloupec, string hodnota)
        {
            if (data == null || string.IsNullOrEmpty(sloupec) || string.IsNullOrEmpty(hodnota) || !data.Columns.Contains(sloupec))
                return null;
            foreach (DataRow r in data.Rows)
                if (string.Equals(Convert.ToString(r[sloupec]), hodnota, StringComparison.OrdinalIgnoreCase))
                    return r;
            return null;
        }

        #endregion

        #region Key

        /// <summary>
        /// KeyField value of the chosen row ("" = none). AfterKeyChangeEvent follows a change.
        /// </summary>
        public string Key
        {
            get { return key; }
            set
            {
                string novy = value ?? "";
                if (novy == key)
                    return;
                key = novy;
                if (key.Length > 0 && !NacteniDatProbehlo && ZpusobNacteni != ZpusobNacteniEnum.INICIALIZACE_BEZ_KOMBA)
                    NactiRucneData();
                zobrazKey();
                if (AfterKeyChangeEvent != null)
                    AfterKeyChangeEvent(this, key);
            }
        }

        /// <summary>
        /// The code shown in the field (DisplayField of the chosen row). Setting it chooses the row with
        /// that code; an unknown code stays shown with the Key unchanged.
        /// </summary>
        public string Display
        {
            get { return Text; }
            set
            {
                Text = value ?? "";
                vyberPodleDisplay(Text);
            }
        }

        /// <summary>
        /// Test autofill: an empty enabled lookup gets a random one of its shown rows.
        /// </summary>
        public override bool NastavSiNahodnouHodnotu()
        {
            if (NenastavovatNahodnouHodnotu || !Enabled || key.Length > 0)
                return false;
            if (!NacteniDatProbehlo)
                NactiRucneData();
            if (CurrentDataView == null || CurrentDataView.Count == 0)
                return false;
            Key = Convert.ToString(CurrentDataView[new Random().Next(CurrentDataView.Count)][KeyField]);
            return true;
        }

        /// <summary>
        /// The chosen row is shown but cannot be changed (no typing, no list).
        /// </summary>
        public bool ReadOnly
        {
            get { return textBox.IsReadOnly; }
            set
            {
                textBox.IsReadOnly = value;
                tlacitko.IsEnabled = !value;
            }
        }

        public void ClearKey()
        {
            Key = "";
        }

        private void zobrazKey()
        {
            DataRow r = CurrentDataRow;
            Text = r != null && DisplayField != null && r.Table.Columns.Contains(DisplayField) ? Convert.ToString(r[DisplayField]) : (r == null ? "" : key);
            txtDetail.Text = r != null && DetailField != null && r.Table.Columns.Contains(DetailField) ? Convert.ToString(r[DetailField]) : "";
        }

        /// <summary>
        /// A code chooses the row with that DisplayField value among the shown rows (ignoring case and
        /// surrounding spaces); an empty text clears the Key. False when no shown row has the code.
        /// </summary>
        private bool vyberPodleDisplay(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                Key = "";
                return true;
            }
            if (!NacteniDatProbehlo)
                NactiRucneData();
            if (CurrentDataView == null || string.IsNullOrEmpty(DisplayField))
                return false;
            foreach (DataRowView rv in CurrentDataView)
                if (string.Equals(Convert.ToString(rv[DisplayField]), text.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    Key = Convert.ToString(rv[KeyField]);
                    return true;
                }
            return false;
        }

        private void otevriSeznam()
        {
            if (!NacteniDatProbehlo)
                NactiRucneData();
            popup.IsOpen = true;
            grid.Focus();
        }

        private void vyberRadekZGridu()
        {
            DataRowView rv = grid.SelectedItem as DataRowView;
            popup.IsOpen = false;
            if (rv != null)
                Key = Convert.ToString(rv[KeyField]);
        }

        #endregion
    }
}
