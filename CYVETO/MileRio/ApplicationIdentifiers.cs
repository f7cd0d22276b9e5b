/*
 * Reports whether the identifier of the running application, read from the shared CYVETOAplication
 * instance, equals PeltaVan; the class is used only through its static method.
 */
namespace CYVETO.MileRio
{
    public class ApplicationIdentifiers
    {
        private ApplicationIdentifiers()
        {
        }

        public static bool IsPeltaVan()
        {
            bool result = false;

            if (CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier == CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.PeltaVan)
                result = true;

            return result;
        }
    }
}
