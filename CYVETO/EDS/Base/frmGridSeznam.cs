using System.Windows.Forms;
using CYVETO.WinControls.Agendy;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Seznam řádků jedné tabulky projektu (bilance, čerpání, ...) na záložce: Init dá seznamu (Seznam) zdroj dat
    /// (SQL objekt), sloupce s nadpisy, klíč řádku, sloupec s vazbou na nadřízený záznam a klíč uložení rozložení;
    /// AdditionalParams jsou dvojice název-hodnota parametrů zdroje dat.
    /// </summary>
    public class frmGridSeznam : UserControl
    {
        /// <summary>
        /// Created once in the parameterless constructor and filling the whole control; Seznam
        /// returns this same instance.
        /// </summary>
        protected readonly LightSeznamSCudly grid;
        private DataProSeznam data;
        private string[,] additionalParams;

        public frmGridSeznam()
        {
            grid = new LightSeznamSCudly();
            grid.Dock = DockStyle.Fill;
            Controls.Add(grid);
        }

        public frmGridSeznam(string sqlObjectName, string[] sloupce, string[] nadpisy, bool isMultiSelect, string idIdentifier, string idParentIdentifier)
            : this()
        {
            Init(sqlObjectName, sloupce, nadpisy, isMultiSelect, idIdentifier, idParentIdentifier);
        }

        public LightSeznamSCudly Seznam
        {
            get { return grid; }
        }

        public string[,] AdditionalParams
        {
            get { return additionalParams; }
            set
            {
                additionalParams = value;
                // Parameters reach the data source only once Init has created it; set earlier,
                // they are kept and applied by Init. Column 0 of each row is the name, column 1
                // the value.
                if (data != null && value != null)
                    for (int i = 0; i < value.GetLength(0); i++)
                        data.PridejAdditionalParms(value[i, 0], value[i, 1]);
            }
        }

        public void Init(string sqlObjectName, string[] sloupce, string[] nadpisy, bool isMultiSelect, string idIdentifier, string idParentIdentifier)
        {
            // The SQL object name also serves as the key for saving the grid layout.
            Init(sqlObjectName, sloupce, nadpisy, isMultiSelect, idIdentifier, idParentIdentifier, sqlObjectName);
        }

        public void Init(string sqlObjectName, string[] sloupce, string[] nadpisy, bool isMultiSelect, string idIdentifier, string idParentIdentifier, string guidForXML)
        {
            // With no current session, the data source gets DBGuid.Null as the session ID.
            data = new DataProSeznam(sqlObjectName, CYVETO.MileRio.Session.Current == null ? CYVETO.MileRio.DBGuid.Null : CYVETO.MileRio.Session.Current.ID);
            grid.ObjektProLoad = data;
            grid.ColumnMapping(sloupce, nadpisy);
            grid.IsMultiSelect = isMultiSelect;
            grid.IDIdentifier = idIdentifier;
            grid.IdParentSQLColumnName = idParentIdentifier;
            grid.GuidForXML = guidForXML;
            // Must run after the new data source is set, so parameters assigned before Init reach
            // it.
            AdditionalParams = additionalParams;
        }
    }
}
