using System.Windows;
using System.Windows.Controls;

namespace CYVETO.CYVETODiagramFramework.PropertyEditorControls
{
    /// <summary>
    /// Editor textové vlastnosti o více řádcích (popisy, výrazy) v seznamu vlastností návrháře.
    /// </summary>
    public class MultiLineTextBox : TextBox
    {
        public MultiLineTextBox()
        {
            AcceptsReturn = true;
            TextWrapping = TextWrapping.Wrap;
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
        }
    }
}
