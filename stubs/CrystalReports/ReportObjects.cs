// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.ReportObjects), which is not served here: the plain
// object model of a report definition that ReportUtility prepares; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>The objects of a section by name; an unknown name gives null.</summary>
    public class ReportObjects : System.Collections.Generic.List<ReportObject>
    {
        public ReportObject this[string name]
        {
            get { return Find(o => o.Name == name); }
        }
    }
}
