using System.Collections.Generic;

namespace CYVETO.MileRio
{
    /// <summary>
    /// An object the data provider reads or saves by SQL text it gives itself instead of by the object name.
    /// </summary>
    public interface IDirectSQL
    {
        bool UkladatPrimoPresSQL { get; }
        string KompletniDotaz { get; }
        string ModulProViditelnost { get; }
        string NazevPropertyProViditelnost { get; }
        Dictionary<string, string> InsertValuesSQL { get; }
        List<string> OnlySelectColumns { get; }
    }
}
