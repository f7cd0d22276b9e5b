// Stand-in for Microsoft.Office.Interop.Outlook.NameSpace of the Outlook interop assembly, which is not
// available here (no COM, no Office): the Outlook session object (returned by _Application.GetNamespace). No members are used.
namespace Microsoft.Office.Interop.Outlook
{
    public interface NameSpace : _NameSpace
    {
    }
}
