/*
 * Each setter calls Invalidate, so changing the flag or the thickness repaints the control at
 * once. OnPaint disposes its pen after each paint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Vodorovná dělicí čára; Av3Defect kreslí pod ní světlou linku (vzhled vyrytí).
    /// </summary>
    public class AvLine : Control
    {
        private bool av3Defect;
        private int tloustkaCary = 1;

        public bool Av3Defect
        {
            get { return av3Defect; }
            set { av3Defect = value; Invalidate(); }
        }

        public int TloustkaCary
        {
            get { return tloustkaCary; }
            set { tloustkaCary = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Integer middle of the control. With Height 10 and thickness 1, the main line is at y
            // 5 and the white line at y 6.
            int y = Height / 2;
            using (Pen pero = new Pen(ForeColor, tloustkaCary))
                e.Graphics.DrawLine(pero, 0, y, Width, y);
            if (av3Defect)
                e.Graphics.DrawLine(Pens.White, 0, y + tloustkaCary, Width, y + tloustkaCary);
        }
    }
}
