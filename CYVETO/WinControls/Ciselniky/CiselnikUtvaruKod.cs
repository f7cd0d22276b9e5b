/*
 * User control that pairs a code text box with a CiselnikUtvaru control, both laid out by
 * InitializeComponent.
 */
using System.Windows.Forms;

namespace CYVETO.WinControls.Ciselniky
{
    public partial class CiselnikUtvaruKod : UserControl
    {
        public CiselnikUtvaruKod()
        {
            InitializeComponent();
        }
    }
}
