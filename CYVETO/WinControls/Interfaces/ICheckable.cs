/*
 * Adds validation members to IAutofillControl: the Povinne flag, an IsValid check, two message
 * strings and a settable AvPictureBox.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Interfaces
{
    public interface ICheckable:IAutofillControl
    {
        bool Povinne { get; set; }

        bool IsValid();

        string ErrorMessageProNevyplneny { get; }
        string ErrorMessageToolTipNadVykricnikemProNevyplneny { get; }
        AvPictureBox PictureBoxProNevyplneny { get; set; }
    }
}
