/*
 * Carries a fixed message and no other data.
 */
namespace CYVETO.MileRio.Exceptions
{
    public class POUzivatelNeprihlasenException : System.Exception
    {
        public POUzivatelNeprihlasenException()
            : base("Uživatel není přihlášen k žádné pokladně.")
        {
        }
    }
}
