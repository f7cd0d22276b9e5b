using CYVETO.MileRio.Interfaces.Reports;

namespace CYVETO.XAMLControls.Reports.Designer.Interfaces
{
    /// <summary>
    /// Uživatel vybral datový zdroj sestavy.
    /// </summary>
    public delegate void OnDataSourceSelectDelegate(object sender, IRDDatovyZdroj datovyZdroj);

    /// <summary>
    /// Výběr datového zdroje sestavy v návrháři: hlásí výběr, umí znovu načíst nabídku a být jen pro čtení.
    /// </summary>
    public interface IDataSourceSelector
    {
        OnDataSourceSelectDelegate OnDataSourceSelect { get; set; }

        void ReloadData();

        bool IsReadOnly { get; set; }
    }
}
