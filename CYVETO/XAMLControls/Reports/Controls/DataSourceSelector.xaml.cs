/*
 * Lets the user pick a report data source from a lookup and keeps that lookup and the inherited
 * DataSource in step in both directions. When the user picks an entry in the lookup, the record is
 * loaded by its key and assigned to DataSource. When onDataSourceChanged runs, the source's ID is
 * written into the lookup and OnDataSourceSelect is raised. The afterKeyChangeEventEnabled flag
 * keeps the two directions from triggering each other.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using CYVETO.XAMLControls.Reports.Designer;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.MileRio;
using CYVETO.MileRio.RD;
using System.Xml.Serialization;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.SpolCiselniky.RD;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// Interaction logic for DataSourceSelector.xaml
    /// </summary>
    public partial class DataSourceSelector : DataSourceSelectorBase, IDataSourceSelector
    {
        public DataSourceSelector()
        {
            InitializeComponent();
            // A NaN width together with Stretch makes the lookup fill the available width instead
            // of keeping a fixed size.
            ciselnikRDDatovyZdroj.Width = double.NaN;
            ciselnikRDDatovyZdroj.HorizontalAlignment = HorizontalAlignment.Stretch;
            ciselnikRDDatovyZdroj.RefreshDataSet();
            ciselnikRDDatovyZdroj.NactiRucneData();
            ciselnikRDDatovyZdroj.AfterKeyChangeEvent += new WinControls.Custom.KeyChangeEventHandler(ciselnikRDDatovyZdroj_AfterKeyChangeEvent);
        }

        protected override void onDataSourceChanged(MileRio.Interfaces.Reports.IRDDatovyZdroj datovyZdroj)
        {
            try
            {
                // The handler is muted while the key is set from code, so it does not reload the
                // record and assign DataSource again; finally re-enables it even if setting Key
                // throws.
                afterKeyChangeEventEnabled = false;
                ciselnikRDDatovyZdroj.Key = datovyZdroj.ID;
            }
            finally
            {
                afterKeyChangeEventEnabled = true;

            }
            // Subscribers are notified only after the lookup already shows the new source.
            if (OnDataSourceSelect != null)
                OnDataSourceSelect(this, datovyZdroj);
        }

        private bool afterKeyChangeEventEnabled = true;

        private void ciselnikRDDatovyZdroj_AfterKeyChangeEvent(object sender, string newKey)
        {
            if (afterKeyChangeEventEnabled)
            {
                cRDDatovyZdroj datovyZdroj = new cRDDatovyZdroj(Session.Current.ID);
                // The as cast leaves DataSource null when ClientLoad returns something other than
                // a cRDDatovyZdroj.
                datovyZdroj = datovyZdroj.ClientLoad(newKey) as cRDDatovyZdroj;
                DataSource = datovyZdroj;
            }
        }

        #region IDataSourceSelector Members

        private OnDataSourceSelectDelegate _onDataSourceSelect;
        public OnDataSourceSelectDelegate OnDataSourceSelect
        {
            get { return _onDataSourceSelect; }
            set { _onDataSourceSelect = value; }
        }

        public void ReloadData()
        {
            // Reloads the lookup's list of items; the selected key is not set here.
            ciselnikRDDatovyZdroj.NactiRucneData();
        }

        public bool IsReadOnly
        {
            get { return ReadOnly; }
            set { ciselnikRDDatovyZdroj.ReadOnly = value; }
        }

        #endregion
    }
}
