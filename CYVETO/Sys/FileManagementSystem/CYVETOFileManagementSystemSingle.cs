/*
 * Server-side operations on stored file attachments (cFMSSouborVDB rows) that are linked to an
 * owning object through CObjectID. Callers can list attachments, change their validity, delete
 * them, and save or overwrite file content. SaveFiles applies a batch of client-side changes:
 * entries marked Deleted are hard-deleted, and entries marked Added go through
 * SaveNewOrOverrideExistingFile. That method updates the row found by getCFMSSouborIDServerOnly or
 * inserts a new one through SaveFile. Both save paths check the optional converted or signed
 * content the same way before calling OtestujVelikost and ServerSave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using System.Xml.Serialization;
using System.IO.Compression;
using CYVETO.Prizpusobeni;
using static CYVETO.MileRio.CYVETODataCommunication;
using System.Linq.Expressions;

namespace CYVETO.Sys.FileManagementSystem
{
    [ServerSide(ServerMode.Singl)]
    internal class CYVETOFileManagementSystemSingle : cBaseForSingl
    {
        [MethodSingl]
        public void SetInvalidateForAllDocuments(List<Guid> cFMSSouborVDB_ids, bool validate, DBGuid sessionId, string addNamePrefix = null)
        {
            // This instance only carries the transaction; each id is loaded into its own instance
            // inside the loop.
            cFMSSouborVDB server_doc = new cFMSSouborVDB(sessionId);
            try
            {
                server_doc.BeginTransaction();
                cFMSSouborVDB_ids.ForEach(f =>
                        {
                            cFMSSouborVDB doc = new cFMSSouborVDB(sessionId);
                            doc.ServerLoad(f.ToString());
                            // Revalidating clears the end of validity; invalidating sets it to
                            // yesterday (today's date minus one day), so the document has already
                            // expired.
                            doc.PlatnostDo = validate ? (DBDateTime)(string)null : (DBDateTime)DateTime.Now.Date.AddDays(-1.0);
                            // The prefix is prepended to the stored name, so prefix "X_" turns
                            // "a.pdf" into "X_a.pdf".
                            if (!string.IsNullOrWhiteSpace(addNamePrefix)) { doc.NazevSouboru = (DBString)addNamePrefix + doc.NazevSouboru; }
                            doc.ServerSave();
                        });
                server_doc.CommitTransaction();
            }
            catch
            {
                // A failure on any id rolls back and rethrows the original exception to the
                // caller.
                server_doc.RollbackTransaction();
                throw;
            }
        }

        [MethodSingl]
        public List<cFMSSouborVDBAgendaP2O> GetAttachmentsInfoOnly(DBGuid cObject_id, DBGuid sessionId, bool pouzePlatne = false)
        {
            // Ids are compared as strings; pouzePlatne adds CYVETOExpressionIsAktual to the
            // filter.
            if (pouzePlatne)
                return cFMSSouborVDBAgendaP2O.GetListFromDBStore(sessionId, null, (HL => (HL.CObjectID.ToString() == cObject_id.ToString()) && HL.CYVETOExpressionIsAktual()));
            else
                return cFMSSouborVDBAgendaP2O.GetListFromDBStore(sessionId, null, (HL => (HL.CObjectID.ToString() == cObject_id.ToString())));
        }

        [MethodSingl]
        public List<cFMSSouborVDB> GetLoadedAttachments(DBGuid cObject_id, DBGuid sessionId, bool pouzePlatne = false)
        {
            // Uses the same filter as GetAttachmentsInfoOnly but returns cFMSSouborVDB rows
            // through LoadToList instead of the P2O listing.
            if (pouzePlatne)
                return cFMSSouborVDB.LoadToList(sessionId, (HL => (HL.CObjectID.ToString() == cObject_id.ToString()) && HL.CYVETOExpressionIsAktual()));
            else
                return cFMSSouborVDB.LoadToList(sessionId, (HL => (HL.CObjectID.ToString() == cObject_id.ToString())));
        }

        [MethodSingl]
        public int DeleteAllAttachments(DBGuid cObject_id, DBGuid sessionId)
        {
            int delete_result = 0;
            var del_attachments =
                    cFMSSouborVDB.LoadToList(sessionId, (HL => (HL.CObjectID.ToString() == cObject_id.ToString())));
            // Returns 0 when nothing matches; otherwise it returns the number of rows that were
            // hard-deleted.
            if ((del_attachments != null) && (del_attachments.Count > 0))
            {
                del_attachments.ForEach(att => att.ServerHardDelete());
                delete_result = del_attachments.Count;
            }
            return delete_result;
        }

        [MethodSingl]
        public void SetValidity(DBGuid cFMSSouborVDB_id, DBDateTime platnostOd, DBDateTime platnostDo, DBGuid sessionId)
        {
            cFMSSouborVDB doc = new cFMSSouborVDB(sessionId);
            // Both validity bounds are replaced with the passed values.
            doc.ServerLoad(cFMSSouborVDB_id.ToString());
            doc.PlatnostOd = platnostOd;
            doc.PlatnostDo = platnostDo;
            doc.ServerSave();
        }

        [MethodSingl]
        public void SaveFiles(IOneFileTransportObject _baseObject)
        {
            // With no TransportFiles nothing happens, and files in states other than Deleted or
            // Added are ignored. All deletions run before any additions.
            if (_baseObject.TransportFiles != null)
            {
                //smaz soubory oznacene k odmazani
                var _smazSoubor = _baseObject.TransportFiles.Where(p => p.OneFileState == OneFileStateEnum.Deleted);
                foreach (var _soubor in _smazSoubor)
                {
                    OneFile _jedenF = _soubor;
                    // Strips the deletion marker from the name before the lookup; this changes the
                    // OneFile itself.
                    _jedenF.FileName = _jedenF.FileName.Replace(OneFile.KeSmazaniText, "");
                    // The cast throws if the transport object is not a SmallBaseObject.
                    cFMSSouborVDB add_doc = getCFMSSouborIDServerOnly((SmallBaseObject)_baseObject, _jedenF);
                    // A file with no matching row is skipped.
                    if (add_doc != null)
                        add_doc.ServerHardDelete();
                }
                //pridej nove v archivu
                var _soubory = _baseObject.TransportFiles.Where(p => p.OneFileState == OneFileStateEnum.Added);
                foreach (var _soubor in _soubory)
                {
                    OneFile _jedenF = _soubor;
                    SaveNewOrOverrideExistingFile((SmallBaseObject)_baseObject, _jedenF);
                }
            }
        }

        private static cFMSSouborVDB getCFMSSouborIDServerOnly(SmallBaseObject _baseObject, OneFile _jedenF)
        {
            cFMSSouborVDB add_doc = new cFMSSouborVDB(_baseObject.SessionId);
            // Without an explicit row id, the row is found by owner id and file name, with
            // apostrophes doubled for the SQL literal, so a'b.pdf becomes a''b.pdf. The first
            // match is used, and no match gives null.
            if (_jedenF.CFMSSouborVDB_id_forUpdate.IsNull)
            {
                var exists_att = ((SmallBaseObject)add_doc).LoadToList<cFMSSouborVDB>(String.Format(" CObjectID = '{0}' and NazevSouboru = '{1}' "
                                        , _baseObject.ID, (_jedenF.FileName ?? "").Replace("'", "''")));
                if (exists_att.Count > 0) add_doc = exists_att[0];
                else add_doc = null;
            }
            else
            {
                // With an id, the row is loaded directly and returned without any check on its
                // name.
                add_doc.ServerLoad(_jedenF.CFMSSouborVDB_id_forUpdate.ToString());
            }
            return add_doc;
        }

        [MethodSingl]
        public string SaveFile(SmallBaseObject _base, OneFile _file)
        {
            cFMSSouborVDB add_doc = new cFMSSouborVDB(_base.SessionId);
            add_doc.CObjectID = (DBGuid)(string)_base.ID;
            add_doc.DatumVlozeni = (DBDateTime)Enviroment.ServerInfo.Now;
            add_doc.NazevSouboru = (DBString)_file.FileName;
            // The extension is stored lower-case and without its dot, so "Zprava.PDF" gives "pdf";
            // a name with no extension gives an empty type.
            add_doc.TypSouboru = (DBString)Path.GetExtension(_file.FileName).Trim().Trim('.').Trim().ToLower();
            add_doc.ObsahSouboru = _file.Buffer;
            //Optional extension No.2
            if (!((_file.BufferKonverzePodepsany == null || _file.BufferKonverzePodepsany.Length <= 0) && String.IsNullOrWhiteSpace( _file.TypSouboruKonverzePodepsany) && !_file.SamostatnyPodpis.HasValue))
            {
                if (String.IsNullOrWhiteSpace(_file.TypSouboruKonverzePodepsany))
                {
                    throw new Exception("Uložení zkonvertovaného dokumentu nebo samostatného podpisu bez určení typu (přípony) není přípustné (TypSouboruKonverzePodepsany).");
                }
                if (!_file.SamostatnyPodpis.HasValue)
                {
                    throw new Exception("Určete, zda se jedná o zkonvertovaný/podepsaný dokument nebo pouze o samostatný podpis v samostatném souboru.");
                }
                if (_file.BufferKonverzePodepsany == null || _file.BufferKonverzePodepsany.Length == 0)
                {
                    throw new Exception("Je nastaven typ zkonvertovaného souboru a příznak zda-li se jedná o samostatný podpis, ale nejsou předána vlastní data zkonvertovaného/podepsaného souboru, případně podpisu v samostatném souboru.");
                }
                add_doc.ObsahSouboruKonverzePodepsany = _file.BufferKonverzePodepsany;
                add_doc.TypSouboruKonverzePodepsany = (DBString)_file.TypSouboruKonverzePodepsany;
                add_doc.SamostatnyPodpis = (DBBool)_file.SamostatnyPodpis.Value;
            }
            //End Optional extension No.2
            add_doc.VazbaNaObjekt = (DBString)_base.SQLObjectName;
            add_doc.PlatnostOd = _file.PlatnostOd;
            add_doc.PlatnostDo = _file.PlatnostDo;
            add_doc.OtestujVelikost(_base);
            add_doc.ServerSave();
            // Returns the ID of the newly saved row.
            return add_doc.ID;
        }

        [MethodSingl]
        public void OverrideExistingFile(SmallBaseObject _base, string _existingID, OneFile _file)
        {
            DBGuid sessionID = _base.SessionId;
            cFMSSouborVDB add_doc = new cFMSSouborVDB(sessionID);
            add_doc.ServerLoad(_existingID);
            // Every overwrite resets the insertion date to now.
            add_doc.DatumVlozeni = (DBDateTime)Enviroment.ServerInfo.Now;
            // An empty FileName keeps the stored name and type.
            if (!string.IsNullOrEmpty(_file.FileName))
            {
                add_doc.NazevSouboru = (DBString)_file.FileName;
                add_doc.TypSouboru = (DBString)Path.GetExtension(_file.FileName).Trim().Trim('.').Trim().ToLower();
            }
            // A null or empty buffer keeps the existing content.
            if ((_file.Buffer != null) && (_file.Buffer.Length > 0)) add_doc.ObsahSouboru = _file.Buffer;
            //Optional extension No.2
            if (!((_file.BufferKonverzePodepsany == null || _file.BufferKonverzePodepsany.Length <= 0) && String.IsNullOrWhiteSpace(_file.TypSouboruKonverzePodepsany) && !_file.SamostatnyPodpis.HasValue))
            {
                if (String.IsNullOrWhiteSpace(_file.TypSouboruKonverzePodepsany))
                {
                    throw new Exception("Uložení zkonvertovaného dokumentu nebo samostatného podpisu bez určení typu (přípony) není přípustné (TypSouboruKonverzePodepsany).");
                }
                if (!_file.SamostatnyPodpis.HasValue)
                {
                    throw new Exception("Určete, zda se jedná o zkonvertovaný/podepsaný dokument nebo pouze o samostatný podpis v samostatném souboru.");
                }
                if (_file.BufferKonverzePodepsany == null || _file.BufferKonverzePodepsany.Length == 0)
                {
                    throw new Exception("Je nastaven typ zkonvertovaného souboru a příznak zda-li se jedná o samostatný podpis, ale nejsou předána vlastní data zkonvertovaného/podepsaného souboru, případně podpisu v samostatném souboru.");
                }
                add_doc.ObsahSouboruKonverzePodepsany = _file.BufferKonverzePodepsany;
                add_doc.TypSouboruKonverzePodepsany = (DBString)_file.TypSouboruKonverzePodepsany;
                add_doc.SamostatnyPodpis = (DBBool)_file.SamostatnyPodpis.Value;
            }
            else
            {
                // Unlike SaveFile, an overwrite with no converted content clears any converted
                // data stored before and resets SamostatnyPodpis to false.
                add_doc.ObsahSouboruKonverzePodepsany = null;
                add_doc.TypSouboruKonverzePodepsany = (DBString)(string)null;
                add_doc.SamostatnyPodpis = (DBBool)false;
            }
            //End Optional extension No.2
            add_doc.PlatnostOd = _file.PlatnostOd;
            // Both validity bounds are taken from the file on every overwrite, even when the name
            // and content were kept.
            add_doc.PlatnostDo = _file.PlatnostDo;
            add_doc.OtestujVelikost(_base);
            add_doc.ServerSave();
        }

        [MethodSingl]
        public void SaveNewOrOverrideExistingFile(SmallBaseObject _base, OneFile _file)
        {
            cFMSSouborVDB loadedByID = getCFMSSouborIDServerOnly(_base, _file);
            // When the file carries CFMSSouborVDB_id_forUpdate, the lookup always returns a row,
            // so this path updates that row.
            if (loadedByID != null) OverrideExistingFile(_base, loadedByID.ID, _file);
            else SaveFile(_base, _file);
        }
    }
}
