/*
 * Declares a contract for a generic ERMS document. It is loaded by id and saved, and it can list
 * related objects. It exposes its number, transfer state, destruction data and issue date as
 * database-typed values.
 */
using System.Collections.Generic;
using static CYVETO.MileRio.CYVETODataCommunication;

namespace CYVETO.MileRio.Interfaces
{
    /// <summary>
    /// Interface problemu, obecného dokumentu ERMS
    /// </summary>
    public interface IERMSDoklad
    {
        /// <summary>
        /// Identifikátor dokladu
        /// </summary>
        string ID { get; set; }

        string ColumnCisloDokladu { get; }

        DBString CisloDokladu { get; }
        string ERMSSQLObjectName { get; }
        string DBObjectAlias { get; }

        DBString StavPrenosu { get; set; }
        DBGuid CERMSAgendaVecnaSkupina_id { get; set; }
        DBDateTime DatumZniceni { get; set; }
        DBBool DokumentZnicen { get; set; }
        DBDateTime DatumVystaveni { get; set; }

        DBString PocetListu { get; set; }

        DBGuid DokladStav_id { get; }

        void ServerLoad(string id);

        void ServerSave();

        /// <summary>
        /// Both parameters default to null, so a caller may leave out the filter and the extra
        /// provider parameters; T must derive from SmallBaseObject.
        /// </summary>
        List<T> LoadToList<T>(string _where = null, CYVETODataProviderParameters _addp = null) where T : SmallBaseObject;
    }
}
