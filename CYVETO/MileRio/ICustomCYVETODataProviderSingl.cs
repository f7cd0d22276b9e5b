/*
 * Exposes a provider's System.Type together with an instance of CYVETODataProviderSingl.
 */
namespace CYVETO.MileRio
{
    public interface ICustomCYVETODataProviderSingl
    {
        System.Type CustomCYVETODataProviderSinglType { get; }
        CYVETODataProviders.CYVETODataProviderSingl CustomCYVETODataProviderSingl { get; }
    }
}
