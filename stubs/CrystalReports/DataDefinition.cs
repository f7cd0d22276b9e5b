// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.DataDefinition), which is not served here: the plain
// object model of a report definition that ReportUtility prepares; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    public class DataDefinition
    {
        private readonly FormulaFieldDefinitions formulaFields = new FormulaFieldDefinitions();
        public FormulaFieldDefinitions FormulaFields { get { return formulaFields; } }
    }
}
