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

        /// <summary>
        /// Mapování sloupců seznamu agendy na sloupce v SQL (název v seznamu → výraz v SQL);
        /// agenda bez vlastního mapování vrací prázdné, sloupec se pak jmenuje v SQL stejně.
        /// </summary>
        public virtual IsHash of_GetSQLColumnMapping()
        {
            return new IsHash();
        }

        /// <summary>
        /// Sloupce seznamu agendy: názvy v datech a odpovídající nadpisy; agenda bez vlastních
        /// sloupců nevrací žádné.
        /// </summary>
        public virtual void of_GetColumnMapings(out string[] dataSetNames, out string[] publicNames)
        {
            dataSetNames = new string[0];
            publicNames = new string[0];
        }

        /// <summary>
        /// Úprava sloupců z of_GetColumnMapings (např. podle práv nebo stavu agendy); bez úprav
        /// zůstávají, jak jsou.
        /// </summary>
        public virtual void of_ModifyColumnMapings(ref string[] dataSetNames, ref string[] publicNames)
        {
        }
    }
}
