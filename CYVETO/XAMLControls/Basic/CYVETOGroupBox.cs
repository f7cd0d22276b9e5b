using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Group of fields under a header; CornerSize is the rounding of its frame.
    /// </summary>
    public class CYVETOGroupBox : GroupBox
    {
        public double CornerSize { get; set; }
    }
}
