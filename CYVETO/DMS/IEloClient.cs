using CYVETO.MileRio;

namespace CYVETO.DMS
{
    /// <summary>
    /// ze všeho nejdřív je potřeba vytvořit tuto instanci - EloClient,
    /// přes ní ihned je udělat Login()
    /// následně je možne vyhledávat/vytvářet/checkovat jednotlivé EloDocumenty
    /// </summary>
    public interface IEloClient
    {
        /// <summary>
        /// Per the type summary, Login must be called right after construction and before any
        /// document lookup, creation or check-in.
        /// </summary>
        EloLoginProfile LoginProfile { get; }
        /// <summary>
        /// After Dispose, IsDisposed lets callers tell whether the instance can still be used.
        /// </summary>
        void Dispose();
        bool IsDisposed { get; }
        void Login();
        EloDocumentContainer GetDocumentById(DBGuid id);
        void CheckInDocument(EloDocumentContainer container);
        /// <summary>
        /// The search returns a single container, not a list, even for a full-text search.
        /// </summary>
        EloDocumentContainer GetDocumentsByFulltext(DBGuid sessionId, string searchString, string dokumentType);
        void DeleteDocument(DBGuid id);
    }
}
