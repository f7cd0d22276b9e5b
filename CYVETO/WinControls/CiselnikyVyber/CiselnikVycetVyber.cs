using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.MileRio;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Filter;

namespace CYVETO.WinControls.CiselnikyVyber
{
    /// <summary>
    /// Výběr hodnot pro operátor výčet (in) prvku filtru: načte seznam ze zdroje podle definice výčtu
    /// (procedura ProcName s podmínkou Where a parametry Hash) nebo z jiného zdroje (differentDataProIn)
    /// a nabídne různé hodnoty sloupce SqlColumnSyntax v seznamu Grid, sloupec "col" (datum jako dd.MM.yyyy);
    /// s readFromSQLServer i "colD", text data, jak jej dává SQL convert(varchar(10), sloupec, 104).
    /// </summary>
    public class CiselnikVycetVyber : frmOkZrus
    {
        private readonly AvSeznamSCudly grid;

        public CiselnikVycetVyber(cDefiniceEnum definiceEnum, bool jedenVyber, string nadpis, string dalsiWhere, bool readFromSQLServer, DataProSeznam differentDataProIn)
        {
            grid = new AvSeznamSCudly();
            grid.Dock = DockStyle.Fill;
            grid.GroupingEnabled = false;
            grid.FilterTabPageVisible = false;
            grid.FilterEnabled = false;
            grid.IsMultiSelect = !jedenVyber;
            HorniPanel.Controls.Add(grid);
            Size = new Size(320, 400);
            NadpisNadForm = nadpis ?? ("Výčet hodnot - " + definiceEnum.PopisColumn);

            DataProSeznam zdroj = differentDataProIn;
            if (zdroj == null)
            {
                zdroj = new DataProSeznam(definiceEnum.ProcName, Session.Current.ID);
                zdroj.Where = definiceEnum.Where;
                zdroj.AdditionalParms = definiceEnum.Hash;
            }
            if (!string.IsNullOrEmpty(dalsiWhere))
                zdroj.Where = string.IsNullOrEmpty(zdroj.Where) ? dalsiWhere : "(" + zdroj.Where + ") and (" + dalsiWhere + ")";

            grid.ColumnMapping(new string[] { "col" }, new string[] { definiceEnum.PopisColumn ?? "Hodnota" });
            grid.AvROGrid1.SetDataTable(vratHodnoty(zdroj.LoadTable(), definiceEnum.SqlColumnSyntax, readFromSQLServer));
            grid.ClearSelection();
        }

        /// <summary>
        /// Seznam hodnot k výběru (AvROGrid1, GetSelectedRows).
        /// </summary>
        public AvSeznamSCudly Grid
        {
            get { return grid; }
        }

        /// <summary>
        /// Různé hodnoty sloupce seřazené; sloupec se hledá podle jména, jinak podle jména za tečkou (T.datum).
        /// </summary>
        private static DataTable vratHodnoty(DataTable data, string sloupec, bool readFromSQLServer)
        {
            DataTable hodnoty = new DataTable();
            hodnoty.Columns.Add("col", typeof(string));
            if (readFromSQLServer)
                hodnoty.Columns.Add("colD", typeof(string));
            if (data == null || string.IsNullOrEmpty(sloupec))
                return hodnoty;
            if (!data.Columns.Contains(sloupec) && sloupec.IndexOf('.') >= 0)
                sloupec = sloupec.Substring(sloupec.LastIndexOf('.') + 1).Trim('[', ']', ' ');
            if (!data.Columns.Contains(sloupec))
                return hodnoty;

            SortedDictionary<object, string> ruzne = new SortedDictionary<object, string>();
            foreach (DataRow dr in data.Rows)
            {
                object v = dr[sloupec];
                if (v == DBNull.Value || ruzne.ContainsKey(v)) continue;
                ruzne.Add(v, v is DateTime ? ((DateTime)v).ToString("dd.MM.yyyy") : v.ToString());
            }
            foreach (string text in ruzne.Values)
            {
                DataRow r = hodnoty.NewRow();
                r["col"] = text;
                if (readFromSQLServer)
                    r["colD"] = text;
                hodnoty.Rows.Add(r);
            }
            return hodnoty;
        }
    }
}
