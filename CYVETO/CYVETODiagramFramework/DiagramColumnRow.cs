/*
 * Wraps one column of a joined table for a bound row. Selected is not stored here but read from
 * and written to the table's SelectedColumns, so every row over the same table and column shares
 * the same selection.
 */
using System.ComponentModel;
using CYVETO.CYVETODiagramFramework.Interfaces;

namespace CYVETO.CYVETODiagramFramework
{
    /// <summary>
    /// Řádek sloupce v tvaru tabulky diagramu: nadpis, jméno, sloupec (ColNameElement) a zda je vybrán do výsledku.
    /// </summary>
    public class DiagramColumnRow : INotifyPropertyChanged
    {
        readonly IDiagramJoinObject joinObject;
        readonly IDiagramDataProperty column;

        public DiagramColumnRow(IDiagramJoinObject joinObject, IDiagramDataProperty column)
        {
            this.joinObject = joinObject;
            this.column = column;
        }

        public string Caption
        {
            get { return column.DesignerCaption; }
        }

        public string Name
        {
            get { return column.Name; }
        }

        public IDiagramDataProperty ColNameElement
        {
            get { return column; }
        }

        public bool Selected
        {
            // Read live on each access, so changes made through the collection elsewhere show up
            // on the next read.
            get { return joinObject.SelectedColumns.Contains(column); }
            set
            {
                // An unchanged value returns early, so the column is never added twice and no
                // notice is raised.
                if (Selected == value)
                    return;
                if (value)
                    joinObject.SelectedColumns.Add(column);
                else
                    joinObject.SelectedColumns.Remove(column);
                // Only this row notifies; other rows over the same column raise nothing.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Selected"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
