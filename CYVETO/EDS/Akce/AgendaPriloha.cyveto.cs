/*
 * Builds a sub-agenda of attachments. When it is opened from a parent agenda, it takes the project
 * ID from the parameters.
 */
using System.Collections;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Vztah k přílohám
    /// </summary>
    public class AgendaPriloha : AgendaPrilohaGen
    {
        public AgendaPriloha(IDefiniceAgendy agenda) : base(agenda)
        {
        }

        public AgendaPriloha(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou) : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
        {
            // addp must hold "eProjekt_id"; if the key is missing, the lookup gives null and
            // ToString throws.
            EProjekt_id = (DBGuid)addp["eProjekt_id"].ToString();
        }

        public AgendaPriloha(PraAgenda.NoInitializeEnum ee) : base(ee)
        {
        }
    }
}
