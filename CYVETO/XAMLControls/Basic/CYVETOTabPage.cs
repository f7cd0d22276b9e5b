using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// This adds no members, so it behaves exactly as TabItem.
    /// </summary>
    public class CYVETOTabPage : TabItem
    {
    }
}
