/*
 * Server-side singleton operations for DMS documents: downloading a URL into a server file, saving
 * a document together with its single database file, and deleting a document while clearing the
 * owning entity's link to it. Save and delete run inside the document's transaction, roll back on
 * any exception and rethrow it.
 */
#region

#region NameSpace

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using CYVETO.Sys.FileManagementSystem;

#endregion

#endregion

namespace CYVETO.DMS
{
    [ServerSide(ServerMode.Singl)]
    public class cDokumentDMSSingle : cBaseForSingl
    {
        #region Metody

        [MethodSingl]
        public void DownloadBytes(string urlFrom, string serverFileName)
        {
            FileStream serverFile = null;

            try
            {
                // FileStream does not create missing folders, so the directory chain is built
                // first.
                createDirectoryStructure(Path.GetDirectoryName(serverFileName));

                // FileMode.Create truncates an existing file of the same name.
                serverFile = new FileStream(serverFileName, FileMode.Create);

                DMSUtils.DownloadBytesToStream(urlFrom, serverFile);
            }
            finally
            {
                // Closes the stream even when the download throws; whatever was written stays on
                // disk.
                if (serverFile != null) serverFile.Close();
            }
        }

        /// <summary>
        /// Creates missing ancestors first, stopping at the path root. Example: for missing C:\a\b
        /// it recurses into C:\a, whose parent C:\ equals the root, creates C:\a, then C:\a\b.
        /// </summary>
        private void createDirectoryStructure(string dirPath)
        {
            if (!Directory.Exists(dirPath))
            {
                var parent = Path.GetDirectoryName(dirPath);
                var root = Path.GetPathRoot(parent);

                if (!parent.Equals(root, StringComparison.OrdinalIgnoreCase))
                {
                    createDirectoryStructure(parent);
                }

                Directory.CreateDirectory(dirPath);
            }
        }

        [MethodSingl]
        public string SaveDokumentDMSToSQL(cDokumentDMS dokumentDMS)
        {
            // Exactly one transport file is required; this is checked before any transaction
            // starts.
            if (dokumentDMS.TransportFiles == null || dokumentDMS.TransportFiles.Count != 1) throw new Exception("K jednomu záznamu cDokumentDMS lze připojit pouze jeden záznam cFMSSouborVDB, počet připojovaných: " + ((dokumentDMS.TransportFiles == null) ? "null" : dokumentDMS.TransportFiles.Count.ToString()));

            try
            {
                dokumentDMS.BeginTransaction();

                // For an existing document, the link rows whose CObjectID matches its ID must be
                // exactly one, and that row's Id is put on the transport file as
                // CFMSSouborVDB_id_forUpdate.
                if (!dokumentDMS.JeToNovyObjekt)
                {
                    List<cFMSSouborVDBAgendaP2O> o = cFMSSouborVDBAgendaP2O.GetListFromDBStore(dokumentDMS.SessionId, null, HL => HL.CObjectID.ToString() == dokumentDMS.ID);

                    if (o == null || o.Count != 1) throw new Exception("K jednomu záznamu cDokumentDMS ('" + dokumentDMS.ID + "') není připojen právě jeden záznam cFMSSouborVDB, což není přípustné. Počet připojených: " + ((o == null) ? "null" : o.Count.ToString()));

                    dokumentDMS.TransportFiles.First().CFMSSouborVDB_id_forUpdate = o.First().Id;
                }

                dokumentDMS.ServerSave();
                dokumentDMS.CommitTransaction();
            }
            catch (Exception)
            {
                dokumentDMS.RollbackTransaction();
                throw;
            }

            // Returns the document's ID as it stands after ServerSave.
            return dokumentDMS.ID;
        }

        [MethodSingl]
        public IObjectDMS DeleteCDokumentDMSAndClearRelation(IObjectDMS primaryEntity, cDokumentDMS dokumentDMS)
        {
            // Started outside the try, so a failure here is not rolled back.
            dokumentDMS.BeginTransaction();

            try
            {
                //ochrana proti případu, kdy se uživatel snaží smazat dokument, který není z jeho entity
                primaryEntity.ServerLoad(primaryEntity.ID);
                // The entity must point to this document; otherwise the exception rolls back and
                // nothing is deleted.
                if (primaryEntity != null && primaryEntity.CDokumentDMS_ID == dokumentDMS.ID)
                {
                    primaryEntity.CDokumentDMS_ID = null;
                    primaryEntity.ServerSave();
                }
                else if (primaryEntity != null)
                {
                    throw new Exception("Dokument cDokumentDMS ('" + dokumentDMS.ID + "') nepatří k dané entitě, akce byla zrušena.");
                }

                // In SQL mode the stored file records are invalidated with a note naming the
                // document and entity; a missing file aborts the whole delete.
                if (DMSUtils.SaveDocumentsToSQLInsteadOfELO(dokumentDMS.SessionId))
                {
                    string s = "Deleted cDokumentDMS_id: " + dokumentDMS.ID + ", ";

                    if (primaryEntity != null)
                    {
                        s += primaryEntity.SQLObjectName + ": " + primaryEntity.ID + ", ";
                    }

                    DMSDocumentInDB file = DMSDocumentInDB.GetDMSFilesInfoFromDB(dokumentDMS.ID, dokumentDMS.SessionId);
                    if (file == null)
                    {
                        throw new Exception("Připojený soubor v DB nenalezen, akce byla zrušena.");
                    }

                    file.SetValidateInvalidateForAllDocuments(false, dokumentDMS.SessionId, s);
                }

                // Deletion follows unlinking, and the caller gets back the entity with its link
                // cleared.
                dokumentDMS.ServerHardDelete(dokumentDMS.ID);

                dokumentDMS.CommitTransaction();
            }
            catch (Exception)
            {
                dokumentDMS.RollbackTransaction();
                throw;
            }

            return primaryEntity;
        }

        #endregion
    }
}
