using CYVETO.WinControls.Filter;

namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Prvek filtru, který nabízí operátor výčet (in) s výběrem hodnot sloupce podle DefiniceEnum.
    /// </summary>
    public interface IVycetWhere
    {
        cDefiniceEnum DefiniceEnum { get; set; }

        bool ZobrazitOperatorVycet { get; set; }
    }
}
