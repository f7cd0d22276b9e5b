/*
 * A user control that becomes the content of a new AvForm each time it is shown. sestavForm copies
 * the control's size into the window, docks the control to fill it, and wires Enter and Esc to the
 * OK and Cancel buttons. Both buttons set the window's DialogResult and close it. The window's
 * Closing is passed on to ClosingForm, so a subscriber can keep the window open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.BasicForms
{
    /// <summary>
    /// Dialog s tlačítky OK a Zrušit. Obsah dávají potomci do HorniPanel; okno (Thisform) sestaví sestavForm
    /// až při ShowAsDialog. ClosingForm se volá před zavřením okna (Cancel zavření zastaví).
    /// </summary>
    public class frmOkZrus : AvUserControl
    {
        protected AvPanel HorniPanel;
        protected AvPanel DolniPanel;
        protected AvButton btnOK;
        protected AvButton btnZrus;
        /// <summary>
        /// Replaced on each ShowAsDialog or ShowNemodalne call.
        /// </summary>
        private AvForm thisform;
        /// <summary>
        /// Kept separately, so a title set before the window exists is applied by sestavForm.
        /// </summary>
        private string nadpisNadForm = "";

        public event CancelEventHandler ClosingForm;

        public frmOkZrus()
        {
            HorniPanel = new AvPanel();
            DolniPanel = new AvPanel();
            btnOK = new AvButton();
            btnZrus = new AvButton();
            DolniPanel.Dock = DockStyle.Bottom;
            DolniPanel.Height = 36;
            HorniPanel.Dock = DockStyle.Fill;
            btnOK.Text = "OK";
            btnZrus.Text = "Zrušit";
            btnOK.Size = btnZrus.Size = new Size(80, 24);
            btnOK.Anchor = btnZrus.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Positions come from the panel's width at construction, and the right anchor keeps
            // them there: Zrušit 8 pixels from the right edge, and OK 8 pixels to its left.
            btnZrus.Location = new Point(DolniPanel.Width - 88, 6);
            btnOK.Location = new Point(DolniPanel.Width - 176, 6);
            btnOK.Name = "btnOK";
            btnZrus.Name = "btnZrus";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnZrus.Click += new EventHandler(btnZrus_Click);
            DolniPanel.Controls.Add(btnOK);
            DolniPanel.Controls.Add(btnZrus);
            Controls.Add(HorniPanel);
            Controls.Add(DolniPanel);
        }

        /// <summary>
        /// Okno, ve kterém dialog běží (null, dokud není zobrazen).
        /// </summary>
        public AvForm Thisform
        {
            get { return thisform; }
        }

        public virtual string NadpisNadForm
        {
            get { return nadpisNadForm; }
            set
            {
                nadpisNadForm = value;
                // Once the window exists, its title changes at the same moment.
                if (thisform != null)
                    thisform.Text = value;
            }
        }

        /// <summary>
        /// Sestaví okno pro dialog; potomci jej upraví (poloha, rámeček).
        /// </summary>
        protected virtual AvForm sestavForm()
        {
            AvForm f = new AvForm();
            f.Text = nadpisNadForm;
            // The window takes the control's current size before the control is docked to fill it.
            f.ClientSize = new Size(Width, Height);
            f.StartPosition = FormStartPosition.CenterParent;
            // Enter clicks OK and Esc clicks Zrušit, so both go through the virtual click
            // handlers.
            f.AcceptButton = btnOK;
            f.CancelButton = btnZrus;
            Dock = DockStyle.Fill;
            f.Controls.Add(this);
            f.Closing += new CancelEventHandler(thisform_Closing);
            return f;
        }

        public virtual DialogResult ShowAsDialog()
        {
            thisform = sestavForm();
            // Blocks until the window closes; the result is what btnOK_Click or btnZrus_Click set.
            return thisform.ShowDialog();
        }

        /// <summary>
        /// Zobrazí dialog v nemodálním okně (oproti ShowAsDialog).
        /// </summary>
        protected void ShowNemodalne()
        {
            thisform = sestavForm();
            thisform.Show();
        }

        protected virtual void btnOK_Click(object sender, EventArgs e)
        {
            // Before any show, the click does nothing.
            if (thisform != null)
            {
                thisform.DialogResult = DialogResult.OK;
                thisform.Close();
            }
        }

        protected virtual void btnZrus_Click(object sender, EventArgs e)
        {
            if (thisform != null)
            {
                thisform.DialogResult = DialogResult.Cancel;
                thisform.Close();
            }
        }

        private void thisform_Closing(object sender, CancelEventArgs e)
        {
            // A handler that sets e.Cancel keeps the window open.
            if (ClosingForm != null)
                ClosingForm(this, e);
        }
    }
}
