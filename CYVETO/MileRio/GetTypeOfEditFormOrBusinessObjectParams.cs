using CYVETO.XAMLControls.Agendy;

namespace CYVETO.MileRio
{
    /// <summary>What an agenda is asked its edit form or business object for (e.g. the Add or Edit item of its menu).</summary>
    public class GetTypeOfEditFormOrBusinessObjectParams
    {
        public enum PurposeEnum { MenuAction }

        public GetTypeOfEditFormOrBusinessObjectParams(PurposeEnum purpose, MenuItemType menuItemType)
        {
            Purpose = purpose;
            MenuItemType = menuItemType;
        }

        public PurposeEnum Purpose { get; private set; }
        public MenuItemType MenuItemType { get; private set; }
    }
}
