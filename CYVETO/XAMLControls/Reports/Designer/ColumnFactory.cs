using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.MileRio.RDReports;

namespace CYVETO.XAMLControls.Reports.Designer
{
    /// <summary>
    /// Vytváří položky návrhu sestavy: seskupení, sloupce a filtrovací sloupce.
    /// </summary>
    public class ColumnFactory
    {
        public virtual Group CreateGroup()
        {
            return new Group();
        }

        /// <summary>
        /// Sloupec podle sloupce zdroje (null = prázdný), pod jménem sqlName (null = jméno sloupce zdroje).
        /// </summary>
        public virtual Column CreateColumn(IFilterColumn zdrojovySloupec, string sqlName)
        {
            Column column = new Column();
            if (zdrojovySloupec != null)
                MileRio.PropertiesCopier.Copy<IFilterColumn>(zdrojovySloupec, column);
            if (sqlName != null)
                column.SqlName = sqlName;
            return column;
        }

        public virtual ColumnBase CreateFilterColumn(string sqlName, DataTypeEnum dataType)
        {
            return new ColumnBase() { SqlName = sqlName, DataType = dataType };
        }
    }
}
