using System.Drawing;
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

        /// <summary>
        /// Zvýrazní (zvyraznit true) nebo odznačí povinná textová pole v prvku (pole samo nebo část formuláře):
        /// povinné pole dostane červenavé pozadí. Po změně Povinne se volá znovu.
        /// </summary>
        public void ZvyrazniPovinne(Control prvek, bool zvyraznit)
        {
            AvTextBox t = prvek as AvTextBox;
            if (t != null)
            {
                if (zvyraznit && t.Povinne)
                    t.BackColor = Color.MistyRose;
                else
                    t.ResetBackColor();
            }
            foreach (Control c in prvek.Controls)
                ZvyrazniPovinne(c, zvyraznit);
        }
    }
}
