using CYVETO.Sys;
using CYVETO.Sys.FileManagementSystem;
using CYVETO.MileRio;
using System;
using System.Linq;
using System.Collections.Generic;

namespace CYVETO.DMS
{
    [CYVETO.MileRio.Attribute.ServerSideAttribute(CYVETO.MileRio.Attribute.ServerMode.ServerCallBOs)]
    public class cDMSSouborSingle : CYVETO.MileRio.cBaseForSingl
    {

        #region SINGLE METODY

        /// <summary>
        /// Metoda pro uložení informací o souboru v DMS a předání souboru do ÚSS
        /// </summary>
        /// <param name="dmsSoubor">Soubor v DMS</param>
        /// <returns>Soubor v DMS s naplněnými akutálními informacemi</returns>
        [CYVETO.MileRio.MethodSinglAttribute]
        public cDMSSoubor SaveToSQL(cDMSSoubor dmsSoubor)
        {

            // Deferred query over versions already stored that carry exactly one file; it is
            // evaluated again on each use inside the filter below.
            IEnumerable<string> cFMSSouborVDB_ids = dmsSoubor
                .DMSVerzeSouboru
                .Where(v => !v.jeToNovyObjekt
                            && v.TransportFiles != null
                            && v.TransportFiles.Count == 1)  //verze ke kterým je připojen právě jeden soubor
                .Select(v => v.IdentifikaceVerzeVUlozisti.ToString());  //vyber pouze id - identifikátor vazby

            // Loaded before the transaction starts, so these rows reflect the state before this
            // save.
            var allFileIDs = cFMSSouborVDB.LoadToList(dmsSoubor.SessionId, HL => cFMSSouborVDB_ids.Contains(HL.ID)); //načtení celých objektů pouze pro verze
            // A lookup returns an empty sequence, never null, for a missing key; the count check
            // below catches that case.
            var cSSouborVifIDToCSouborVDB = allFileIDs.ToLookup(s => s.ID); //indexovač pro rychlý přístup
            try
            {
                // Everything up to the commit is one unit; any exception rolls it all back and is
                // rethrown unchanged.
                dmsSoubor.BeginTransaction();

                // The file is saved first so that the versions saved below can refer to its
                // identity.
                dmsSoubor.ServerSave();

                foreach (var v in dmsSoubor.DMSVerzeSouboru)
                {
                    // Each version must carry exactly one transport file, new versions included;
                    // zero, null or several aborts the whole save.
                    if (v.TransportFiles == null || v.TransportFiles.Count != 1) throw new Exception("K jednomu záznamu cDMSVerzeSouboru lze připojit pouze jeden záznam cFMSSouborVDB, počet připojovaných: " + (v.TransportFiles == null ? "null" : v.TransportFiles.Count.ToString()));

                    // For an existing file, each stored version must map to exactly one stored
                    // file record, whose ID is passed on so that record is updated instead of a
                    // new one being created; a new version creates its record.
                    if (!dmsSoubor.BylToNovyObjekt && !v.jeToNovyObjekt) //přidávání do existujícího DMS souboru
                    {
                        var cFMSSouborVDB_forUpdate = cSSouborVifIDToCSouborVDB[v.IdentifikaceVerzeVUlozisti.ToString()];
                        if (cFMSSouborVDB_forUpdate == null || cFMSSouborVDB_forUpdate.Count() != 1) throw new Exception("K jednomu záznamu cDMSVerzeSouboru ('" + v.ID + "') není připojen právě jeden záznam cFMSSouborVDB, což není přípustné. Počet připojených: " + (cFMSSouborVDB_forUpdate == null ? "null" : cFMSSouborVDB_forUpdate.Count().ToString()));
                        v.TransportFiles.First().CFMSSouborVDB_id_forUpdate = cFMSSouborVDB_forUpdate.First().ID;
                    }

                    v.ServerSave();

                }

                // With no regular version the current version stays unset; with several regular
                // versions, the one latest in the list becomes current.
                cDMSVerzeSouboru aktualni = dmsSoubor.DMSVerzeSouboru.LastOrDefault(v => v.CharakterVerze.ToString() == MileRio.PrevodniTabulka.cDMSVerzeSouboru.CharakterVerze.Radna_verze);
                if (aktualni != null)
                {
                    dmsSoubor.CDMSVerzeSouboru_id_Aktualni = aktualni.ID;
                }

                //funkcionalita zajišťující archivační část ukládání
                if (dmsSoubor.ListBOSaveInTransactionCheckinFile != null)
                {
                    // Archiving objects are saved inside the same transaction, so they commit or
                    // roll back together with the file.
                    dmsSoubor.ListBOSaveInTransactionCheckinFile.ForEach(b => b.ServerSave());
                }

                //změna na aplikační entitě
                if (dmsSoubor.DMSSouborAplikacniEntita != null) //soubor musí být explicitně připojen k nějaké aplikační entitě
                {
                    dmsSoubor.DMSSouborAplikacniEntita.ServerSave();
                }

                // The second save writes the current version set above; the current version must
                // not change after this point while file data is loaded.
                dmsSoubor.ServerSave(); //nelze zde již měnit aktuální verzi souboru pokud jsou v objektu načteny soubory SouborDaty -> došlo by k chybnému předání souborů do ÚSS
                dmsSoubor.CommitTransaction();
            }
            catch
            {
                dmsSoubor.RollbackTransaction();
                throw;
            }
            return dmsSoubor;
        }

