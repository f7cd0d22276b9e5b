using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Formulář z UserControlu: obsah dávají potomci do HorniPanel, dolní lišta je DolniPanel.
    /// </summary>
    public class AvFormBasedOnUserControl : AvUserControl
    {
        protected AvPanel HorniPanel;
        protected AvPanel DolniPanel;

        public AvFormBasedOnUserControl()
        {
            HorniPanel = new AvPanel();
            DolniPanel = new AvPanel();
            HorniPanel.Dock = DockStyle.Fill;
            DolniPanel.Dock = DockStyle.Bottom;
            Controls.Add(HorniPanel);
            Controls.Add(DolniPanel);
        }
    }
}
