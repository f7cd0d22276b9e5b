using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.MileRio;
using CYVETO.Sys.FileManagementSystem;

namespace CYVETO.DMS
{
    /// <summary>
    /// The files of a DMS document kept in the database instead of ELO (DMSUtils.SaveDocumentsToSQLInsteadOfELO):
    /// cDokumentDMS stores them through the file management system (FMS) under the document's id.
    /// </summary>
    public class DMSDocumentInDB
    {
        private readonly List<Guid> cFMSSouborVDB_ids;

        private DMSDocumentInDB(List<Guid> cFMSSouborVDB_ids)
        {
            this.cFMSSouborVDB_ids = cFMSSouborVDB_ids;
        }

        /// <summary>The document's files in the database; null when it has none.</summary>
        public static DMSDocumentInDB GetDMSFilesInfoFromDB(string cDokumentDMS_id, DBGuid sessionId)
        {
            List<cFMSSouborVDBAgendaP2O> soubory = CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystemSingle_Proxy.GetAttachmentsInfoOnly(cDokumentDMS_id, sessionId);
            if (soubory == null || soubory.Count == 0)
                return null;
            return new DMSDocumentInDB(soubory.Select(s => s.Id.ToGuid()).ToList());
        }

        /// <summary>Makes all the document's files valid or invalid; the text goes before their names.</summary>
        public void SetValidateInvalidateForAllDocuments(bool validate, DBGuid sessionId, string addNamePrefix)
        {
            CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystemSingle_Proxy.SetInvalidateForAllDocuments(cFMSSouborVDB_ids, validate, sessionId, addNamePrefix);
        }
    }
}
