/*
 * Concrete participant grid agenda; it only forwards both constructors to
 * AgendaProjektUcastnikTestGen, which supplies all of the grid's behaviour.
 */
using System.Windows.Forms;

namespace CYVETO.EDS.Akce
{
    public class AgendaProjektUcastnikTest: AgendaProjektUcastnikTestGen
    {
        #region konstruktoru
        public AgendaProjektUcastnikTest(CYVETO.MileRio.IDefiniceAgendy agenda)
            : base(agenda)
        {
        }

        public AgendaProjektUcastnikTest(CYVETO.MileRio.PraAgenda.NoInitializeEnum ee) : base(ee) { }
        #endregion
    }
}
