/*
 * Exposes three remotely callable operations for data synchronization: return changed data for
 * export, return hash sums for import, and import received data. Each call logs in automatically
 * as "ExportImportSynchroDat", delegates to cSynchroDatUtils with a fresh log buffer, and saves
 * that log as OK or Error. Errors are then rethrown, and the session is logged out in finally.
 * GetDifferentCallProcedure sends these calls through CallProcedureSynchronizaceDat and its
 * "SynchroDat" endpoint.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CYVETO.MileRio;
using System.Security.Cryptography;
using System.Data.SqlClient;

namespace CYVETO.Sys.SynchroDat
{
    [MileRio.Attribute.ServerSide(MileRio.Attribute.ServerMode.ClientSync)]
    class cSynchronizaceDatCilSingl : cBaseForSingl, IDifferentCallProcedure
    {
        /// <summary>
        /// Takes the other side's hash maps and returns only new, changed or deleted records per
        /// definition.
        /// </summary>
        [MethodSingl]
        public Dictionary<string, Dictionary<string, Dictionary<string, object>>> VratDataExport(Dictionary<string, Dictionary<string, string>> kSoucty, string skupina = null)
        {
            // Login runs before the try, so if it throws, no log is saved and no logout is
            // attempted.
            DBGuid sId = (DBGuid)AutoLogin.Login("ExportImportSynchroDat");

            StringBuilder log = new StringBuilder();

            try
            {
                Dictionary<string, Dictionary<string, Dictionary<string, object>>> dataKPreneseni = cSynchroDatUtils.PripravaDatProExport(sId, log, kSoucty, skupina);

                cSynchroDatUtils.UlozLog(sId, log, "VratDataExport - cil - OK", null);

                return dataKPreneseni;
            }
            catch (Exception e)
            {
                cSynchroDatUtils.UlozLog(sId, log, "VratDataExport - cil - Error", e);
                // The log is saved before the rethrow, so the caller gets the original exception
                // and the record of it is kept.
                throw;
            }
            finally
            {
                AutoLogin.Logout(sId.ToGuid());
            }
        }

        /// <summary>
        /// Returns, per IMPORT definition, record id mapped to hash; these maps are the input that
        /// VratDataExport expects.
        /// </summary>
        [MethodSingl]
        public Dictionary<string, Dictionary<string, string>> PripravKontrolniSouctyProImport(string skupina = null)
        {
            DBGuid sId = (DBGuid)AutoLogin.Login("ExportImportSynchroDat");

            StringBuilder log = new StringBuilder();

            try
            {
                var dicVsechnySoucty = cSynchroDatUtils.PripravKontrolniSouctyProImport(sId, log, skupina);

                cSynchroDatUtils.UlozLog(sId, log, "PripravKontrolniSouctyProImport - cil - OK", null);
                
                return dicVsechnySoucty;
            }
            catch (Exception e)
            {
                cSynchroDatUtils.UlozLog(sId, log, "PripravKontrolniSouctyProImport - cil - Error", e);
                throw;
            }
            finally
            {
                AutoLogin.Logout(sId.ToGuid());
            }

        }

        /// <summary>
        /// Receives the maps produced by VratDataExport; a null property map marks a record to
        /// delete.
        /// </summary>
        [MethodSingl]
        public void NaimportujDataDoDB(Dictionary<string, Dictionary<string, Dictionary<string, object>>> dataKUlozeni, string skupina = null)
        {
            DBGuid sId = (DBGuid)AutoLogin.Login("ExportImportSynchroDat");

            StringBuilder log = new StringBuilder();

            try
            {
                cSynchroDatUtils.NaimportujDataDoDB(sId, log, dataKUlozeni, skupina);

                cSynchroDatUtils.UlozLog(sId, log, "NaimportujDataDoDB - cil - OK", null);
            }
            catch (Exception e)
            {
                cSynchroDatUtils.UlozLog(sId, log, "NaimportujDataDoDB - cil - Error", e);
                throw;
            }
            finally
            {
                AutoLogin.Logout(sId.ToGuid());
            }
        }

        #region IDifferentCallProcedure Members

        public CallProcedure GetDifferentCallProcedure()
        {
            return new CallProcedureSynchronizaceDat();
        }

        #endregion
    }
}
