// Stand-in for the compression method of the Xceed Zip library behind CYVETO.MileRio.Compression (not served here).
namespace CYVETO.MileRio.Compression
{
    public enum CompressionMethodEnum
    {
        Deflated
    }
}
