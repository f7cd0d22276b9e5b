/*
 * A DataProperty for a user-defined expression column: its name comes from the alias, and setting
 * the alias also writes the underlying column's SqlName, so the alias is the column's SQL name.
 */
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.MileRio.RD.Data
{
    public class ExpressionProperty : DataProperty
    {
        [IgnorePropertyListBoxAttribute]
        public override string Name
        {
            // Alias falls back to NazevSql when empty, so Name is never just a blank alias; the
            // setter discards writes.
            get { return this.Alias; }
            set { }
        }

        [AccessLevelPropertyListBoxAttribute(XAMLControls.Reports.Controls.AccessLevelPropertyListBoxAttribute.LevelEnum.Extended)]
        [CaptionPropertyListBoxAttribute("Alias sloupce")]
        public override string ColumnAlias
        {
            get { return base.ColumnAlias; }
            // SqlName is written even when the base setter finds no change.
            set { base.ColumnAlias = value; this.RDDataSourceColumn.SqlName = value; }
        }

        [IgnorePropertyListBoxAttribute]
        public override string DesignerCaption
        {
            get
            {
                // Unlike the base, a blank Caption is shown as is, with no alias fallback.
                return this.Caption;
            }
        }

        public const string ColumnExpressionPropertyName = "ColumnExpression";
        [XAMLControls.Reports.Controls.EditControlPropertyListBoxAttribute(typeof(CYVETODiagramFramework.PropertyEditorControls.MultiLineTextBox))]
        [ReadOnlyPropertyListBoxAttribute(DataProperty.isInheritedPropertyName)]
        [CaptionPropertyListBoxAttribute("Výraz")]
        public string ColumnExpression
        {
            get
            {
                return Expression;
            }
            set
            {
                if (Expression != value)
                {
                    // Raises "Expression"; the next line adds "ColumnExpression" so editors bound
                    // to either name refresh.
                    Expression = value;
                    this.onPropertyChanged(ColumnExpressionPropertyName);
                }
            }
        }
    }
}
