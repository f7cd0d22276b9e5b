using System;

namespace CYVETO.MileRio
{
    /// <summary>Result kept for a call that returned nothing: the method was called (a repeated call of the same action is not run again).</summary>
    [Serializable]
    public class MetodaBylaZavolana
    {
    }
}
