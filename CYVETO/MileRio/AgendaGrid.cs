using System.Collections;

namespace CYVETO.MileRio
{
    /// <summary>
    /// The grid agenda the generated agendas derive from (AgendaProjektGen, AgendaCilGen, ...): an
    /// AgendaGridBase with its three constructors.
    /// </summary>
    public class AgendaGrid : AgendaGridBase
    {
        public AgendaGrid(PraAgenda.NoInitializeEnum ee) : base(ee) { }

        public AgendaGrid(IDefiniceAgendy agenda) : base(agenda) { }

        public AgendaGrid(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
            : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou) { }
    }
}
