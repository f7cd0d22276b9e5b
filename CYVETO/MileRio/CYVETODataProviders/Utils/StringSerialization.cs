
/*
 * Defines the control characters that separate columns and rows when data is flattened into one
 * string.
 */
namespace CYVETO.MileRio.CYVETODataProviders.Utils
{
    public class StringSerialization
    {
        public const char ColumnsCharSeparator = (char)17;
        public const char RowsCharSeparator = (char)16;
    }
}
