/*
 * Concrete agenda class whose only member forwards the agenda definition to AgendaCilGen.
 */
using System.Windows.Forms;
using System.Windows.Controls;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    public class AgendaCil : AgendaCilGen
    {
        public AgendaCil(IDefiniceAgendy agenda) : base(agenda) { }
    }
}
