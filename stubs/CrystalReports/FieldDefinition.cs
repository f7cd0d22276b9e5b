// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.FieldDefinition), which is not served here: the plain
// object model of a report definition that ReportUtility prepares; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>The data a field object shows, with its value type.</summary>
    public class FieldDefinition
    {
        public CrystalDecisions.Shared.FieldValueType ValueType { get; set; }
    }
}
