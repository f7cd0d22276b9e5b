/*
 * Lets the user pick a colour for a WPF brush through the Windows Forms colour dialog. It returns
 * a new solid brush on OK and the original brush on any other result.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Forms;

namespace CYVETO.XAMLControls.Reports.Controls
{
    public static class CYVETOBrushSelector
    {
        public static Brush OpenDialog(Brush brush)
        {
            Brush bb = brush;
            var ss = new ColorDialog();
            // Expects a SolidColorBrush; its current colour seeds the dialog.
            System.Windows.Media.Color c45 = (brush as System.Windows.Media.SolidColorBrush).Color;
            ss.Color = System.Drawing.Color.FromArgb(c45.A, c45.R, c45.G, c45.B);
            DialogResult rr = ss.ShowDialog();
            if (rr == DialogResult.OK)
            {
                System.Drawing.Color c44 = ss.Color;
                // FromRgb drops the alpha channel, so the new brush is always fully opaque.
                bb = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(c44.R, c44.G, c44.B));
            }
            return bb;
        }
    }
}
