using System;

namespace CYVETO.MileRio
{
    /// <summary>Result kept for a call whose result is not kept (a long string or another type): only that it was called.</summary>
    [Serializable]
    public class NepodporovanyResult
    {
    }
}
