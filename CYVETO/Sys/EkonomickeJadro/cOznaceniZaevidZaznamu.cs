/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace CYVETO.Sys.EkonomickeJadro
{
    class cOznaceniZaevidZaznamu
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public cOznaceniZaevidZaznamu()
        {
        }
    }
}
