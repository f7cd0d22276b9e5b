/*
 * Concrete agenda class that only forwards its definition to AgendaIndikatorGen.
 */
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    public class AgendaIndikator : AgendaIndikatorGen
    {
        public AgendaIndikator(IDefiniceAgendy agenda) : base(agenda) { }
    }
}
