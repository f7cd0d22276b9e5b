/*
 * Read-only contract that exposes a DBDecimal total and a DBInt number.
 */
namespace CYVETO.MileRio.CInterfaces
{
    public interface ICPKDoklad
    {
        DBDecimal CastkaCelkem { get; }
        DBInt CisloDokladu { get; }
    }
}
