using System.Windows.Forms;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Společný předek uživatelských prvků EDS (panely záložek formuláře, kritéria).
    /// </summary>
    public class isUserControl : UserControl
    {
        public isUserControl()
        {
            this.BackColor = System.Drawing.Color.BlanchedAlmond;
        }
    }
}
