// Stand-in for Crystal Reports (CrystalDecisions.Shared.FieldValueType), which is not served here.
namespace CrystalDecisions.Shared
{
    public enum FieldValueType
    {
        DateField
    }
}
