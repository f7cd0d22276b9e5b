/*
 * Declares a single readable and writable string UID property for implementers.
 */
namespace CYVETO.WinControls.Interfaces
{
    public interface IUID
    {
        string UID { get; set; }
    }
}
