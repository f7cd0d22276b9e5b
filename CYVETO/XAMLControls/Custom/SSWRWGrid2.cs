using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using CYVETO.WinControls.Custom;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Editable grid of a data table. The columns are those described by AddMetaDataInfo, in that order
    /// (data column, caption, read-only, widths); with no description every column of the table is
    /// shown. Cells edit as text (the cell editor type of a description is not used). A cell named by one
    /// of the ColumnsConditions as read-only in its row cannot be edited. GuidForXML keys the saved
    /// layout of the grid.
    /// </summary>
    public class SSWRWGrid2 : UserControl
    {
        private class Sloupec
        {
            public string DataPropertyName;
            public string ColumnName;
            public bool ReadOnly;
            public int MaxAllowedColumnSize;
            public int MinAllowedColumnSize;
        }

        private readonly DataGrid grid = new DataGrid();
        private readonly List<Sloupec> sloupce = new List<Sloupec>();
        private DataTable tabulka;

        public SSWRWGrid2()
        {
            grid.AutoGenerateColumns = false;
            grid.CanUserAddRows = false;
            grid.BeginningEdit += (s, e) => e.Cancel = jeBunkaReadOnly(e.Row.Item as DataRowView, e.Column.SortMemberPath);
            Content = grid;
        }

        public ReadOnlyConditions[] ColumnsConditions { get; set; }

        public string GuidForXML { get; set; }

        public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell)
        {
            AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, 0, 0);
        }

        /// <summary>
        /// Describes a column; 0 for a width means no limit on that side.
        /// </summary>
        public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell, int MaxAllowedColumnSize, int MinAllowedColumnSize)
        {
            sloupce.Add(new Sloupec
            {
                DataPropertyName = DataPropertyName,
                ColumnName = ColumnName,
                ReadOnly = ReadOnly,
                MaxAllowedColumnSize = MaxAllowedColumnSize,
                MinAllowedColumnSize = MinAllowedColumnSize,
            });
            if (tabulka != null)
                vytvorSloupce();
        }

        public void SetDataTable(DataTable SourceTable)
        {
            tabulka = SourceTable;
            vytvorSloupce();
            grid.ItemsSource = tabulka == null ? null : tabulka.DefaultView;
        }

        /// <summary>
        /// True when a condition makes the column read-only in the row.
        /// </summary>
        private bool jeBunkaReadOnly(DataRowView radek, string sloupec)
        {
            if (radek == null || ColumnsConditions == null)
                return false;
            foreach (ReadOnlyConditions c in ColumnsConditions)
                if (c != null && c.ReadOnlyColumn == sloupec && c.JeReadOnly(radek.Row))
                    return true;
            return false;
        }

        public DataTable GetDataTable()
        {
            return tabulka;
        }

        /// <summary>
        /// Columns described but missing in the table are left out.
        /// </summary>
        private void vytvorSloupce()
        {
            grid.Columns.Clear();
            if (tabulka == null)
                return;
            IEnumerable<Sloupec> popis = sloupce;
            if (sloupce.Count == 0)
            {
                List<Sloupec> vse = new List<Sloupec>();
                foreach (DataColumn c in tabulka.Columns)
                    vse.Add(new Sloupec { DataPropertyName = c.ColumnName, ColumnName = c.ColumnName });
                popis = vse;
            }
            foreach (Sloupec s in popis)
            {
                if (!tabulka.Columns.Contains(s.DataPropertyName))
                    continue;
                DataGridTextColumn sloupec = new DataGridTextColumn
                {
                    Header = s.ColumnName,
                    Binding = new Binding("[" + s.DataPropertyName + "]"),
                    IsReadOnly = s.ReadOnly,
                    SortMemberPath = s.DataPropertyName,
                };
                if (s.MinAllowedColumnSize > 0)
                    sloupec.MinWidth = s.MinAllowedColumnSize;
                if (s.MaxAllowedColumnSize > 0)
                    sloupec.MaxWidth = Math.Max(s.MaxAllowedColumnSize, s.MinAllowedColumnSize);
                grid.Columns.Add(sloupec);
            }
        }
    }
}
