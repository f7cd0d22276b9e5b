/*
 * Lists the menu item kinds. With no explicit values they are numbered from zero in order, so Add
 * is 0 and Zalozka is 13, and inserting a member shifts every later value.
 */
namespace CYVETO.XAMLControls.Agendy 
{
    public enum MenuItemType 
    { 
        Add,
        Edit,
        Delete,
        Print,
        PrintHistory,
        Refresh, 
        RefreshCriteria,
        Custom,
        CustomWrite,
        ItemSSWDMSAddDocument,
        ItemSSWDMSPodagenda,
        Standard,
        AddEditEvent,
        Zalozka
    };
}
