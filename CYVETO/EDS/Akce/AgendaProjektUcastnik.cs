/*
 * Concrete agenda class that only forwards its definition to AgendaProjektUcastnikGen.
 */
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    public class AgendaProjektUcastnik : AgendaProjektUcastnikGen
    {
        public AgendaProjektUcastnik(IDefiniceAgendy agenda) : base(agenda) { }
    }
}