        /// <summary>
        /// Metoda pro uložení informací o souboru v DMS a předání souboru do ÚSS
        /// </summary>
        /// <param name="souborContainer">Soubor v DMS</param>
        /// <returns>Soubor v DMS s naplněnými akutálními informacemi</returns>
        [CYVETO.MileRio.MethodSinglAttribute]
        public cDMSSouborContainer SaveContainer(cDMSSouborContainer souborContainer)
        {
            // The transaction is opened before the try block, so a failure to open it is not
            // followed by a rollback.
            souborContainer.DMSSoubor.BeginTransaction();
            try
            {
                souborContainer.DMSSoubor.ServerSave();
                souborContainer.DMSSoubor.DMSVerzeSouboru.ForEach(v => v.ServerSave());

                // As in SaveToSQL, with no regular version the current version stays unset.
                cDMSVerzeSouboru aktualni = souborContainer.DMSSoubor.DMSVerzeSouboru.LastOrDefault(v => v.CharakterVerze.ToString() == CYVETO.MileRio.PrevodniTabulka.cDMSVerzeSouboru.CharakterVerze.Radna_verze);
                if (aktualni != null)
                {
                    souborContainer.DMSSoubor.CDMSVerzeSouboru_id_Aktualni = aktualni.ID; //aktuální verze slouží k zobrazení náhledu či uživateli aby věděl která verze je aktuálně používaná
                }

                //funkcionalita zajišťující archivační část ukládání
                if (souborContainer.DMSSoubor.ListBOSaveInTransactionCheckinFile != null)
                {
                    souborContainer.DMSSoubor.ListBOSaveInTransactionCheckinFile.ForEach(b => b.ServerSave());
                }

                //změna na aplikační entitě
                if (souborContainer.DMSSoubor.DMSSouborAplikacniEntita != null) //soubor musí být explicitně připojen k nějaké aplikační entitě
                {
                    souborContainer.DMSSoubor.DMSSouborAplikacniEntita.ServerSave();
                }

                // The document is saved here only when it asks to be saved in the same transaction
                // as the file.
                if (souborContainer.DokumentDMS_forSave != null && souborContainer.DokumentDMS_forSave.SaveInTransactionWithSavedFileInDMS)
                {
                    souborContainer.DokumentDMS_forSave.ServerSave();
                }

                // The application entity is saved only when it implements IObjectDMS and asks for
                // transactional saving; it is linked to the document only when the document has no
                // ParentID.
                if (souborContainer.AplikacniEntita != null && souborContainer.AplikacniEntita is IObjectDMS && ((IObjectDMS)souborContainer.AplikacniEntita).SaveInTransactionWithSavedFileInDMS)
                {
                    if (souborContainer.DokumentDMS_forSave != null && string.IsNullOrEmpty(souborContainer.DokumentDMS_forSave.ParentID))
                    {
                        ((IObjectDMS)souborContainer.AplikacniEntita).CDokumentDMS_ID = souborContainer.DokumentDMS_forSave.ID;
                    }
                    souborContainer.AplikacniEntita.ServerSave();
                }

                // The file is saved again after the dependent objects so that the current version
                // set above is written.
                souborContainer.DMSSoubor.ServerSave();

                souborContainer.DMSSoubor.CommitTransaction();
            }
            catch (Exception)
            {
                souborContainer.DMSSoubor.RollbackTransaction();
                throw;
            }

            return souborContainer;
        }
        #endregion
    }
}
