/*
 * Enumerates the poAkci values passed to IusrHlavickaDokladu's load and data-to-form steps,
 * numbered from zero in declaration order.
 */
using System.Windows.Forms;


using CYVETO.WinControls.Custom;

namespace CYVETO.XAMLControls.BasicForms
{
    public enum DataDoFormuPoAkciEnum
    {
        PriPrvnimZobrazeniFormulare,
        PoUlozitOnly,
        PoUlozitAPridat,
        PoUlozitAPridatDoklad,
        PoUlozitAPridatRadek,
        PoUlozitAPridatKopii
    }
}
