using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// Základ výběru datového zdroje sestavy: drží vybraný zdroj (DataSource) a změnu předá odvozenému prvku
    /// (onDataSourceChanged).
    /// </summary>
    public class DataSourceSelectorBase : CYVETOUserControl
    {
        private IRDDatovyZdroj dataSource;

        public IRDDatovyZdroj DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                onDataSourceChanged(value);
            }
        }

        public bool ReadOnly { get; set; }

        protected virtual void onDataSourceChanged(IRDDatovyZdroj datovyZdroj)
        {
        }
    }
}
