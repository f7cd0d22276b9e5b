using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Pole pro heslo: znaky se nezobrazují, Password je zadané heslo. CryptedText drží heslo v zašifrované
    /// podobě (jak je uloženo v nastavení). DefaultBorderStyle je rámeček, ke kterému se pole vrací.
    /// </summary>
    public class AvPasswordBox : AvTextBox
    {
        private string cryptedText = "";
        private BorderStyle defaultBorderStyle = BorderStyle.Fixed3D;

        public AvPasswordBox()
        {
            UseSystemPasswordChar = true;
        }

        public string Password
        {
            get { return Text; }
            set { Text = value; }
        }

        public string CryptedText
        {
            get { return cryptedText; }
            set { cryptedText = value; }
        }

        public BorderStyle DefaultBorderStyle
        {
            get { return defaultBorderStyle; }
            set
            {
                defaultBorderStyle = value;
                BorderStyle = value;
            }
        }
    }
}
