using System;

namespace CYVETO.MileRio
{
    /// <summary>What a bulk edit from Excel imports from one table (HromadnaUpravaResults.Dictionary by table name).</summary>
    [Serializable]
    public class ExcellSloupec
    {
    }
}
