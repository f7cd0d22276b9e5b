using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using CYVETO.Crypto.LiebertCmd;
using CYVETO.MileRio;
using iTextSharp.text;
using iTextSharp.text.pdf;
using CYVETO.Crypto;

namespace CYVETO.WinControls.Crypto.UI
{
    /// <summary>
    /// Transport used to reach the timestamp server when signing.
    /// </summary>
    public enum TimeStampMethod
    {
        HTTP,
        HTTPS,
        TCP
    }
}
