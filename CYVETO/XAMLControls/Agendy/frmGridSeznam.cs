using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using CYVETO.MileRio;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Agendy
{
    /// <summary>
    /// WPF seznam řádků jedné tabulky projektu na záložce detailu agendy (jako WinForms CYVETO.EDS.Base.frmGridSeznam):
    /// hostí seznam s čudly, který dá přizpůsobení (HlavniTrida.Instance.VratSeznamSCudly()). Init mu dá zdroj dat
    /// (SQL objekt), sloupce s nadpisy, klíč řádku a sloupec s vazbou na nadřízený záznam; AdditionalParams jsou
    /// parametry zdroje dat. Podtřídy po Init upraví seznam v AdjustControls.
    /// </summary>
    public class frmGridSeznam : UserControl, AvISynchronize
    {
        private readonly ISeznamSCudlySeVsemaVlastnostma grid;
        private DataProSeznam data;
        private Hashtable additionalParams;
        private Dictionary<string, SummaryType> aggregateColumns;

        public frmGridSeznam()
        {
            grid = HlavniTrida.Instance.VratSeznamSCudly();
            AbsWindowsFormsHost host = new AbsWindowsFormsHost();
            host.Child = grid as System.Windows.Forms.Control;
            Content = host;
        }

        public frmGridSeznam(string sqlObjectName, string[] sloupce, string[] nadpisy, bool isMultiSelect, string idIdentifier, string idParentIdentifier)
            : this()
        {
            Init(sqlObjectName, null, columnMapingFromArrays(sloupce, nadpisy), isMultiSelect, idIdentifier, idParentIdentifier);
        }

        public ISeznamSCudlySeVsemaVlastnostma Grid
        {
            get { return grid; }
        }

        public Hashtable AdditionalParams
        {
            get { return additionalParams; }
            set
            {
                additionalParams = value;
                if (data != null)
                    data.AdditionalParms = value;
            }
        }

        public Dictionary<string, SummaryType> CYVETOAggregateColumns
        {
            get { return aggregateColumns; }
            set
            {
                aggregateColumns = value;
                if (value != null)
                    grid.SetAggregateColumns(value.Keys.ToArray(), value.Values.ToArray());
            }
        }

        /// <summary>Dvojice (název sloupce, nadpis) podle pořadí; obě pole musí mít stejnou délku.</summary>
        protected string[,] columnMapingFromArrays(string[] sloupce, string[] nadpisy)
        {
            string[,] mapping = new string[sloupce.Length, 2];
            for (int i = 0; i < sloupce.Length; i++)
            {
                mapping[i, 0] = sloupce[i];
                mapping[i, 1] = nadpisy[i];
            }
            return mapping;
        }

        public void Init(string sqlObjectName, string guidForXML, string[,] columnMapping, bool isMultiSelect, string idIdentifier, string idParentIdentifier)
        {
            data = new DataProSeznam(sqlObjectName, Session.Current == null ? DBGuid.Null : Session.Current.ID);
            if (additionalParams != null)
                data.AdditionalParms = additionalParams;
            grid.ObjektProLoad = data;
            string[] sloupce = new string[columnMapping.GetLength(0)];
            string[] nadpisy = new string[sloupce.Length];
            for (int i = 0; i < sloupce.Length; i++)
            {
                sloupce[i] = columnMapping[i, 0];
                nadpisy[i] = columnMapping[i, 1];
            }
            grid.ColumnMapping(sloupce, nadpisy);
            grid.IsMultiSelect = isMultiSelect;
            grid.IdSqlColumnMaping = idIdentifier;
            grid.IdParentSQLColumnName = idParentIdentifier;
            grid.GuidForXML = guidForXML ?? sqlObjectName;
            AdjustControls();
        }

        /// <summary>Úpravy seznamu po Init (zebra, barvy řádků, součty); podtřídy volají base.</summary>
        protected virtual void AdjustControls()
        {
        }

        /// <summary>Řádek vybraný v nadřízeném seznamu: seznam načte své řádky k němu.</summary>
        public void Synchronize(string UID, System.Data.DataRow dr)
        {
            AvISynchronize synchro = grid as AvISynchronize;
            if (synchro != null)
                synchro.Synchronize(UID, dr);
        }
    }
}
