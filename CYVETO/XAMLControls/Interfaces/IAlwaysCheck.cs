/*
 * Declares one readable and writable bool, Kontrolovat, for implementers.
 */
namespace CYVETO.XAMLControls.Interfaces
{
    public interface IAlwaysCheck
    {
        bool Kontrolovat { get; set; }
    }
}
