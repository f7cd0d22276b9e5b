using System;

namespace CYVETO.MileRio
{
    /// <summary>Parameters of an agenda definition (IDefiniceAgendy.Parms).</summary>
    [Serializable]
    public class ParametryProAgendu
    {
    }
}
