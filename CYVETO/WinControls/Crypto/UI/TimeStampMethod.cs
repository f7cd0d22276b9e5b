/*
 * Lists the transport choices for a time stamp request: HTTP, HTTPS or TCP.
 */
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using CYVETO.MileRio;

namespace CYVETO.WinControls.Crypto.UI
{
    public enum TimeStampMethod
    {
        HTTP,
        HTTPS,
        TCP
    }
}
