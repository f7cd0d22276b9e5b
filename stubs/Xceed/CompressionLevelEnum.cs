// Stand-in for the compression level of the Xceed Zip library behind CYVETO.MileRio.Compression (not served here).
namespace CYVETO.MileRio.Compression
{
    public enum CompressionLevelEnum
    {
        Level9,
        Maximum
    }
}
