/*
 * Read-only set of two ids and the PridatDoSkupiny flag, the same inputs that ICUTOperace takes.
 */
namespace CYVETO.MileRio.CInterfaces
{
    public interface ICUzivatelSkupina
    {
        DBGuid CUzivatel_id { get; }
        DBGuid CSkupinaUziv_id { get; }
        bool PridatDoSkupiny { get; }
    }
}
