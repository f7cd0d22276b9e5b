
/*
 * Declares a GenerovatPopis flag, a method returning a description string, and a read-only Vnorit
 * flag.
 */
namespace CYVETO.XAMLControls.Interfaces
{
    public interface ISelfDescription
    {
        bool GenerovatPopis { get; set; }
        string VratPopisProAnalytiky();
        bool Vnorit { get; }
    }
}
