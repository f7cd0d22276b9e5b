using System.Windows;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Layout grid of the CYVETO forms.
    /// </summary>
    public class CYVETOGrid : Grid
    {
        /// <summary>
        /// Hides a field with its whole row: the element is collapsed and its row gets height 0, so the
        /// rows below move up.
        /// </summary>
        public void CYVETOSuppressRow(UIElement prvek)
        {
            prvek.Visibility = Visibility.Collapsed;
            int radek = GetRow(prvek);
            if (radek < RowDefinitions.Count)
                RowDefinitions[radek].Height = new GridLength(0);
        }
    }
}
