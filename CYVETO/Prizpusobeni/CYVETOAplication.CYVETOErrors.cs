namespace CYVETO.Prizpusobeni
{
    public partial class CYVETOAplication
    {
        /// <summary>
        /// Hlášení chyb uživateli rozhraní: CYVETO.MileRio.CYVETOError (jeho statické UserErrors pod tímto jménem).
        /// </summary>
        public class CYVETOErrors : CYVETO.MileRio.CYVETOError
        {
        }
    }
}
