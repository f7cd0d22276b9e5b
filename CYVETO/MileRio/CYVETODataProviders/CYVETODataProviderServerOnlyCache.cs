using System;
using System.Collections.Generic;
using CYVETO.MileRio.CYVETODataProviders.Utils;

namespace CYVETO.MileRio.CYVETODataProviders
{
    /// <summary>
    /// What the server keeps across requests: the database each session works with, the configured
    /// database connections (CYVETODb.config.xml) and the providers of sessions in a transaction. A provider
    /// (ISSWDataProvider) connects to SQL Server, which this program does not have: no provider is made,
    /// GetCYVETODataProvider says so.
    /// </summary>
    public class CYVETODataProviderServerOnlyCache
    {
        private static readonly CYVETODataProviderServerOnlyCache instance = new CYVETODataProviderServerOnlyCache();
        private readonly Dictionary<Guid, SessionConnectInfoContainer> sessionConnectInfo = new Dictionary<Guid, SessionConnectInfoContainer>();
        private CYVETODataProvidersConnectionParamsCollection connectionParams;

        private CYVETODataProviderServerOnlyCache() { }

        public static CYVETODataProviderServerOnlyCache Instance
        {
            get { return instance; }
        }

        /// <summary>The database connections the server is configured with (read on first use).</summary>
        public CYVETODataProvidersConnectionParamsCollection DefinedCYVETODataProvidersConnectionParamsCollection
        {
            get
            {
                lock (this)
                {
                    if (connectionParams == null)
                        connectionParams = new CYVETODataProvidersConnectionParamsCollection();
                    return connectionParams;
                }
            }
        }

        public SessionConnectInfoContainer GetSessionConnectInfoFromCollection(Guid sessionId)
        {
            lock (sessionConnectInfo)
            {
                SessionConnectInfoContainer info;
                return sessionConnectInfo.TryGetValue(sessionId, out info) ? info : null;
            }
        }

        /// <summary>Keeps the database of the session (replacing what was kept) and returns what is kept.</summary>
        public SessionConnectInfoContainer AddSessionConnectInfoToCollection(SessionConnectPublicInfo info, Guid sessionId)
        {
            lock (sessionConnectInfo)
            {
                SessionConnectInfoContainer container = new SessionConnectInfoContainer(info);
                sessionConnectInfo[sessionId] = container;
                return container;
            }
        }

        /// <summary>Forgets the database of the session (when the session ends).</summary>
        public void RemoveSessionConnectInfoFromCollection(Guid sessionId)
        {
            lock (sessionConnectInfo)
                sessionConnectInfo.Remove(sessionId);
        }

        /// <summary>Whether the session has a provider (in a transaction); no provider is ever made in this program.</summary>
        public bool ExistsCYVETODataProviderInTransactionInCollection(DBGuid sessionId, bool jenVTransakci)
        {
            return false;
        }

        /// <summary>Rolls back and forgets the provider of the session left in a transaction; false: there is none.</summary>
        public bool DisposeItExistsCYVETODataProviderInTransactionInCollectionAndThrowException(DBGuid sessionId, bool jenVTransakci)
        {
            return false;
        }

        /// <summary>The provider for the database of the session: there is none, the program runs without database.</summary>
        public ISSWDataProvider GetCYVETODataProvider(string dbServerName, string dbName, DBGuid sessionId, bool connectToStateServer, bool useSettingsForNonLoggedUsers)
        {
            throw new InvalidOperationException(string.Format("Program nemá připojení k databázi ({0}/{1}); běží bez databáze.", dbServerName, dbName));
        }
    }
}
