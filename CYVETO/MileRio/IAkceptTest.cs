/*
 * A single void, parameterless RunAkceptTests entry point.
 */
namespace CYVETO.MileRio
{
    public interface IAkceptTest
    {
        void RunAkceptTests();
    }
}
