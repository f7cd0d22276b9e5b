// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition), which is not served here: the plain
// object model of a report definition that ReportUtility prepares; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    public class FormulaFieldDefinition
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }
}
