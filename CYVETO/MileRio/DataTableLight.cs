using System;
using System.Collections.Generic;
using System.Data;

namespace CYVETO.MileRio
{
    /// <summary>
    /// A table kept in the code-table cache with less memory than a DataTable: its schema and the values of
    /// its rows; CopyToDataTable gives a new DataTable with the same columns and rows.
    /// </summary>
    [Serializable]
    public class DataTableLight
    {
        private readonly DataTable schema;
        private readonly List<object[]> radky = new List<object[]>();

        public DataTableLight(DataTable table)
        {
            schema = table.Clone();
            foreach (DataRow row in table.Rows)
                if (row.RowState != DataRowState.Deleted)
                    radky.Add(row.ItemArray);
        }

        public DataTable CopyToDataTable()
        {
            DataTable table = schema.Clone();
            table.BeginLoadData();
            foreach (object[] radek in radky)
                table.LoadDataRow(radek, true);
            table.EndLoadData();
            return table;
        }

        public DataTableLight Copy()
        {
            return new DataTableLight(CopyToDataTable());
        }
    }
}
