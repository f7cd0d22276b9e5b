/*
 * Runs both directions of a data synchronization from the source side and writes all steps into
 * one shared log builder. First the target's checksums decide what the source exports and the
 * target imports. Then the source's checksums decide what the target returns and the source
 * imports.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CYVETO.MileRio;

namespace CYVETO.Sys.SynchroDat
{
    /// <summary>
    /// Zdrojová strana synchronizace dat: pošle cíli data, která se u něj liší od jeho kontrolních
    /// součtů (EXPORT), a od cíle převezme data, která se liší od součtů zdroje (IMPORT).
    /// </summary>
    [MileRio.Attribute.ServerSide(MileRio.Attribute.ServerMode.ClientSync)]
    class cSynchronizaceDatZdrojSingl : cBaseForSingl
    {
        [MethodSingl]
        public void ExportImport(DBGuid sId, string skupina = null)
        {
            StringBuilder log = new StringBuilder();
            try
            {
                Dictionary<string, Dictionary<string, string>> souctyCile = cSynchronizaceDatCilSingl_Proxy.PripravKontrolniSouctyProImport(skupina);
                Dictionary<string, Dictionary<string, Dictionary<string, object>>> dataProCil = cSynchroDatUtils.PripravaDatProExport(sId, log, souctyCile, skupina);
                cSynchronizaceDatCilSingl_Proxy.NaimportujDataDoDB(dataProCil, skupina);

                Dictionary<string, Dictionary<string, string>> souctyZdroje = cSynchroDatUtils.PripravKontrolniSouctyProImport(sId, log, skupina);
                Dictionary<string, Dictionary<string, Dictionary<string, object>>> dataZCile = cSynchronizaceDatCilSingl_Proxy.VratDataExport(souctyZdroje, skupina);
                cSynchroDatUtils.NaimportujDataDoDB(sId, log, dataZCile, skupina);

                // The log is saved once, labelled OK or Error; on failure it holds the steps
                // logged up to the exception.
                cSynchroDatUtils.UlozLog(sId, log, "ExportImport - zdroj - OK", null);
            }
            catch (Exception e)
            {
                cSynchroDatUtils.UlozLog(sId, log, "ExportImport - zdroj - Error", e);
                // Rethrown after logging, so the caller still sees the failure.
                throw;
            }
        }
    }
}
