using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Obrázek; Skryta = true jej schová (vykřičník u nevyplněného povinného pole).
    /// </summary>
    public class AvPictureBox : PictureBox
    {
        public bool Skryta
        {
            get { return !Visible; }
            set { Visible = !value; }
        }
    }
}
