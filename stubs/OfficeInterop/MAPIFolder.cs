// Stand-in for Microsoft.Office.Interop.Outlook.MAPIFolder of the Outlook interop assembly, which is not
// available here (no COM, no Office): an Outlook folder (returned by _NameSpace.GetDefaultFolder). No members are used.
namespace Microsoft.Office.Interop.Outlook
{
    public interface MAPIFolder
    {
    }
}
