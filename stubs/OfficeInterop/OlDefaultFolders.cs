// Stand-in for Microsoft.Office.Interop.Outlook.OlDefaultFolders of the Outlook interop assembly,
// which is not available here (no COM, no Office): the kind of default folder for
// _NameSpace.GetDefaultFolder, with Outlook's numeric values.
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders
    {
        olFolderDeletedItems = 3,
        olFolderOutbox = 4,
        olFolderSentMail = 5,
        olFolderInbox = 6,
        olFolderCalendar = 9,
        olFolderContacts = 10,
        olFolderDrafts = 16
    }
}
