using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Filtr s výběrem více hodnot číselníku v sestavě (AvCiselnik.MultiCiselnikVSestave); formuláře ho
    /// zatím jen přiřazují (null).
    /// </summary>
    public class ObecnyMultiselectWhere : AvUserControl
    {
    }
}
