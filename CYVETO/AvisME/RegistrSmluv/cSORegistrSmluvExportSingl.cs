/*
 * Implements the server side of the contract register export. It records that a document was
 * exported, reads and writes the per-session data box and EPD settings, and checks that the sender
 * and recipient data boxes can be used. It also pulls publication confirmations from either EPD or
 * ISDS. Both synchronization paths follow the same flow: take the stored last-success time (raised
 * to a fixed floor when it is missing or older), fetch newer messages, handle them in time order,
 * match each one to exactly one cSORegistrSmluvExport by its sent-message ID, and save that export
 * together with its cSORegistrSmluv tab record in one transaction. Per-message failures are
 * collected into the result unless throwExImmediately is set, and the stored last-success time
 * only moves through messages handled before the first failure. SpustEPDSynchro drives EPDSynchro
 * on an interval, under a static lock and a fixed auto-login account.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CYVETO.MileRio.Attribute;
using CYVETO.MileRio;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Xml.Serialization;
using CYVETO.MileRio.Exceptions;
using CYVETO.Sys.FileManagementSystem;
using CYVETO.MileRio.ISDS;
using static CYVETO.MileRio.Enviroment;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;

namespace CYVETO.AvisME.RegistrSmluv
{
    /// <summary>
    /// Instance members keep no state between calls; the only shared state is the static loginName
    /// and locker pair, which SpustEPDSynchro uses for its scheduled run.
    /// </summary>
    [ServerSideAttribute(ServerMode.SSWEXE)]
    public class cSORegistrSmluvExportSingl
    {
        #region Metoda ukládající informace o exportu do registru smluv
        /// <summary>
        /// Metoda ukládající informace o exportu do registru smluv
        /// </summary>
        /// <param name="registrExport">Export</param>
        [MethodSinglAttribute]
        public void SaveExport(cSORegistrSmluvExport registrExport)
        {
            // Resolves the key of the contract register tab record linked to the exported
            // document. The export supplies which linking column applies and the document ID as a
            // string, and the lookup runs in the export's own session.
            string idRegistrSmluvZalozka = cSORegistrSmluv.GetIdSORegistrSmluvZalozka(
                registrExport.GetVazebniSloupec(),
                registrExport.IdDokladu.ToString(),
                registrExport.SessionId);       //Vrati klic zaznamu v ZalozceRegistrSmluv
            // The tab record is loaded into a new object bound to the same session, so its state
            // and export time can be changed next to the export and saved in the same transaction
            // block.
            cSORegistrSmluv registrSmluvZalozka = new cSORegistrSmluv(registrExport.SessionId);
            registrSmluvZalozka.ServerLoad(idRegistrSmluvZalozka);

            // One server timestamp is taken once and written to both records, so the export and
            // its tab record carry an identical export time.
            DateTime now = ServerInfo.Now;
            // The new state, time and IsExport flag are set in memory before saving, so after a
            // failed save and rollback the objects still hold these values.
            registrExport.Stav = PrevodniTabulka.cSORegistrSmluv.Stav.Exportovany;
            registrExport.DatumExportu = now;
            registrExport.IsExport = true;

            registrSmluvZalozka.Stav = PrevodniTabulka.cSORegistrSmluv.Stav.Exportovany;
            registrSmluvZalozka.DatumExportu = now;

            try
            {
                // The transaction is opened on registrExport, and both saves run between Begin and
                // Commit: the export first, then the tab record.
                registrExport.BeginTransaction();      //Zacatek transakce
                registrExport.ServerSave();
                registrSmluvZalozka.ServerSave();
                registrExport.CommitTransaction();    //Potvrzeni transakce
            }
            catch (Exception)
            {
                // Any failure rolls the transaction back and rethrows the original exception
                // unchanged, so callers see the real cause and stack.
                registrExport.RollbackTransaction();   //Zruseni transakce
                throw;
            }
        }
        #endregion Metoda ukládající informace o exportu do registru smluv

        #region Metoda získávající nastavení podatelny a nastavení EPD
        /// <summary>
        /// Metoda získávající nastavení podatelny a nastavení EPD
        /// </summary>
        /// <param name="sessionId">Id session</param>
        /// <returns></returns>
        [MethodSinglAttribute]
        public SORSUtils.GetSORSDParametersResult GetSORSDParameters(
            DBGuid sessionId)
        {
            // Each setting is read separately for the given session into a fresh result object.
            // Plain settings use GetSORSDSParameter; the two certificate switches use the bool
            // variant.
            SORSUtils.GetSORSDParametersResult ret = new SORSUtils.GetSORSDParametersResult();

            ret.ISDSBaseUri = SORSUtils.GetSORSDSParameter(
                SORSUtils.SORSDSParametersNames.ISDSBaseUri,
                sessionId);
            ret.SORSDSIDSchrankyOdesilatel = SORSUtils.GetSORSDSParameter(
                SORSUtils.SORSDSParametersNames.SORSDSIDSchrankyOdesilatel,
                sessionId);
            ret.SORSDSLoginOdesilatel = SORSUtils.GetSORSDSParameter(
                SORSUtils.SORSDSParametersNames.SORSDSLoginOdesilatel,
                sessionId);
            ret.SORSDSHesloOdesilatel = SORSUtils.GetSORSDSParameter(
                SORSUtils.SORSDSParametersNames.SORSDSHesloOdesilatel,
                sessionId);
            ret.SORSDSPouzitCertProLogin = SORSUtils.GetSORSDSParameterBool(
                SORSUtils.SORSDSParametersNames.SORSDSPouzitCertProLogin,
                sessionId);
            ret.SORSDSCertProLoginOtisk = SORSUtils.GetSORSDSParameter(
                SORSUtils.SORSDSParametersNames.SORSDSCertProLoginOtisk,
                sessionId);
            ret.SORSDSPouzitPouzeCertProLogin = SORSUtils.GetSORSDSParameterBool(
                SORSUtils.SORSDSParametersNames.SORSDSPouzitPouzeCertProLogin,
                sessionId);
            ret.SORSDSIDSchrankyPrijemceZverejnovanychSmluv = SORSUtils.GetSORSDSParameter(
                SORSUtils.SORSDSParametersNames.SORSDSIDSchrankyPrijemceZverejnovanychSmluv,
                sessionId);

            // The EPD login, password and address come from the same parameter lookup as the data
            // box settings, keyed by members of the same SORSDSParametersNames enum.
            ret.SORSEPDLogin = SORSUtils.GetSORSDSParameter(
                SORSUtils.SORSDSParametersNames.SORSEPDLogin,
                sessionId);
            ret.SORSEPDHeslo = SORSUtils.GetSORSDSParameter(
                SORSUtils.SORSDSParametersNames.SORSEPDHeslo,
                sessionId);
            ret.SORSEPDAddress = SORSUtils.GetSORSDSParameter(
                SORSUtils.SORSDSParametersNames.SORSEPDAddress,
                sessionId);
            // The sync interval and last-sync time go through the string-keyed TimeSpan and
            // DateTime getters, with the enum member's name as the key. SpustEPDSynchro reads them
            // through these same getters.
            ret.SORSEPDSynchroInterval = SORSUtils.GetTimeSpanValue(
                    SORSUtils.SORSDSParametersNames.SORSEPDSynchroInterval.ToString(),
                    sessionId);
            ret.SORSEPDLastSynchro = SORSUtils.GetDateTimeValue(
                    SORSUtils.SORSDSParametersNames.SORSEPDLastSynchro.ToString(),
                    sessionId);
            // The last successful report-processing time and the export-signing certificate
            // thumbprint have their own dedicated accessors rather than the generic parameter
            // lookup.
            ret.SORSDSLastSuccProcessDeliveredReportsTime = SORSUtils.GetSORSDSLastSuccProcessDeliveredReportsTime(
                sessionId);

            ret.SORSCertProPodepsaniDatExportuOtisk = SORSUtils.GetSORSCertProPodepsaniDatExportuOtisk(
                sessionId);

            return ret;
        }
        #endregion Metoda získávající nastavení podatelny a nastavení EPD

        #region Metoda nastavující nastavení podatelny a nastavení EPD
        /// <summary>
        /// Metoda nastavující nastavení podatelny a nastavení EPD
        /// </summary>
        /// <param name="parameters">Parameters</param>
        /// <param name="sessionId">Id session</param>
        [MethodSinglAttribute]
        public void SetSORSDParameters(
            SORSUtils.GetSORSDParametersResult parameters,
            DBGuid sessionId)
        {
            // Writes the settings back in the same grouping that GetSORSDParameters reads them, so
            // a result from that method can be edited and passed here as a whole.
            SORSUtils.SetSORSDSParameter(SORSUtils.SORSDSParametersNames.ISDSBaseUri, parameters.ISDSBaseUri, sessionId);
            SORSUtils.SetSORSDSParameter(SORSUtils.SORSDSParametersNames.SORSDSIDSchrankyOdesilatel, parameters.SORSDSIDSchrankyOdesilatel, sessionId);
            SORSUtils.SetSORSDSParameter(SORSUtils.SORSDSParametersNames.SORSDSLoginOdesilatel, parameters.SORSDSLoginOdesilatel, sessionId);
            SORSUtils.SetSORSDSParameter(SORSUtils.SORSDSParametersNames.SORSDSHesloOdesilatel, parameters.SORSDSHesloOdesilatel, sessionId);
            SORSUtils.SetSORSDSParameterBool(SORSUtils.SORSDSParametersNames.SORSDSPouzitCertProLogin, parameters.SORSDSPouzitCertProLogin, sessionId);
            SORSUtils.SetSORSDSParameter(SORSUtils.SORSDSParametersNames.SORSDSCertProLoginOtisk, parameters.SORSDSCertProLoginOtisk, sessionId);
            SORSUtils.SetSORSDSParameterBool(SORSUtils.SORSDSParametersNames.SORSDSPouzitPouzeCertProLogin, parameters.SORSDSPouzitPouzeCertProLogin, sessionId);
            SORSUtils.SetSORSDSParameter(SORSUtils.SORSDSParametersNames.SORSDSIDSchrankyPrijemceZverejnovanychSmluv, parameters.SORSDSIDSchrankyPrijemceZverejnovanychSmluv, sessionId);

            SORSUtils.SetSORSDSParameter(SORSUtils.SORSDSParametersNames.SORSEPDLogin, parameters.SORSEPDLogin, sessionId);
            SORSUtils.SetSORSDSParameter(SORSUtils.SORSDSParametersNames.SORSEPDHeslo, parameters.SORSEPDHeslo, sessionId);
            SORSUtils.SetSORSDSParameter(SORSUtils.SORSDSParametersNames.SORSEPDAddress, parameters.SORSEPDAddress, sessionId);
            // The last-sync time is written only when the caller supplied one, so a null leaves
            // the stored value in place instead of clearing it. The interval below is written
            // unconditionally.
            if (parameters.SORSEPDLastSynchro != null)
                SORSUtils.SetDateTimeValue(SORSUtils.SORSDSParametersNames.SORSEPDLastSynchro.ToString(), parameters.SORSEPDLastSynchro, sessionId);
            SORSUtils.SetTimeSpanValue(
                SORSUtils.SORSDSParametersNames.SORSEPDSynchroInterval.ToString(),
                parameters.SORSEPDSynchroInterval,
                sessionId);

            SORSUtils.SetSORSCertProPodepsaniDatExportuOtisk(
                parameters.SORSCertProPodepsaniDatExportuOtisk,
                sessionId);

            // The last-success processing time is the starting point for both sync methods. It is
            // written only when CanSetSORSDSLastSuccProcessDeliveredReportsTime is set; otherwise
            // whatever SORSDSLastSuccProcessDeliveredReportsTime holds is ignored.
            if (parameters.CanSetSORSDSLastSuccProcessDeliveredReportsTime)
                SORSUtils.SetSORSDSLastSuccProcessDeliveredReportsTime(
                     parameters.SORSDSLastSuccProcessDeliveredReportsTime,
                     sessionId);
        }
        #endregion Metoda nastavující nastavení podatelny a nastavení EPD

        #region Metoda která ověří dostupnost datových schránek odesílatele a příjemce
        /// <summary>
        /// Metoda která ověří dostupnost datových schránek odesílatele a příjemce
        /// </summary>
        /// <param name="sessionId">Id session</param>
        [MethodSinglAttribute]
        public void CheckSenderAndRecipientDataBoxesReadiness(
            DBGuid sessionId,
            SORSUtils.GetSORSDParametersResult parameters = null)
        {
            // Builds the login and recipient box information for the session, passing the optional
            // parameters through. ProcessAllNewDeliveryReports calls the same helper with null
            // parameters.
            SORSUtils.SORSDSLoginDataBoxInfo loginInfo
                = SORSUtils.SORSDSLoginDataBoxInfo.CheckAndGetSORSDSLoginToDataBoxInfo(
                sessionId,
                parameters);

            // Access to the own data box is checked first; an exception from the proxy here ends
            // the method before the recipient box is queried.
            cSSWISDSSingl_Proxy.CheckOwnDataBoxAccess(null, loginInfo);

            // The recipient box ID comes from the login info, and the recipient's state is queried
            // with the same login info.
            SSWISDSDataBoxStateEnum recipient = cSSWISDSSingl_Proxy.CheckAnyDataBoxAvailability(
                loginInfo.IDDBRecipient,
                null,
                loginInfo);

            // Only the pristupna state lets the method return normally; every other state ends in
            // an OnlyMessageBoxException for the user.
            if (recipient != SSWISDSDataBoxStateEnum.pristupna)
            {
                string exportMessage = "Datová schránka příjemce je ";
                // The switch only appends a description of the state. A state not listed adds
                // nothing, so the prefix is followed directly by the common ending.
                switch (recipient)
                {
                    case SSWISDSDataBoxStateEnum.docasneNepristupna:
                        exportMessage += "dočasně nepřístupná";
                        break;
                    case SSWISDSDataBoxStateEnum.neaktivni:
                        exportMessage += "neaktivní";
                        break;
                    case SSWISDSDataBoxStateEnum.smazana:
                        exportMessage += "smazána";
                        break;
                    case SSWISDSDataBoxStateEnum.trvaleNepristupna:
                        exportMessage += "trvale nepřístupná";
                        break;
                    case SSWISDSDataBoxStateEnum.unknow:
                        exportMessage += "nepřístupná (stav neznámý)";
                        break;
                }
                // The common ending is appended for every non-accessible state, including ones the
                // switch did not describe.
                exportMessage += ", data nelze elektronicky odeslat.";

                throw new OnlyMessageBoxException(exportMessage);
            }
        }
        #endregion Metoda která ověří dostupnost datových schránek odesílatele a příjemce

        #region loginName
        /// <summary>
        /// Přihlašovací jméno pro automatickou synchronizaci EPD
        /// </summary>
        static string loginName = "EPDTimer";
        #endregion loginName

        #region locker
        /// <summary>
        /// locker
        /// </summary>
        static object locker = new object();
        #endregion locker

        #region Metoda spouštějící automatickou synchronizaci EPD
        /// <summary>
        /// Metoda spouštějící automatickou synchronizaci EPD
        /// </summary>
        [MethodSinglAttribute]
        public void SpustEPDSynchro()
        {
            // The static locker serializes calls within this process, so two overlapping timer
            // ticks cannot both pass the due-time check and synchronize twice. The lock is held
            // for the whole synchronization.
            lock (locker)
            {
                // Declared outside the try so that the finally block can pass it to Logout; if
                // Login throws, Logout receives null.
                DBGuid sessionId = null;
                try
                {
                    // Logs in under the fixed name held in loginName, so the settings below are
                    // read in that account's session rather than a user's.
                    sessionId = AutoLogin.Login(loginName);
                    DateTime? lastSynchro = SORSUtils.GetDateTimeValue(
                        SORSUtils.SORSDSParametersNames.SORSEPDLastSynchro.ToString(),
                        sessionId);

                    TimeSpan? synchroInterval = SORSUtils.GetTimeSpanValue(
                        SORSUtils.SORSDSParametersNames.SORSEPDSynchroInterval.ToString(),
                        sessionId);

                    // When no interval is stored, nothing runs; scheduled synchronization needs a
                    // configured interval.
                    if (synchroInterval != null)
                    {
                        // A missing last-sync time falls back to DateTime.MinValue. This puts the
                        // next due time far in the past, so a sync starts at once.
                        DateTime t1 = lastSynchro != null ? lastSynchro.Value : DateTime.MinValue;
                        // The next due time adds the interval's days, hours, minutes and seconds
                        // one after another; milliseconds are dropped. Example: last sync at 08:00
                        // with an interval of 1 h 30 min gives 09:30, so a tick at 09:31 syncs and
                        // one at 09:29 does not.
                        DateTime t2 = t1.AddDays(synchroInterval.Value.Days).AddHours(synchroInterval.Value.Hours).AddMinutes(synchroInterval.Value.Minutes).AddSeconds(synchroInterval.Value.Seconds);

                        // Compared with local DateTime.Now. EPDSynchro runs with
                        // throwExImmediately, so the first failing message aborts the run and the
                        // exception leaves through the finally block; the last-sync stamp is then
                        // not updated.
                        if (t2.CompareTo(DateTime.Now) < 0) //vypršel časový interval
                            EPDSynchro(sessionId, true);//spustim synchronizaci
                    }
                }
                finally
                {
                    AutoLogin.Logout(sessionId);
                }
            }
        }
        #endregion Metoda spouštějící automatickou synchronizaci EPD

        #region Test přístup ke EPD
        /// <summary>
        /// Each null or empty argument is replaced by the stored EPD setting of the session, so
        /// callers can test values not yet saved or fall back to the saved ones. The result is true
        /// once Login returns; a failed login comes out as the exception Login throws, never as
        /// false.
        /// </summary>
        [MethodSinglAttribute]
        public bool EPDAccessTest(
            DBGuid sessionId,
            string login = null,
            string password = null,
            string address = null)
        {
            bool ret = false;

            if (string.IsNullOrEmpty(login))
                login = SORSUtils.GetSORSDSParameter(
                    SORSUtils.SORSDSParametersNames.SORSEPDLogin,
                    sessionId);
            if (string.IsNullOrEmpty(password))
                password = SORSUtils.GetSORSDSParameter(
                    SORSUtils.SORSDSParametersNames.SORSEPDHeslo,
                    sessionId);
            if (string.IsNullOrEmpty(address))
                address = SORSUtils.GetSORSDSParameter(
                    SORSUtils.SORSDSParametersNames.SORSEPDAddress,
                    sessionId);

            EPDProxy p = new EPDProxy();
            p.Login(address, login, password);
            ret = true;
            return ret;
        }
        #endregion Test přístup ke EPD

        #region Metoda provádějící synchronizaci s publikačním serverem EPD
        /// <summary>
        /// Metoda provádějící synchronizaci s publikačním serverem EPD
        /// </summary>
        /// <param name="sessionId">Id session</param>
        /// <returns>Vrací výsledek zpracování synchronizace</returns>
        [MethodSinglAttribute]
        public SORSUtils.ProcessDeliveryReportsResult EPDSynchro(
            DBGuid sessionId,
            bool throwExImmediately = false,
            Guid? progress_id = null)
        {
            #region progress
            // Progress reporting is optional. With a progress_id, an existing ServerProgress
            // registered under that ID is reused, or a new one is created and registered, and then
            // it is reset to one step.
            ServerProgress progress = null;
            if (progress_id != null)
            {
                progress = (ServerProgress)ServerProgressSingl_Proxy.VratServerProgress(progress_id.Value);

                if (progress == null)
                {
                    progress = new ServerProgress();
                    ServerProgressSingl_Proxy.ZalozServerProgress(progress_id.Value, progress);
                }

                progress.CurrentActionText = "Probíhá stahování zpráv z EPD...";
                progress.CurrentProgressItemText = "";
                // The item count stays 0 until the number of downloaded messages is known.
                progress.MaxCountItems = 0;
                progress.MaxCountSteps = 1;
                progress.CurrentPosition = 0;
                progress.CurrentStep = 0;
            }
            #endregion progress

            SORSUtils.ProcessDeliveryReportsResult ret
                = new SORSUtils.ProcessDeliveryReportsResult();

            // The stored last-success time is the lower bound for the download. A missing value,
            // or one before the fixed floor date, is raised to that floor, so the query never
            // reaches further back.
            DateTime? lastSuccessTime = SORSUtils.GetSORSDSLastSuccProcessDeliveredReportsTime(
                sessionId);
            if (lastSuccessTime == null
                || lastSuccessTime < new DateTime(2012, 9, 9))
                lastSuccessTime = new DateTime(2012, 9, 9);

            // Taken before the download, so a fully successful run with an unmoved watermark
            // records when its query began, and messages arriving during processing are fetched
            // again next time.
            DateTime actualProcessDeliveredReportsTime = DateTime.Now;
            // maxSuccessTime starts equal to lastSuccessTime; comparing the two after the loop
            // shows whether the watermark moved.
            DateTime maxSuccessTime = lastSuccessTime.Value;
            List<EPDDataMessage> epdMessages = null;

            // All three EPD settings must be non-empty. Each missing one stops the run with an
            // OnlyMessageBoxException before any connection is made.
            string login = SORSUtils.GetSORSDSParameter(
                SORSUtils.SORSDSParametersNames.SORSEPDLogin,
                sessionId);
            if (string.IsNullOrEmpty(login))
                throw new OnlyMessageBoxException("Parametr EPD Login je prázdný");
            string password = SORSUtils.GetSORSDSParameter(
                SORSUtils.SORSDSParametersNames.SORSEPDHeslo,
                sessionId);
            if (string.IsNullOrEmpty(password))
                throw new OnlyMessageBoxException("Parametr EPD Heslo je prázdný");
            string address = SORSUtils.GetSORSDSParameter(
                SORSUtils.SORSDSParametersNames.SORSEPDAddress,
                sessionId);
            if (string.IsNullOrEmpty(address))
                throw new OnlyMessageBoxException("Parametr EPD WS Adresa je prázdný");

            // Login runs outside the try, so its failures propagate as thrown; only failures while
            // fetching messages are wrapped.
            EPDProxy p = new EPDProxy();
            p.Login(address, login, password);
            try
            {
                // Fetches every EPD message newer than the (floored) last-success time.
                epdMessages = p.GetEPDDataMessages(lastSuccessTime.Value);
            }
            catch (Exception ex)
            {
                // A fetch failure is rethrown as OnlyInformationException carrying only the inner
                // message text; Logout below is not reached in that case.
                throw new OnlyInformationException(
                    "Při získávání zpráv ze služby EPD nastala chyba: " + ex.Message);
            }
            p.Logout();

            // With no messages, no record and no watermark changes, but the last-sync stamp at the
            // end is still written.
            if (epdMessages.Count > 0)
            {
                if (progress != null)
                    progress.MaxCountItems = epdMessages.Count;
                ret.NumberOfDataMessagesForProcessing = epdMessages.Count;

                bool wasError = false;
                // Messages are handled by delivery time, or acceptance time when delivery is
                // missing, so the watermark advances chronologically. Messages with neither time
                // are null keys and sort first.
                foreach (EPDDataMessage epdMessage
                in epdMessages.OrderBy(o => o.DeliveryTime ?? o.AcceptanceTime))
                {
                    // These locals are filled step by step so the catch block can report how far
                    // processing got. wasEnteredIDPredSendToRS becomes true only once exactly one
                    // matching export has been found.
                    bool wasEnteredIDPredSendToRS = false;
                    string primeDokumentNumber = null;
                    // Both times default to now and keep that value if the message carries no time
                    // or fails before parsing.
                    DateTime primeSentDataMessageReceivedTime = DateTime.Now;
                    DateTime datumZverejneniRS = DateTime.Now;
                    try
                    {
                        // Any error code other than the string "0" fails this message, with EPD's
                        // description as the error text.
                        if (epdMessage.ErrorCode != "0")
                            throw new Exception(epdMessage.Description);

                        if (epdMessage.DeliveryTime != null)
                            primeSentDataMessageReceivedTime = epdMessage.DeliveryTime.Value;
                        else
                        {
                            if (epdMessage.AcceptanceTime != null)
                                primeSentDataMessageReceivedTime = epdMessage.AcceptanceTime.Value;
                        }

                        #region Získání zdrojové odeslané zprávy
                        // Lokalizace odeslané datové zprávy s dokladem ke zveřejnění
                        string lokalizaceZdrojovaZprava_Text = null;
                        string lokalizaceZdrojovaZprava_Text2 = null;
                        // The export is located by comparing its sent-message ID IDDSodeslana, as
                        // a string, with the EPD source message ID; exactly one match is required.
                        List<cSORegistrSmluvExport> exports = cSORegistrSmluvExport.LoadToList(
                            sessionId,
                            HL => HL.IDDSodeslana.ToString() == epdMessage.SourceMsgId);

                        // No match and several matches each set a two-part explanation, which the
                        // throw below joins into one message asking for the ID to be entered
                        // manually.
                        if (exports == null || exports.Count == 0)
                        {
                            lokalizaceZdrojovaZprava_Text = "Nenalezen záznam exportu";
                            lokalizaceZdrojovaZprava_Text2 = " a ID odchozí zprávy nebylo ručně doplněno";
                        }
                        if (exports.Count > 1)
                        {
                            lokalizaceZdrojovaZprava_Text
                                = "Nalezeno více (" + exports.Count.ToString() + ") záznamů exportu";
                            lokalizaceZdrojovaZprava_Text2
                                = " a ID odchozí zprávy doplněno ručně k více dokladům";
                        }

                        if (lokalizaceZdrojovaZprava_Text != null)
                            throw new Exception(
                                lokalizaceZdrojovaZprava_Text + " s odpovídajícím ID odeslané datové zprávy " +
                                "s dokladem ke zveřejnění. " +
                                "\r\nNebyla data dokladu ke zveřejnění odeslána ručně přes rozhraní ISDS" +
                                lokalizaceZdrojovaZprava_Text2 +
                                "? \r\nDoplňte ID datové zprávy s potvrzením o zveřejnění k příslušnému dokladu ručně.");

                        // From here on, a failure is reported as happening after the source export
                        // was identified.
                        wasEnteredIDPredSendToRS = true;
                        primeDokumentNumber = exports[0].CisloDokladu.ToString();
                        #endregion Získání zdrojové odeslané zprávy

                        #region Získání času zveřejnění v RS z textu potvrzení
                        // ReportGenerated is parsed with DateTime.TryParse under the current
                        // culture; an unparsable value fails this message and quotes the raw text.
                        if (!DateTime.TryParse(epdMessage.ReportGenerated, out datumZverejneniRS))
                            throw new Exception(
                                "Nerozpoznán standardní definovaný text potvrzení o zveřejnění dokladu - " +
                                "datum zveřejnění je v neočekávaném formátu ('" + epdMessage.ReportGenerated + "').");
                        #endregion Získání času zveřejnění v RS z textu potvrzení

                        // saveExport is true only when the reply message ID, the publication time
                        // or the register number is missing or differs from what this report sets.
                        // Example: running again over an already recorded message finds all three
                        // equal, so the export is not written.
                        bool saveExport = exports[0].IDDSodpoved.IsNull ||
                            exports[0].IDDSodpoved.ToString() != epdMessage.MessageID ||
                            exports[0].DatumZverejneniRS.IsNull ||
                            exports[0].DatumZverejneniRS.ToDateTime() != datumZverejneniRS ||
                            exports[0].CisloDokladuRS.IsNull ||
                            exports[0].CisloDokladuRS.ToString() != exports[0].IDDSodeslana.ToString();

                        // The new values are assigned in any case; the register number is copied
                        // from the sent-message ID.
                        exports[0].IsReceiveDeliveryReport = true;
                        exports[0].IDDSodpoved = epdMessage.MessageID;
                        exports[0].CisloDokladuRS = exports[0].IDDSodeslana;
                        exports[0].DatumZverejneniRS = datumZverejneniRS;
                        exports[0].Stav = PrevodniTabulka.cSORegistrSmluv.Stav.Zverejneny_v_RS;

                        #region Získání to idTabS
                        string idTabS = null;
                        cSORegistrSmluv.VazebniSloupec_id sloupec = exports[0].GetVazebniSloupec();
                        // IdDokladu is parsed to an integer and back to text, which normalizes the
                        // lookup key: "007" becomes "7". A non-numeric value throws
                        // FormatException, which fails only this message.
                        Int32 data = Int32.Parse((string)exports[0].IdDokladu);

                        // The tab record is found through the same linking column lookup that
                        // SaveExport uses.
                        idTabS = cSORegistrSmluv.GetIdSORegistrSmluvZalozka(sloupec, data.ToString(), sessionId);
                        cSORegistrSmluv registrSmluvZalozka
                                    = new cSORegistrSmluv(sessionId);
                        registrSmluvZalozka.ServerLoad(idTabS);
                        #endregion Získání to idTabS

                        // saveZalozka applies the same rule to the tab record, comparing the
                        // publication times through their string forms.
                        bool saveZalozka = registrSmluvZalozka.CisloDokladuRS.IsNull ||
                            registrSmluvZalozka.CisloDokladuRS.ToString() != exports[0].IDDSodeslana.ToString() ||
                            registrSmluvZalozka.DatumZverejneniRS.IsNull ||
                            registrSmluvZalozka.DatumZverejneniRS.ToString() != exports[0].DatumZverejneniRS.ToString();

                        registrSmluvZalozka.CisloDokladuRS = exports[0].IDDSodeslana;
                        registrSmluvZalozka.DatumZverejneniRS = exports[0].DatumZverejneniRS;
                        registrSmluvZalozka.Stav = PrevodniTabulka.cSORegistrSmluv.Stav.Zverejneny_v_RS;

                        #region Commit
                        // Both conditional saves run in one transaction opened on the export,
                        // which is committed even when neither save was needed. A failure rolls
                        // back and falls through to the per-message catch.
                        try
                        {
                            exports[0].BeginTransaction();
                            if (saveExport)
                                exports[0].ServerSave();
                            if (saveZalozka)
                                registrSmluvZalozka.ServerSave();
                            exports[0].CommitTransaction();
                        }
                        catch
                        {
                            exports[0].RollbackTransaction();
                            throw;
                        }
                        #endregion Commit

                        // The watermark moves to this message's received time only while no
                        // earlier message in the run has failed. Example: last success at 10:00
                        // and messages received at 10:05 (ok), 10:07 (fails) and 10:09 (ok) leave
                        // it at 10:05, so the next run fetches the failed message again.
                        if (ret.Exceptions == null || ret.Exceptions.Count == 0)
                            maxSuccessTime = primeSentDataMessageReceivedTime;

                        // Each success is listed with the document number and both message IDs,
                        // for display to the caller.
                        ret.SuccProcessedDeliveryReports.Add(
                            new SORSUtils.ProcessDeliveryReportsResult.SuccProcessedDeliveryReportInfo
                            {
                                PrimeDokumentNumber = primeDokumentNumber,
                                DeliveryReportDataMessageID = epdMessage.MessageID,
                                PrimeSentDataMessageID = epdMessage.SourceMsgId,
                            });
                    }
                    catch (Exception ex)
                    {
                        // The failure is wrapped with everything known so far. On this path the
                        // received time is passed before the publication time; both may still hold
                        // their default of now.
                        wasError = true;
                        SORSUtils.ProcessDataBoxDeliveryReportException expRes
                            = new SORSUtils.ProcessDataBoxDeliveryReportException(
                                primeDokumentNumber,
                                epdMessage.SourceMsgId,
                                epdMessage.MessageID,
                                primeSentDataMessageReceivedTime,
                                datumZverejneniRS,
                                wasEnteredIDPredSendToRS,
                                ex);
                        // With throwExImmediately, the wrapped exception leaves the loop at once,
                        // and neither the last-success nor the last-sync time is written.
                        if (throwExImmediately) throw expRes;

                        // The exception list is created only on the first failure, so a run
                        // without errors returns it as null.
                        if (ret.Exceptions == null)
                            ret.Exceptions = new List<SORSUtils.ProcessDataBoxDeliveryReportException>();
                        ret.Exceptions.Add(expRes);
                    }
                    finally
                    {
                        // Progress advances in finally, so successful and failed messages both
                        // count.
                        if (progress != null)
                            progress.CurrentPosition++;
                    }
                }

                // If nothing failed and the watermark never moved, the run's start time is used
                // instead, so the next run starts from there.
                if (!wasError && maxSuccessTime == lastSuccessTime)
                    maxSuccessTime = actualProcessDeliveredReportsTime;

                // The stored last-success time is written only when it changed.
                if (maxSuccessTime != lastSuccessTime)
                    SORSUtils.SetSORSDSLastSuccProcessDeliveredReportsTime(maxSuccessTime, sessionId);
            }

            #region progress
            // Progress is forced to completion and its ID is passed to VyhodServerProgress once
            // the work is done.
            if (progress != null)
            {
                progress.CurrentPosition = progress.MaxCountItems;
                ServerProgressSingl_Proxy.VyhodServerProgress(progress_id.Value);
            }
            #endregion progress

            // Writes the last-sync stamp that SpustEPDSynchro checks, using local time. It is
            // reached only when the run did not throw, including runs that collected per-message
            // errors or found no messages.
            SORSUtils.SetDateTimeValue(
                SORSUtils.SORSDSParametersNames.SORSEPDLastSynchro.ToString(),
                DateTime.Now,
                sessionId);
            return ret;
        }
        #endregion Metoda provádějící synchronizaci s publikačním serverem EPD

        #region Metoda provádějící synchronizaci s publikačním serverem ISDS
        /// <summary>
        /// Metoda provádějící synchronizaci s publikačním serverem ISDS
        /// </summary>
        /// <param name="sessionId">Id session</param>
        /// <returns>Vrací výsledek zpracování synchronizace</returns>
        [MethodSinglAttribute]
        public SORSUtils.ProcessDeliveryReportsResult ProcessAllNewDeliveryReports(
            DBGuid sessionId,
            bool throwExImmediately = false,
            Guid? progress_id = null)
        {
            #region progress
            // Same optional progress setup as in EPDSynchro, but with a preset item count of 2.
            ServerProgress progress = null;
            if (progress_id != null)
            {
                progress = (ServerProgress)ServerProgressSingl_Proxy.VratServerProgress(progress_id.Value);

                if (progress == null)
                {
                    progress = new ServerProgress();
                    ServerProgressSingl_Proxy.ZalozServerProgress(progress_id.Value, progress);
                }

                progress.CurrentActionText = "Probíhá stahování zpráv z ISDS...";
                progress.CurrentProgressItemText = "";
                progress.MaxCountItems = 2;
                progress.MaxCountSteps = 1;
                progress.CurrentPosition = 0;
                progress.CurrentStep = 0;
            }
            #endregion progress

            // The same progress object is passed to ReceiveMessages so the download itself can
            // report into it.
            ServerProgress serverProgress = progress;

            SORSUtils.ProcessDeliveryReportsResult ret
                = new SORSUtils.ProcessDeliveryReportsResult();
            // Login and recipient information come from the session's stored settings, because
            // null is passed as the parameters.
            SORSUtils.SORSDSLoginDataBoxInfo loginInfo
                = SORSUtils.SORSDSLoginDataBoxInfo.CheckAndGetSORSDSLoginToDataBoxInfo(
                sessionId,
                null);

            // The same floor rule as in EPDSynchro sets the lower bound for the download.
            DateTime? lastSuccessTime = SORSUtils.GetSORSDSLastSuccProcessDeliveredReportsTime(
                sessionId);
            if (lastSuccessTime == null
                || lastSuccessTime < new DateTime(2012, 9, 9))
                lastSuccessTime = new DateTime(2012, 9, 9);

            // actualTime is taken before the download. The watermark starts at the stored
            // last-success time and only advances through successfully handled confirmations.
            DateTime actualTime = DateTime.Now;
            DateTime actualProcessDeliveredReportsTime = lastSuccessTime.Value;

            // Downloads messages since the last-success time for the recipient box named in the
            // login info, with the remaining filters left null.
            List<SSWISDSDeliveredMessage> messages = cSSWISDSSingl_Proxy.ReceiveMessages(
                lastSuccessTime,
                null,
                null,
                loginInfo.IDDBRecipient,//příjemce
                null,
                loginInfo,//přihlášení
                null,//uniqueCorrelationId
                serverProgress);//krok serverového progresu

            // A null or empty list skips all processing and leaves the stored watermark unchanged.
            if (messages != null && messages.Count > 0)
            {
                ret.NumberOfDataMessagesForProcessing = messages.Count;
                bool wasError = false;

                #region Lokální metoda volaná pro každou stažnenou zprávu
                // Sorted by delivery time, then acceptance time, then the floor date, so the
                // watermark advances chronologically. ToList is needed because ForEach is defined
                // on List, and the lambda updates the captured wasError, ret and watermark.
                messages.OrderBy(o => o.DeliveredMessageEnvelopeInfo.DeliveryTime
                    ?? o.DeliveredMessageEnvelopeInfo.AcceptanceTime
                    ?? new DateTime(2012, 9, 9)).ToList().ForEach(msg =>
                {
                    bool wasEnteredIDPredSendToRS = false;
                    string primeDokumentNumber = null;
                    string primeSentDataMessageID = null;
                    string deliveredMessageID = null;
                    DateTime? deliveredMessageReceivedTime = null;
                    DateTime? primeSentDataMessageReceivedTime = null;
                    // The received time used for the watermark is delivery time, or acceptance
                    // time when delivery is missing; it stays null when the envelope has neither.
                    try
                    {
                        // Čas doručení předmětné zprávy k příjemci
                        deliveredMessageReceivedTime
                            = msg.DeliveredMessageEnvelopeInfo.DeliveryTime
                            ?? msg.DeliveredMessageEnvelopeInfo.AcceptanceTime;
                        // ID předmětné zprávy
                        deliveredMessageID = msg.DeliveredMessageInfo.ID;

                        // A message counts as a confirmation only when it was sent by the box
                        // configured as the recipient (IDs compared trimmed and
                        // case-insensitively). Other messages are passed over with no error and no
                        // success entry, do not move the watermark, and still advance progress.
                        if (msg.DeliveredMessageInfo.IDSender
                            != null &&
                            msg.DeliveredMessageInfo.IDSender.Trim().Equals(
                            loginInfo.IDDBRecipient.Trim(),
                            StringComparison.OrdinalIgnoreCase))
                        {
                            // A confirmation must carry exactly one attachment with a txt
                            // extension. Otherwise it is passed over in the same silent way.
                            if (msg.AttachedFiles != null && msg.AttachedFiles.Count == 1)
                            {
                                #region Získání textu standardní hlášky publikačního serveru s potvrzením o publikaci
                                var textFiles = msg.AttachedFiles.Where(
                                    w => Path.GetExtension(w.Key).Trim('.').Equals(
                                        "txt", StringComparison.OrdinalIgnoreCase));
                                if (textFiles.Any())
                                {
                                    // The attachment bytes are decoded by trying several encodings
                                    // until the expected opening phrase appears. A null result is
                                    // rejected just below.
                                    string reportText
                                        = getTextInRightEncoding(textFiles.First().Value);
                                    if (string.IsNullOrWhiteSpace(reportText))
                                        throw new Exception("Nerozpoznán standardní definovaný text potvrzení o zveřejnění dokladu.");
                                    // Normalization lower-cases and trims the text, removes CR, LF
                                    // and tab outright (they are not replaced by spaces), and then
                                    // the loop collapses runs of spaces, so the patterns below see
                                    // single-spaced text.
                                    reportText = reportText.ToLower().Trim().Replace("\r", "").Replace("\n", "").Replace("\t", "");

                                    while (reportText.Contains("  "))
                                        reportText = reportText.Replace("  ", " ");

                                    // získání ID orginal zprávy
                                    Regex r1 = new Regex(@"\s*dodaný\s*v\s*datové\s*zprávě\s*", RegexOptions.IgnoreCase);
                                    // The text is split on the phrase about the delivering data
                                    // message; exactly two parts are required, so the phrase must
                                    // occur exactly once.
                                    string[] lines1 = r1.Split(reportText);
                                    if (lines1 == null || lines1.Length != 2)
                                        throw new Exception("Nerozpoznán standardní definovaný text potvrzení o zveřejnění dokladu - " +
                                            "ID původní zprávy nenalezeno ('PVS dodaný v datové zprávě').");

                                    // The original message ID is the first space-delimited token
                                    // after that phrase; with no space after it, the ID cannot be
                                    // delimited and the message fails. Example: a remainder "123
                                    // byl ..." yields "123".
                                    reportText = lines1[1].Trim();
                                    if (reportText.IndexOf(' ') == -1)
                                        throw new Exception("Nerozpoznán standardní definovaný text potvrzení o zveřejnění dokladu - " +
                                            "ID původní zprávy nenalezeno ('PVS dodaný v datové zprávě').");

                                    primeSentDataMessageID = reportText.Substring(0, reportText.IndexOf(' ')).Trim();

                                    // získání času přijetí originální zprávy (času zveřejnění v RS)
                                    Regex r2 = new Regex(@"\s*zpráva\s*vygenerována\s*:", RegexOptions.IgnoreCase);
                                    // The rest of the text is split on the generated-at marker,
                                    // which must occur exactly once; everything after it is the
                                    // publication timestamp.
                                    string[] lines2 = r2.Split(reportText);
                                    if (lines2 == null || lines2.Length != 2)
                                        throw new Exception("Nerozpoznán standardní definovaný text potvrzení o zveřejnění dokladu - " +
                                            "datum zveřejnění nenalezeno ('Zpráva vygenerována').");

                                    reportText = lines2[1].Trim();
                                    DateTime parsedTime;
                                    // The whole remainder after the marker is parsed with the
                                    // current culture, so any text after the timestamp makes
                                    // parsing fail. The error message quotes at most its first 20
                                    // characters.
                                    if (!DateTime.TryParse(reportText, out parsedTime))
                                        throw new Exception("Nerozpoznán standardní definovaný text potvrzení o zveřejnění dokladu - " +
                                            "datum zveřejnění je v neočekávaném formátu ('" + reportText.Substring(0, Math.Min(20, reportText.Length)) + "').");
                                    primeSentDataMessageReceivedTime = parsedTime;
                                    #endregion Získání textu standardní hlášky publikačního serveru s potvrzením o publikaci
                                    #region Získání zdrojové odeslané zprávy
                                    // Lokalizace odeslané datové zprávy s dokladem ke zveřejnění
                                    string lokalizaceZdrojovaZprava_Text = null;
                                    string lokalizaceZdrojovaZprava_Text2 = null;

                                    // The session ID is copied into a local for the query lambda
                                    // below.
                                    DBGuid sesId = sessionId;
                                    // Same export match as in EPDSynchro: IDDSodeslana as a string
                                    // must equal the ID parsed from the report, with exactly one
                                    // hit required.
                                    List<cSORegistrSmluvExport> exports = cSORegistrSmluvExport.LoadToList(
                                            sesId,
                                            HL => HL.IDDSodeslana.ToString() == primeSentDataMessageID);

                                    if (exports == null || exports.Count == 0)
                                    {
                                        lokalizaceZdrojovaZprava_Text = "Nenalezen záznam exportu";
                                        lokalizaceZdrojovaZprava_Text2 = " a ID odchozí zprávy nebylo ručně doplněno";
                                    }
                                    if (exports.Count > 1)
                                    {
                                        lokalizaceZdrojovaZprava_Text
                                            = "Nalezeno více (" + exports.Count.ToString() + ") záznamů exportu";
                                        lokalizaceZdrojovaZprava_Text2
                                            = " a ID odchozí zprávy doplněno ručně k více dokladům";
                                    }

                                    if (lokalizaceZdrojovaZprava_Text != null)
                                        throw new Exception(
                                            lokalizaceZdrojovaZprava_Text + " s odpovídajícím ID odeslané datové zprávy " +
                                            "s dokladem ke zveřejnění. " +
                                            "\r\nNebyla data dokladu ke zveřejnění odeslána ručně přes rozhraní ISDS" +
                                            lokalizaceZdrojovaZprava_Text2 +
                                            "? \r\nDoplňte ID datové zprávy s potvrzením o zveřejnění k příslušnému dokladu ručně.");

                                    wasEnteredIDPredSendToRS = true;
                                    primeDokumentNumber = exports[0].CisloDokladu.ToString();
                                    #endregion Získání zdrojové odeslané zprávy

                                    // Same change test as in EPDSynchro, comparing against the
                                    // reply ID of this ISDS message and the parsed publication
                                    // time.
                                    bool saveExport = exports[0].IDDSodpoved.IsNull ||
                                        exports[0].IDDSodpoved.ToString() != deliveredMessageID ||
                                        exports[0].DatumZverejneniRS.IsNull ||
                                        exports[0].DatumZverejneniRS.ToDateTime() != parsedTime ||
                                        exports[0].CisloDokladuRS.IsNull ||
                                        exports[0].CisloDokladuRS.ToString() != exports[0].IDDSodeslana.ToString();

                                    exports[0].IsReceiveDeliveryReport = true;
                                    exports[0].IDDSodpoved = deliveredMessageID;
                                    exports[0].CisloDokladuRS = exports[0].IDDSodeslana;
                                    exports[0].DatumZverejneniRS = parsedTime;
                                    exports[0].Stav = PrevodniTabulka.cSORegistrSmluv.Stav.Zverejneny_v_RS;

                                    #region Získání to idTabS
                                    string idTabS = null;
                                    cSORegistrSmluv.VazebniSloupec_id sloupec = exports[0].GetVazebniSloupec();
                                    // Same integer round-trip normalization of the document ID as
                                    // in EPDSynchro; a non-numeric ID fails only this message.
                                    Int32 data = Int32.Parse((string)exports[0].IdDokladu);

                                    sesId = sessionId;
                                    idTabS = cSORegistrSmluv.GetIdSORegistrSmluvZalozka(sloupec, data.ToString(), sesId);
                                    cSORegistrSmluv registrSmluvZalozka
                                                = new cSORegistrSmluv(sessionId);
                                    registrSmluvZalozka.ServerLoad(idTabS);
                                    #endregion Získání to idTabS

                                    // The tab record is saved only when its register number or
                                    // publication time (compared as strings) is missing or
                                    // differs.
                                    bool saveZalozka = registrSmluvZalozka.CisloDokladuRS.IsNull ||
                                        registrSmluvZalozka.CisloDokladuRS.ToString() != exports[0].IDDSodeslana.ToString() ||
                                        registrSmluvZalozka.DatumZverejneniRS.IsNull ||
                                        registrSmluvZalozka.DatumZverejneniRS.ToString() != exports[0].DatumZverejneniRS.ToString();

                                    registrSmluvZalozka.CisloDokladuRS = exports[0].IDDSodeslana;
                                    registrSmluvZalozka.DatumZverejneniRS = exports[0].DatumZverejneniRS;
                                    registrSmluvZalozka.Stav = PrevodniTabulka.cSORegistrSmluv.Stav.Zverejneny_v_RS;

                                    #region Commit
                                    // Same single transaction on the export as in EPDSynchro; a
                                    // failure rolls back and reaches the per-message catch.
                                    try
                                    {
                                        exports[0].BeginTransaction();
                                        if (saveExport)
                                            exports[0].ServerSave();
                                        if (saveZalozka)
                                            registrSmluvZalozka.ServerSave();
                                        exports[0].CommitTransaction();
                                    }
                                    catch
                                    {
                                        exports[0].RollbackTransaction();
                                        throw;
                                    }
                                    #endregion Commit

                                    // The watermark moves only while no earlier failure was
                                    // recorded. Value is read here after the commit, so a message
                                    // whose envelope had neither time throws at this point and is
                                    // recorded as an error even though its records were saved.
                                    if (ret.Exceptions == null || ret.Exceptions.Count == 0)
                                        actualProcessDeliveredReportsTime = deliveredMessageReceivedTime.Value;

                                    ret.SuccProcessedDeliveryReports.Add(
                                        new SORSUtils.ProcessDeliveryReportsResult.SuccProcessedDeliveryReportInfo
                                        {
                                            PrimeDokumentNumber = primeDokumentNumber,
                                            DeliveryReportDataMessageID = deliveredMessageID,
                                            PrimeSentDataMessageID = primeSentDataMessageID,
                                        });
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // On this path the wrapped exception gets the envelope's received time and
                        // the parsed publication time, either of which may still be null.
                        wasError = true;
                        SORSUtils.ProcessDataBoxDeliveryReportException expRes
                            = new SORSUtils.ProcessDataBoxDeliveryReportException(
                                primeDokumentNumber,
                                primeSentDataMessageID,
                                deliveredMessageID,
                                deliveredMessageReceivedTime,
                                primeSentDataMessageReceivedTime,
                                wasEnteredIDPredSendToRS,
                                ex);
                        // With throwExImmediately, the exception leaves ForEach and the method,
                        // and the stored watermark stays unchanged.
                        if (throwExImmediately) throw expRes;

                        if (ret.Exceptions == null)
                            ret.Exceptions = new List<SORSUtils.ProcessDataBoxDeliveryReportException>();
                        ret.Exceptions.Add(expRes);
                    }
                    finally
                    {
                        #region progress
                        if (progress != null)
                            progress.CurrentPosition++;
                        #endregion progress
                    }
                });
                #endregion Lokální metoda volaná pro každou stažnenou zprávu

                // If nothing failed and no confirmation moved the watermark, including when every
                // message was passed over, the run's start time becomes the new watermark.
                if (!wasError && actualProcessDeliveredReportsTime == lastSuccessTime.Value)
                    actualProcessDeliveredReportsTime = actualTime;

                // The stored last-success time is written only when it changed; unlike EPDSynchro,
                // this method writes no last-sync stamp.
                if (actualProcessDeliveredReportsTime != lastSuccessTime.Value)
                    SORSUtils.SetSORSDSLastSuccProcessDeliveredReportsTime(actualProcessDeliveredReportsTime, sessionId);
            }

            if (progress != null)
            {
                // Progress is forced to completion and released through VyhodServerProgress before
                // the result is returned.
                progress.CurrentPosition = progress.MaxCountItems;
                ServerProgressSingl_Proxy.VyhodServerProgress(progress_id.Value);
            }

            return ret;
        }
        #endregion Metoda provádějící synchronizaci s publikačním serverem ISDS

        /// <summary>
        /// Tries each candidate encoding in turn and returns the first decoding that starts with
        /// the expected confirmation phrase, or null when none does; the caller turns null into a
        /// failure for that message.
        /// </summary>
        private string getTextInRightEncoding(byte[] buffer)
        {
            string testText = null;
            // Order matters: UTF-8 is tried first, then UTF-16, ASCII and code pages 1250, 1252
            // and 1200. The first match wins, so a buffer that would also decode under a later
            // entry never reaches it.
            Encoding[] encodings = new Encoding[] {
                Encoding.UTF8, Encoding.Unicode, Encoding.ASCII, 
                Encoding.GetEncoding(1250), Encoding.GetEncoding(1252), Encoding.GetEncoding(1200) };
            for (int i = 0; i < encodings.Length; i++)
            {
                var enc = encodings[i];
                testText = enc.GetString(buffer);
                // When the first decoded character is not a V, one character is dropped, which
                // removes a leading byte order mark or a single stray character before the phrase.
                // An empty buffer makes testText[0] throw, and the caller records that as the
                // message's error.
                if (testText[0] != 'V' && testText[0] != 'v')
                    testText = testText.Substring(1);
                // The test is case-insensitive on the trimmed text. Because the phrase contains
                // accented letters, a decoding that garbles them fails here and the next encoding
                // is tried.
                if (testText.Trim().StartsWith("Váš požadavek na publikaci povinně zveřejňované informace", 
                    StringComparison.OrdinalIgnoreCase))
                    break;
                // Reset on each miss, so the method returns null when no encoding produced the
                // phrase.
                testText = null;
            }
            return testText;
        }
    }
}
