/*
 * Concrete agenda class that only forwards its definition to AgendaParametrGen.
 */
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    public class AgendaParametr : AgendaParametrGen
    {
        public AgendaParametr(IDefiniceAgendy agenda) : base(agenda) { }
    }
}
