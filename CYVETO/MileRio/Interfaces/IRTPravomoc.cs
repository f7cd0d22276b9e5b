/*
 * Declares a contract holding one database-typed guid that can be read and written.
 */
namespace CYVETO.MileRio.Interfaces
{
    public interface IRTPravomoc
    {
        DBGuid CRTRozpisCerpani_id { get; set; }

    }
}
