/*
 * Extends IDetailForm with a settable IfrmDoklad reference, a SmallBaseObject getter method and a
 * readable and writable Nacteno flag.
 */
using CYVETO.MileRio;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.XAMLControls.Interfaces
{
    public interface IusrDetailRadku : IDetailForm
    {
        IfrmDoklad DokladForm { get; set; }
        SmallBaseObject GetSmallBaseProtozeBug();
        bool Nacteno { get; set; }
    }
}
