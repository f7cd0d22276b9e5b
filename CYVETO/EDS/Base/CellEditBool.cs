using System.Windows.Forms;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Sloupec ano/ne DataGridu bez třetího stavu (null); lze ho měnit, jen když to mřížka dovolí.
    /// </summary>
    public class CellEditBool : DataGridBoolColumn
    {
        public CellEditBool(DataGrid grid)
        {
            AllowNull = false;
            ReadOnly = grid.ReadOnly;
        }
    }
}
