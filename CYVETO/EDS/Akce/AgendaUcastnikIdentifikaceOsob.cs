using System.Windows;
using System.Xaml.Schema;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    #region using

    #endregion using

    ///<summary>
    /// Definice agendy cUcastnikIdentifikaceOsob.
    ///</summary>
    public class AgendaUcastnikIdentifikaceOsob : AgendaUcastnikIdentifikaceOsobGen
    {

        #region constructor
        /// <summary>
        /// Konstruktor pro zobrazení v ad-hoc prohlížeči.
        /// </summary>
        /// <param name="agenda">Definice agendy</param>
        public AgendaUcastnikIdentifikaceOsob(IDefiniceAgendy agenda) : base(agenda) { }

        /// <summary>
        /// Konstruktor pro zobrazení v agendě.
        /// </summary>
        public AgendaUcastnikIdentifikaceOsob(PraAgenda nadAgenda, System.Collections.Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
            : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
        {
            // The caller must put "eProjekt_id" into addp. Hashtable keys compare
            // case-sensitively, and a missing key returns null, so ToString then throws
            // NullReferenceException. The value passes through its string form before the DBGuid
            // conversion.
            EProjekt_id = (DBGuid)addp["eProjekt_id"].ToString();
        }

        /// <summary>
        /// Konstruktor pro dávkové zadávání.
        /// </summary>
        /// <param name="ee">výčet.</param>
        public AgendaUcastnikIdentifikaceOsob(NoInitializeEnum ee) : base(ee) { }        
        #endregion constructor
    }
}
