using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Popisek formuláře. GuidProText je klíč textu popisku (text samotný nese Text).
    /// </summary>
    public class AvLabel : Label
    {
        private string guidProText = "";

        public string GuidProText
        {
            get { return guidProText; }
            set { guidProText = value; }
        }
    }
}
