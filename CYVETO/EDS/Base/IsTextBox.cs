using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Textové pole panelů formuláře EDS.
    /// </summary>
    public class IsTextBox : AvTextBox
    {
        /// <summary>
        /// Přesune kurzor do pole (i když pole leží na skryté záložce, vybere ji dřív).
        /// </summary>
        public void CYVETOFocus()
        {
            for (System.Windows.Forms.Control c = Parent; c != null; c = c.Parent)
            {
                System.Windows.Forms.TabPage tp = c as System.Windows.Forms.TabPage;
                if (tp != null && tp.Parent is System.Windows.Forms.TabControl)
                    ((System.Windows.Forms.TabControl)tp.Parent).SelectedTab = tp;
            }
            Focus();
        }
    }
}
