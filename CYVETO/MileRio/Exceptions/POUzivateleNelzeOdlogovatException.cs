/*
 * Prefixes the given details with a fixed first line and a CRLF.
 */
namespace CYVETO.MileRio.Exceptions
{
    public class POUzivateleNelzeOdlogovatException : System.Exception
    {
        public POUzivateleNelzeOdlogovatException(string podrobnosti)
            : base("Uživatele nelze odlogovat.\r\n" + podrobnosti)
        {
        }
    }
}
