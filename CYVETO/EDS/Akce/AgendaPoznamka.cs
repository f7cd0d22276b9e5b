/*
 * Concrete agenda class that only forwards its definition to AgendaPoznamkaGen.
 */
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    public class AgendaPoznamka : AgendaPoznamkaGen
    {
        public AgendaPoznamka(IDefiniceAgendy agenda) : base(agenda) { }
    }
}
