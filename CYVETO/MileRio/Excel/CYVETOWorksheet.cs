/*
 * Holds a named worksheet and its cells; the constructor sets the name and starts an empty cell
 * collection, and both can later be swapped through their setters.
 */
using System;

namespace CYVETO.MileRio.Excel
{
    [Serializable]
    public class CYVETOWorksheet
    {
        private CYVETOCellCollection cells;
        public CYVETOCellCollection CellCollection
        {
            get { return cells; }
            set { cells = value; }
        }

        private string worksheetName;
        public string Name
        {
            get { return worksheetName; }
            set { worksheetName = value; }
        }


        public CYVETOWorksheet(string name)
        {
            Name = name;
            // CellCollection is non-null right after construction, though its setter later accepts
            // null unchecked.
            cells = new CYVETOCellCollection();
        }
    }
}
