using System.Data;

namespace CYVETO.XAMLControls.BasicForms
{
    /// <summary>
    /// Data a tab form is bound to (its DataVazba): the id of the project the tabs show and its tables
    /// by SQL object name.
    /// </summary>
    public interface IDataVazba
    {
        string eProjekt_id { get; }

        DataTable VratDataTable(string sqlObjekt);
    }
}
