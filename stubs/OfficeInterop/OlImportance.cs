// Stand-in for Microsoft.Office.Interop.Outlook.OlImportance of the Outlook interop assembly,
// which is not available here (no COM, no Office): the importance of a mail item, with Outlook's
// numeric values.
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlImportance
    {
        olImportanceLow = 0,
        olImportanceNormal = 1,
        olImportanceHigh = 2
    }
}
