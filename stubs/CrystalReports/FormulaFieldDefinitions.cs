// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinitions), which is not served here: the plain
// object model of a report definition that ReportUtility prepares; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>The formula fields of a report by name; an unknown name gives null.</summary>
    public class FormulaFieldDefinitions : System.Collections.Generic.List<FormulaFieldDefinition>
    {
        public FormulaFieldDefinition this[string name]
        {
            get { return Find(f => f.Name == name); }
        }
    }
}
