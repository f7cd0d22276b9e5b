/*
 * Provides the server-side entry points for data access. Four read operations (GetData,
 * GetDataSet, GetDataTable, GetRowsCount) each come as a pair: a virtual ...ThroughProxy method
 * forwards to CYVETODataProviderSingl_Proxy, and a [MethodSingl] method does the work by creating
 * a CYVETODataProviderServerOnly for the session and delegating to it. Before a result dataset is
 * returned, it is switched to binary remoting format when AvTrace.DataSetRemotingFormat is Binary.
 * The remaining members run a non-query, read date and number settings through a stored procedure,
 * filter login thumbprints, kill SQL processes with trace logging, and return the last failed SQL
 * command of a session.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CYVETO.MileRio.CYVETODataProviders.Utils;
using System.Xml.XPath;
using System.IO.Compression;
using CYVETO.MileRio.CYVETODataProviders;
using CYVETO.Sys;

namespace CYVETO.MileRio.CYVETODataProviders
{
    [CYVETO.MileRio.Attribute.ServerSide(CYVETO.MileRio.Attribute.ServerMode.NeedServersideImplementation)]
    public class CYVETODataProviderSingl : cBaseForSingltOn
    {
        #region MarkFirstRowCYVETODataProviderSingl2

        /// <summary>
        /// metoda volana pri read ze serveru a vrati tabulku jako: <see cref="DataProviderReadReturnValType.TableOrRow"/>
        /// </summary>
        public virtual CYVETODataProviderReturnValue GetDataThroughProxy(CYVETODataProviderRequestParams parameters, DBGuid sessionId)
        {
            // Virtual, so a subclass can change how the call is routed; the proxy receives the
            // same parameters and session id that GetData takes.
            return CYVETODataProviderSingl_Proxy.GetData(parameters, sessionId);
        }

        [MethodSingl]
        public CYVETODataProviderReturnValue GetData(CYVETODataProviderRequestParams parameters, DBGuid sessionId)
        {
            // Each call creates its own provider bound to sessionId, so no provider state is
            // carried between calls.
            CYVETODataProviderServerOnly c = new CYVETODataProviderServerOnly(sessionId);
            CYVETODataProviderReturnValue val = c.GetData(parameters);
            // The format switch happens only when a dataset exists and the global setting is
            // Binary; otherwise the dataset keeps the format it came with.
            if (val.ResultDataset != null && CYVETO.Sys.AvTrace.DataSetRemotingFormat == SerializationFormat.Binary)
            {
                val.ResultDataset.CYVETOSetDataSetRemotingFormatToBinary();
            }
            return val;
        }


        /// <summary>
        /// metoda volana pri read ze serveru a vrati tabulku jako: <see cref="DataProviderReadReturnValType.Dataset"/>
        /// </summary>
        public virtual DataSet GetDataSetThroughProxy(CYVETODataProviderRequestParams parameters, DBGuid sessionId)
        {
            return CYVETODataProviderSingl_Proxy.GetDataSet(parameters, sessionId);
        }

        [MethodSingl]
        public DataSet GetDataSet(CYVETODataProviderRequestParams parameters, DBGuid sessionId)
        {
            CYVETODataProviderServerOnly c = new CYVETODataProviderServerOnly(sessionId);
            CYVETODataProviderReturnValue val = c.GetData(parameters);
            if (val.ResultDataset != null && CYVETO.Sys.AvTrace.DataSetRemotingFormat == SerializationFormat.Binary)
            {
                val.ResultDataset.CYVETOSetDataSetRemotingFormatToBinary();
            }
            return val.ResultDataset;
        }


        /// <summary>
        /// metoda volana pri read ze serveru a vrati tabulku jako: <see cref="DataProviderReadReturnValType.DataTable"/>
        /// </summary>
        public virtual DataTable GetDataTableThroughProxy(CYVETODataProviderRequestParams parameters, DBGuid sessionId)
        {
            return CYVETODataProviderSingl_Proxy.GetDataTable(parameters, sessionId);
        }

        [MethodSingl]
        public DataTable GetDataTable(CYVETODataProviderRequestParams parameters, DBGuid sessionId)
        {
            CYVETODataProviderServerOnly c = new CYVETODataProviderServerOnly(sessionId);
            CYVETODataProviderReturnValue val = c.GetData(parameters);
            if (val.ResultDataset != null && CYVETO.Sys.AvTrace.DataSetRemotingFormat == SerializationFormat.Binary)
            {
                val.ResultDataset.CYVETOSetDataSetRemotingFormatToBinary();
            }
            DataTable result = null;
            // Only the first table is returned, and it is removed from its dataset first because a
            // DataTable can belong to only one DataSet. For example, with tables A and B the
            // result is A and B is dropped. With no dataset or no tables the result is null.
            if (val != null && val.ResultDataset != null && val.ResultDataset.Tables.Count > 0)
            {
                result = val.ResultDataset.Tables[0];
                val.ResultDataset.Tables.Remove(result);
            }
            return result;
        }


        /// <summary>
        /// metoda volana read ze serveru
        /// </summary>
        public virtual int? GetRowsCountThroughProxy(CYVETODataProviderRequestParams parameters, DBGuid sessionId)
        {
            return CYVETODataProviderSingl_Proxy.GetRowsCount(parameters, sessionId);
        }

        [MethodSingl]
        public int? GetRowsCount(CYVETODataProviderRequestParams parameters, DBGuid sessionId)
        {
            CYVETODataProviderServerOnly c = new CYVETODataProviderServerOnly(sessionId);
            // Uses the provider's row-count query instead of GetData, and passes the nullable
            // RowCount through unchanged.
            CYVETODataProviderReturnValue val = c.GetRowsCount(parameters);
            return val.RowCount;
        }

        [MethodSingl]
        public void ExecuteNonQuery(CYVETODataProviderRequestParams parameters, DBGuid sessionId)
        {
            CYVETODataProviderServerOnly c = new CYVETODataProviderServerOnly(sessionId);
            c.ExecuteNonQuery(parameters);
        }
        #endregion

        [MethodSingl]
        public GetDateAndDecimalInStringFromDataStoreReturnValue GetDateAndNumberInStringFromDataStore(DBGuid sessionId)
        {
            CYVETODataProviderRequestParams parameters = new CYVETODataProviderRequestParams();
            parameters.CommandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.StoredProcedure;
            parameters.ObjectName = "ZjistiNastaveniDatumuACisla";
            // A null session id is sent to the stored procedure as DBNull instead of a Guid.
            parameters.SetParam("sessionid", (sessionId.IsNull) ? DBNull.Value : ((object)sessionId.ToGuid()));
            var server = new CYVETODataProviderServerOnly(sessionId);
            // Expects the procedure to return at least one row; Rows[0] throws if the first table
            // is empty.
            DataRow row = server.GetData(parameters).ResultDataset.Tables[0].Rows[0];
            // Both dates are cast to DateTime and then formatted with DateTime.ToString() in the
            // server's current culture, so a DBNull in either column makes the cast fail.
            return new GetDateAndDecimalInStringFromDataStoreReturnValue()
            {
                Date1 = ((DateTime)row["datum1"]).ToString(),
                Date2 = ((DateTime)row["datum2"]).ToString(),
                Number = row["PI"].ToString()
            };
        }

        /// <summary>
        /// All thumbprints which are available for login with según windows account
        /// </summary>
        [MethodSingl]
        public List<string> GetAvailableOnlyThumbprintsForLogin(IEnumerable<string> thumbPrints, string dbServerName, string dbName)
        {
            CYVETODataProviderServerOnly dataProvider;
            bool returnResultsAsDataSetToClient = false;
            // No session id is involved here; the provider is built with its boolean constructor,
            // passing false.
            dataProvider = new CYVETODataProviderServerOnly(returnResultsAsDataSetToClient);
            return dataProvider.GetAvailableOnlyThumbprintsForLogin(thumbPrints, dbServerName, dbName);
        }

        #region ExecProcedureSinglMethods

        [MethodSingl]  
        public void KillProcess(CYVETODataProviderKillProcessParams parameters, DBGuid sessionId)
        {
            try
            {
                CYVETODataProviderServerOnly provider = new CYVETODataProviderServerOnly(false);
                provider.KillProcess(parameters);
                // The success entry is written only after KillProcess returns without throwing.
                AvTrace.WriteToTrace("UkonciSQLProces, provedl: " + parameters.Executor + ", procedura: " + parameters.KillOnlyObjecName
                    + ", za session ID: " + sessionId.ToString() + ", vše za session ID: " + parameters.AllForSessionId.ToString()
                    + ", vše za všechny session ID: " + parameters.AllForAllSessionIds.ToString());
            }
            catch (Exception e)
            {
                AvTrace.WriteToTrace("UkonciSQLProces ERROR, provedl: " + parameters.Executor + ", procedura: " + parameters.KillOnlyObjecName
                    + ", za session ID: " + sessionId.ToString() + ", vše za session ID: " + parameters.AllForSessionId.ToString()
                    + ", vše za všechny session ID: " + parameters.AllForAllSessionIds.ToString() + ", ERROR: " + e.Message);
                // A bare throw keeps the original stack trace, so the caller still gets the
                // failure after it has been traced.
                throw;
            }
        }

        #endregion


        [MethodSingl]
        public string GetLastExecErrorSqlCommand(DBGuid sessionId)
        {
            string lastExecErrorSqlCommand = null;
            // For a null session the result is null and no connection info is looked up.
            if (!sessionId.IsNull)
            {
                SessionConnectInfoContainer connectInfo = CYVETODataProviderServerOnly.GetSessionConnectDetailInfo(sessionId.ToGuid());
                lastExecErrorSqlCommand = connectInfo.LastExecErrorSqlCommand;
            }
            return lastExecErrorSqlCommand;
        }
    }
}
