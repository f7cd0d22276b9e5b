using CYVETO.MileRio;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Předek agend EDS. Potomek v konstruktoru obsadí menu (AvMenu), nadpis a seznam; vlastní
    /// inicializace agendy patří do InitAgenda.
    /// </summary>
    public abstract class AgendaIsprofinBase : PraAgenda
    {
        protected AgendaIsprofinBase(IDefiniceAgendy agenda)
            : base(agenda)
        {
            this.InitAgenda();
        }

        /// <summary>
        /// Inicializace agendy; volá se z konstruktoru předka, tedy dřív než tělo konstruktoru
        /// potomka.
        /// </summary>
        protected abstract void InitAgenda();

        /// <summary>
        /// Business objekt agendy; agenda bez vlastního objektu vrací null.
        /// </summary>
        public abstract cIsprofinCommunication of_getBusinessObject();
    }
}
