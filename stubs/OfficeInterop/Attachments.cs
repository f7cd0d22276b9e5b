// Stand-in for Microsoft.Office.Interop.Outlook.Attachments of the Outlook interop assembly, which is not
// available here (no COM, no Office): the attachments of a mail item (_MailItem.Attachments). No members are used.
namespace Microsoft.Office.Interop.Outlook
{
    public interface Attachments
    {
    }
}
