/*
 * Declares a validatable element: a read-only IsValid, WPF size and HorizontalAlignment, a Povinne
 * flag, two read-only error texts and NastavSe, which takes a StavyPovinne state. Width is
 * settable but Height is read-only.
 */
using System.Windows;

namespace CYVETO.XAMLControls.Interfaces
{
    public interface IIsValid
    {
        bool IsValid { get; }
        double Width { get; set; }
        double Height { get; }
        HorizontalAlignment HorizontalAlignment { get; set; }
        bool Povinne { get; set; }
        string ErrorMessageProNevyplneny { get; }
        string ErrorMessageToolTipNadVykricnikemProNevyplneny { get; }
        void NastavSe(StavyPovinne stav);
    }
}
