/*
 * Read-only contract that exposes a DBDecimal total and a DBString number.
 */
namespace CYVETO.MileRio.CInterfaces
{
    public interface ICZadanka
    {
        DBDecimal CastkaCelkem { get; }
        DBString Cislo { get; }
    }
}
