/*
 * Declares a contract with one parameterless call that informs the user about messages.
 */
namespace CYVETO.Sys.CykloInterfaces
{

    public interface IZpravaInfoCall
    {
        void InformujUzivateleOZpravach();

    }
}
