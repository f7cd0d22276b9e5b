using System;

namespace CYVETO.MileRio.CYVETODataProviders.Utils
{
    /// <summary>Two dates and a number as the database server writes them (its date and number format).</summary>
    [Serializable]
    public class GetDateAndDecimalInStringFromDataStoreReturnValue
    {
        public string Date1 { get; set; }
        public string Date2 { get; set; }
        public string Number { get; set; }
    }
}
