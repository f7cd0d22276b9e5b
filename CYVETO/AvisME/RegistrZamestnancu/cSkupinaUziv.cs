/*
 * Declares cSkupinaUziv as a public class with no fields or methods.
 */
namespace CYVETO.AvisME.RegistrZamestnancu
{
    
    
    public class cSkupinaUziv
    {
    }
}
