using CYVETO.MileRio.CYVETODataProviders.Utils;

namespace CYVETO.MileRio.CYVETODataProviders
{
    /// <summary>
    /// A database provider of one database connection (the SQL Server provider of the application server):
    /// reads and executes requests, holds the transaction of a session. This program has none (it runs
    /// without database).
    /// </summary>
    public interface ISSWDataProvider
    {
        CYVETOTransactionInfo TransactionInfo { get; }
        CYVETODataProviderReturnValue GetData(CYVETODataProviderRequestParams parameters);
        CYVETODataProviderReturnValue GetRowsCount(CYVETODataProviderRequestParams parameters);
        void ExecuteNonQuery(CYVETODataProviderRequestParams parameters);
        void BeginTransaction(CYVETODataProviderTranParams parameters);
        void CommitTransaction();
        void RollbackTransaction();
        string GetConnectionString();
        string GetLastExecErrorRequestText();
        void KillProcess(CYVETODataProviderKillProcessParams parameters);
    }
}
