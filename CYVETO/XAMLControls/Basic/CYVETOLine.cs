using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Horizontal dividing line between groups of fields.
    /// </summary>
    public class CYVETOLine : Separator
    {
    }
}
