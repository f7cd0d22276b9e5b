/*
 * Wraps an ISDS data box (the Czech public data-box service) in server-side methods that check
 * access, read another box's state and owner details, send a message and download received
 * messages. Each public method takes either a ready SSWISDSBox or login data. When no box is
 * given, createInstanceOfSSWISDSBox builds one for password, host-certificate or certificate-only
 * login, taking the certificate from an object, a Windows store thumbprint or a file. Service
 * results are mapped onto SSWISDSDataBoxInfo, SSWISDSDeliveredMessage and the state enum, with
 * StateIntToEnum converting raw state codes. Every public method passes its exceptions through
 * getDataBoxAccessException, which swaps authorization failures for message-box exceptions and
 * lets other errors through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using System.Security.Cryptography.X509Certificates;
using CYVETO.MileRio.Attribute;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.MileRio.ISDS
{
    /// <summary>
    /// Pomocné metody pro práci s ISDS
    /// </summary>
    public class SSWISDSUtils
    {


        /// <summary>
        /// Převod integeru na enumerát SSWISDSDataBoxStateEnum
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static SSWISDSDataBoxStateEnum StateIntToEnum(int state)
        {
            // Starts at unknow, so any int that is not a declared member of the enum maps to
            // unknow instead of being cast to an undeclared enum value.
            SSWISDSDataBoxStateEnum ret = SSWISDSDataBoxStateEnum.unknow;
            if (Enum.IsDefined(typeof(SSWISDSDataBoxStateEnum), state))
            {
                // Enum.ToObject turns the checked int into the enum type; because IsDefined
                // passed, the result is a named member.
                ret = (SSWISDSDataBoxStateEnum)Enum.ToObject(typeof(SSWISDSDataBoxStateEnum), state);
            }
            return ret;
        }

    }




    /// <summary>
    /// No method keeps a box between calls: a box built from login data lives only for the duration
    /// of that one call.
    /// </summary>
    [ServerSideAttribute(CYVETO.MileRio.Attribute.ServerMode.OKServer)]
    public class cSSWISDSSingl : cBaseForSingl
    {
        /// <summary>
        /// Rejects only the case where both arguments are null. When both are given, the callers
        /// use dataBox and ignore dataBoxLoginInfo.
        /// </summary>
        private void checkDataBoxMethodParameters(SSWISDSBox dataBox, SSWISDSDataBoxLoginInfo dataBoxLoginInfo)
        {
            if (dataBox == null && dataBoxLoginInfo == null)
                throw new Exception("do metody není předána ani vztvořená instance třídy datové schránky (SSWISDSBox) ani údaje pro vytvoření a přihlášení");
        }



        /// <summary>
        /// With no certificate object in LoginCertificate, this builds a password login from login
        /// and password. Otherwise it resolves a certificate and chooses host-certificate login (ID
        /// and password plus certificate) or certificate-only login.
        /// </summary>
        private SSWISDSBox createInstanceOfSSWISDSBox(SSWISDSDataBoxLoginInfo dataBoxLoginInfo)
        {
            dataBoxLoginInfo.CheckDataBoxLogin(true);

            SSWISDSBox ret = null;

            if (dataBoxLoginInfo.LoginCertificate == null)
            {
                ret = new SSWISDSBox(LoginType.Password
                    , PortalType.CZebox
                    , dataBoxLoginInfo.Login
                    , dataBoxLoginInfo.Password
                    , null
                    , null
                    , dataBoxLoginInfo.CustomBaseURI
                );
            }
            else
            {
                // Defaults for host-certificate login: the ID, password, file path and any
                // supplied certificate object are all passed on unless the block below replaces or
                // clears them.
                string placeOrOwnerDataBoxID = dataBoxLoginInfo.Login;
                string placeOrOwnerDataBoxPassword = dataBoxLoginInfo.Password;
                string placeOrOwnerDataBoxCertificatePathToFile = dataBoxLoginInfo.LoginCertificate.CertificateFilePath;
                X509Certificate placeOrOwnerDataBoxCertificate = dataBoxLoginInfo.LoginCertificate.X509Certificate;
                LoginType loginType = LoginType.HostCert;

                // Resolution runs only when a certificate object, a certificate password or a
                // thumbprint is present. With none of these, the file path goes to SSWISDSBox
                // unchanged and the certificate stays null.
                if (placeOrOwnerDataBoxCertificate != null
                    || !string.IsNullOrWhiteSpace(dataBoxLoginInfo.LoginCertificate.CertificatePassword)
                    || !string.IsNullOrWhiteSpace(dataBoxLoginInfo.LoginCertificate.CertificateThumbPrintInWindowsCertStore)
                )
                {
                    // The thumbprint lookup in the Windows store comes first, and only when no
                    // certificate object was supplied. If it yields nothing, the method throws
                    // here and does not fall back to the file, even when a certificate password is
                    // also set.
                    if (placeOrOwnerDataBoxCertificate == null && !string.IsNullOrWhiteSpace(dataBoxLoginInfo.LoginCertificate.CertificateThumbPrintInWindowsCertStore))
                    {
                        string excMsg = null;
                        try
                        {
                            string thumbPrint = dataBoxLoginInfo.LoginCertificate.CertificateThumbPrintInWindowsCertStore;
                            bool loadAllCerts = true;
                            placeOrOwnerDataBoxCertificate = MileRio.Security.Cryptography.NactiCertifikat(thumbPrint, false, loadAllCerts);
                        }
                        catch (Exception ex)
                        {
                            // Appends the failure text to the user message. With an inner
                            // exception, its message follows the outer one directly; without one,
                            // a line break closes the text.
                            excMsg = "\r\n" + ex.Message + (ex.InnerException == null ? "\r\n" : ex.InnerException.Message);
                        }
                        if (placeOrOwnerDataBoxCertificate == null)
                            throw new OnlyMessageBoxException("Podle zadaného otisku certifikátu se nepodařilo z Windows úložiště certifikátů získat certifikát pro přihlášení k datové schránce, zkontrolujte zda-li je certifikát správně zaregistrovaný a správnost zadaných údajů." + excMsg);
                    }

                    // File loading is reached only when no certificate exists yet, meaning no
                    // object was supplied and no thumbprint was given. It needs a non-blank path
                    // to an existing file, plus the password.
                    if (placeOrOwnerDataBoxCertificate == null && !string.IsNullOrWhiteSpace(dataBoxLoginInfo.LoginCertificate.CertificatePassword))
                    {
                        if (string.IsNullOrWhiteSpace(placeOrOwnerDataBoxCertificatePathToFile))
                            throw new OnlyMessageBoxException("Zadajte cestu a název souboru certifikátu pro přihlášení k datové schránce na serveru.");
                        if (File.Exists(placeOrOwnerDataBoxCertificatePathToFile) == false)
                            throw new OnlyMessageBoxException("Soubor certifikátu pro přihlášení k datové schránce na serveru nenalezen: " + placeOrOwnerDataBoxCertificatePathToFile);

                        string excMsg = null;
                        try
                        {
                            // Reads the password-protected certificate file from disk on the
                            // server. An exception here leaves the certificate null and leads to
                            // the message thrown just below.
                            placeOrOwnerDataBoxCertificate = new X509Certificate(placeOrOwnerDataBoxCertificatePathToFile, dataBoxLoginInfo.LoginCertificate.CertificatePassword);
                        }
                        catch (Exception ex)
                        {
                            excMsg = "\r\n" + ex.Message + (ex.InnerException == null ? "\r\n" : ex.InnerException.Message);
                        }
                        if (placeOrOwnerDataBoxCertificate == null)
                            throw new OnlyMessageBoxException("Nepodařilo se načíst certifikát pro přihlášení k datové schránce z disku na serveru, zkontrolujte správnost zadaných údajů." + excMsg);
                    }

                    if (placeOrOwnerDataBoxCertificate == null)
                        throw new OnlyMessageBoxException("Nepodařilo se získat certifikát pro přihlášení k datové schránce, zkontrolujte správnost zadaných údajů.");

                    // Once a certificate object is in hand, the path is dropped, so SSWISDSBox
                    // receives the object alone.
                    placeOrOwnerDataBoxCertificatePathToFile = null;

                    // Certificate-only login clears the ID and password and switches the login
                    // type from HostCert to Cert. Example: with the flag false, the login, the
                    // password and the certificate object all reach SSWISDSBox under HostCert.
                    if (dataBoxLoginInfo.LoginCertificate.UseCertificateOnlyForLogin)
                    {
                        placeOrOwnerDataBoxID = null;
                        placeOrOwnerDataBoxPassword = null;
                        loginType = LoginType.Cert;
                    }
                }

                ret = new SSWISDSBox(loginType
                    , PortalType.CZebox
                    , placeOrOwnerDataBoxID
                    , placeOrOwnerDataBoxPassword
                    , placeOrOwnerDataBoxCertificatePathToFile
                    , placeOrOwnerDataBoxCertificate
                    , dataBoxLoginInfo.CustomBaseURI
                );
            }

            return ret;
        }


        /// <summary>
        /// Maps known authorization failures by message text. The HTTP 401 text is tested first, so
        /// a message containing both substrings gets the web-service authorization text. Any other
        /// exception is returned as the same object, and callers rethrow it.
        /// </summary>
        private Exception getDataBoxAccessException(Exception exc)
        {
            if (exc.Message.Contains("HTTP 401: Authorization"))
            {
                return new OnlyMessageBoxException("Chyba při autorizaci webové služby pro přihlášení k vlastní datové schránce.");
            }
            else if (exc.Message.Contains("Unauthorized"))
            {
                return new OnlyMessageBoxException("Přihlašovací údaje vlastní datové schránky jsou neplatné.");
            }
            else
            {
                return exc;
            }
        }






        /// <summary>
        /// Zkontroluje zda-li je možné přistupovat k vlastní datové schránce podle zadaných údajů. Tato metoda neprovádí žádnou fakturační akci!
        /// </summary>
        /// <param name="dataBox">instance SSWISDSBox – pokud je tato hodnota zadaná, pak se provádění vycházi z ní, </param>
        /// <param name="dataBoxLoginInfo">údaje pro vytvoření a přihlášení do datové schránky, použi se pokud je v dataBox == null</param>
        [MethodSingl()]
        public void CheckOwnDataBoxAccess(SSWISDSBox dataBox = null, SSWISDSDataBoxLoginInfo dataBoxLoginInfo = null)
        {
            try
            {
                checkDataBoxMethodParameters(dataBox, dataBoxLoginInfo);
                if (dataBox == null)
                    dataBox = createInstanceOfSSWISDSBox(dataBoxLoginInfo);

                // Only CheckOwnDataBoxAccess and ReceiveMessages call Connect before using the
                // box; the other methods call box operations on it directly.
                dataBox.Connect();
                // The 10-second window starts now. The returned list is discarded: the call serves
                // only as a request against the box, so a login or authorization error it raises
                // reaches the catch below.
                DateTime timeFrom = DateTime.Now;
                DateTime timeTo = timeFrom.AddSeconds(10);
                dataBox.GetListOfReceivedMessages(timeFrom, timeTo, -1, -1, -1, -1);
            }
            catch (Exception exc)
            {
                // Same rethrow pattern as in every public method: recognised authorization errors
                // are replaced, and all others propagate as they are.
                Exception excForRethro = getDataBoxAccessException(exc);
                if (excForRethro != null)
                    throw excForRethro;
                else
                    throw;
            }
        }





        /// <summary>
        /// Zkontroluje, zda-li se přes datovou schránku, kterou je identifikovaná přihlašovacími údají dataBoxID, dataBox nebo dataBoxLoginInfo, lze přistoupit k jiné/cizí datové schránce zadané parametrem dataBoxID. Tato metoda neprovádí žádnou fakturační akci!
        /// </summary>
        /// <param name="dataBoxID">ID datové schránky ke které se bude zjišťovat, zda-li se lze přes datovou schránku identifikovanou předáným objektem dataBox nebo dataBoxLoginInfo dostat</param>
        /// <param name="dataBox">instance SSWISDSBox – pokud je tato hodnota zadaná, pak se provádění vycházi z ní</param>
        /// <param name="dataBoxLoginInfo">údaje pro vytvoření a přihlášení do datové schránky, použi se pokud dataBox == null</param>
        /// <returns>stav datové schránky</returns>
        [MethodSingl()]
        public SSWISDSDataBoxStateEnum CheckAnyDataBoxAvailability(string dataBoxID, SSWISDSBox dataBox = null, SSWISDSDataBoxLoginInfo dataBoxLoginInfo = null)
        {
            try
            {
                checkDataBoxMethodParameters(dataBox, dataBoxLoginInfo);
                if (dataBox == null)
                    dataBox = createInstanceOfSSWISDSBox(dataBoxLoginInfo);

                string status;
                // The textual status from CheckDataBox is discarded. Only the integer code is
                // mapped, so a code outside the enum comes back as unknow.
                int returnedState = dataBox.CheckDataBox(dataBoxID, out status);
                return SSWISDSUtils.StateIntToEnum(returnedState);
            }
            catch (Exception exc)
            {
                Exception excForRethro = getDataBoxAccessException(exc);
                if (excForRethro != null)
                    throw excForRethro;
                else
                    throw;
            }
        }








        /// <summary>
        /// Vrací informace o datové schránce
        /// </summary>
        /// <param name="dataBoxID">ID datové schránky</param>
        /// <param name="dataBox">instance SSWISDSBox – pokud je tato hodnota zadaná, pak se provádění vycházi z ní</param>
        /// <param name="dataBoxLoginInfo">údaje pro vytvoření a přihlášení do datové schránky, použi se pokud dataBox == null</param>
        /// <param name="dataBoxState">stav datové schránky, pokud není znám (unknow), tak se zjistí</param>
        /// <returns></returns>
        [MethodSingl()]
        public SSWISDSDataBoxInfo GetDataBoxInfo(string dataBoxID, SSWISDSBox dataBox = null, SSWISDSDataBoxLoginInfo dataBoxLoginInfo = null
            , SSWISDSDataBoxStateEnum dataBoxState = SSWISDSDataBoxStateEnum.unknow)
        {
            try
            {
                checkDataBoxMethodParameters(dataBox, dataBoxLoginInfo);
                if (dataBox == null)
                    dataBox = createInstanceOfSSWISDSBox(dataBoxLoginInfo);

                SSWISDSDataBoxInfo ret = null;
                int ose;
                string errorMessage;
                string status;

                // oi is the search template for FindDataBox, holding the ID and the state. An
                // unknow state costs an extra CheckDataBox call to fill it; a known state is
                // passed as its int value.
                ISDSOwnerInfo oi = new ISDSOwnerInfo();
                oi.dbID = dataBoxID;
                if (dataBoxState == SSWISDSDataBoxStateEnum.unknow)
                    oi.dbState = dataBox.CheckDataBox(dataBoxID, out status);
                else
                    oi.dbState = (int)dataBoxState;

                ISDSOwnerInfo[] ownerInfoArray = dataBox.FindDataBox(oi, out ose, out errorMessage, out status);

                // Only the first match is used. With a null or empty result, the method returns
                // null instead of an empty info object.
                if (ownerInfoArray != null && ownerInfoArray.Length > 0)
                {
                    ret = new SSWISDSDataBoxInfo();
                    oi = ownerInfoArray[0];
                    ret.DataBoxID = oi.dbID;
                    // A null dbEffectiveOVM counts as false.
                    ret.OVM = oi.dbEffectiveOVM.HasValue && oi.dbEffectiveOVM.Value;


                    //údaje vlastníka datové schránky
                    ret.City = oi.adCity;
                    // Address fields are copied as the service returns them: adNumberInStreet goes
                    // to HouseNumber and adNumberInMunicipality goes to HouseNumberOrientation.
                    ret.StreetName = oi.adStreet;
                    ret.HouseNumber = oi.adNumberInStreet;
                    ret.HouseNumberOrientation = oi.adNumberInMunicipality;
                    ret.PostCode = oi.adZipCode;

                    // Empty, CZ and CZE all normalize to CZE with the Czech state name. Any other
                    // code is kept as is, and the state name is taken from biState.
                    if (string.IsNullOrEmpty(oi.adState) || oi.adState == "CZ" || oi.adState == "CZE")
                    {
                        ret.StateCode = "CZE";
                        ret.State = "Česká republika";
                    }
                    else
                    {
                        ret.StateCode = oi.adState;
                        ret.State = oi.biState;
                    }

                    ret.ICO = oi.ic;

                    // The owner type comes from the prefix of the dbType value's name. For
                    // example, a name starting with PFO sets PFO, and the PO test does not match
                    // it because the second character differs. If dbType is null or matches no
                    // prefix, OwnerType keeps default(SSWISDSDataBoxOwnerTypeEnum).
                    if (oi.dbType.HasValue)
                    {
                        if (oi.dbType.Value.ToString().StartsWith("OVM"))
                            ret.OwnerType = SSWISDSDataBoxOwnerTypeEnum.OVM;
                        if (oi.dbType.Value.ToString().StartsWith("PO"))
                            ret.OwnerType = SSWISDSDataBoxOwnerTypeEnum.PO;
                        if (oi.dbType.Value.ToString().StartsWith("PFO"))
                            ret.OwnerType = SSWISDSDataBoxOwnerTypeEnum.PFO;
                        if (oi.dbType.Value.ToString().StartsWith("FO"))
                            ret.OwnerType = SSWISDSDataBoxOwnerTypeEnum.FO;
                    }

                    // The state is read from the returned record, which replaced the search
                    // template above, not from the dataBoxState argument.
                    ret.DataBoxState = SSWISDSUtils.StateIntToEnum(oi.dbState);




                    // Names are filled per owner type. Owner types outside these four cases leave
                    // Title, CompanyName and the person names null.
                    switch (ret.OwnerType)
                    {
                        case SSWISDSDataBoxOwnerTypeEnum.OVM:
                        case SSWISDSDataBoxOwnerTypeEnum.PO:
                            ret.Title = oi.firmName;
                            ret.CompanyName = oi.firmName;
                            break;
                        case SSWISDSDataBoxOwnerTypeEnum.PFO:
                        case SSWISDSDataBoxOwnerTypeEnum.FO:
                            // Title joins the three name parts with single spaces, so a missing
                            // middle name leaves a double space: first A, middle null, last B
                            // gives "A  B".
                            ret.Title = oi.pnFirstName + " " + oi.pnMiddleName + " " + oi.pnLastName;
                            ret.FirstName = oi.pnFirstName;
                            ret.LastName = oi.pnLastName;
                            break;
                    }

                }

                return ret;
            }
            catch (Exception exc)
            {
                Exception excForRethro = getDataBoxAccessException(exc);
                if (excForRethro != null)
                    throw excForRethro;
                else
                    throw;
            }
        }












        /// <summary>
        /// Pošle zprávu do datové schránky ISDS.
        /// Vrací messageID odeslané zprávy
        /// </summary>
        /// <param name="outgoingMessage">odesílaná zpráva</param>
        /// <param name="dataBox">instance SSWISDSBox – pokud je tato hodnota zadaná, pak se provádění vycházi z ní</param>
        /// <param name="dataBoxLoginInfo">údaje pro vytvoření a přihlášení do datové schránky, použi se pokud dataBox == null</param>
        /// <returns></returns>
        [MethodSingl()]
        public string SendISDSMessage(SSWISDSOutgoingMessage outgoingMessage, SSWISDSBox dataBox = null, SSWISDSDataBoxLoginInfo dataBoxLoginInfo = null)
        {
            try
            {
                checkDataBoxMethodParameters(dataBox, dataBoxLoginInfo);
                if (dataBox == null)
                    dataBox = createInstanceOfSSWISDSBox(dataBoxLoginInfo);

                // sendOutFiles stays null when there are no attachments at all, and CreateMessage
                // then receives null.
                ISDSSendOutFiles sendOutFiles = null;
                if (outgoingMessage.AttachmentsFiles != null && outgoingMessage.AttachmentsFiles.Count > 0)
                {
                    sendOutFiles = new ISDSSendOutFiles();
                    foreach (KeyValuePair<string, byte[]> f in outgoingMessage.AttachmentsFiles)
                        sendOutFiles.AddFile(f.Key, f.Value);
                }

                if (outgoingMessage.AttachmentsFilesPaths != null && outgoingMessage.AttachmentsFilesPaths.Count > 0)    //jsou-li dány přímo i cesty souborů, záznam je doplnen bez načteného souboru
                {
                    // A path is added only if no AttachmentsFiles key matches it
                    // case-insensitively. Example: keys {a.pdf} and paths [A.PDF, b.txt] add only
                    // b.txt, with null content.
                    foreach (string af in outgoingMessage.AttachmentsFilesPaths)
                        if (outgoingMessage.AttachmentsFiles == null || !outgoingMessage.AttachmentsFiles.Keys.Contains(af, StringComparer.OrdinalIgnoreCase))
                        {
                            if (sendOutFiles == null)
                                sendOutFiles = new ISDSSendOutFiles();
                            sendOutFiles.AddFile(af, null);
                        }
                }

                // All DTO fields are passed positionally, and the message ID from CreateMessage is
                // returned to the caller unchanged.
                string messageID = dataBox.CreateMessage(outgoingMessage.IDRecipient
                    , outgoingMessage.Annotation
                    , outgoingMessage.AllowSubstDelivery
                    , outgoingMessage.LegalTitleLaw
                    , outgoingMessage.LegalTitlePar
                    , outgoingMessage.LegalTitlePoint
                    , outgoingMessage.LegalTitleSect
                    , outgoingMessage.LegalTitleYear
                    , outgoingMessage.RecipientIdent
                    , outgoingMessage.RecipientOrgUnit
                    , outgoingMessage.RecipientOrgUnitNum
                    , outgoingMessage.RecipientRefNumber
                    , outgoingMessage.SenderIdent
                    , outgoingMessage.SenderOrgUnit
                    , outgoingMessage.SenderOrgUnitNum
                    , outgoingMessage.SenderRefNumber
                    , outgoingMessage.ToHands
                    , outgoingMessage.PersonalDelivery
                    , outgoingMessage.OVM
                    , sendOutFiles
                );

                return messageID;
            }
            catch (Exception exc)
            {
                Exception excForRethro = getDataBoxAccessException(exc);
                if (excForRethro != null)
                    throw excForRethro;
                else
                    throw;
            }
        }





        /// <summary>
        /// Stáhne přijaté zprávy z datové schránky
        /// a vrátí seznam jejich informací
        /// </summary>
        /// <param name="fromTime">zprávy od day time</param>
        /// <param name="toTime">zprávy do day time</param>
        /// <param name="exceptMessageIDs">ID zpráv, které se již přečetly a nemají se znovu stáhnout (což by jinak bylo kvůli fromTime toTime)</param>
        /// <param name="onlyFromDataBoxID">pokud je vyplněno, tak se budou získávat zprávy pouze od této datové schránky</param>
        /// <param name="dataBox">instance SSWISDSBox – pokud je tato hodnota zadaná, pak se provádění vycházi z ní</param>
        /// <param name="dataBoxLoginInfo">údaje pro vytvoření a přihlášení do datové schránky, použi se pokud dataBox == null</param>
        /// <param name="progress_id"></param>
        /// <param name="progress"></param>
        /// <returns>seznam informací o byznisz zprávách</returns>
        [MethodSingl()]
        public List<SSWISDSDeliveredMessage> ReceiveMessages(DateTime? fromTime = null, DateTime? toTime = null, List<string> exceptMessageIDs = null, string onlyFromDataBoxID = null
            , SSWISDSBox dataBox = null, SSWISDSDataBoxLoginInfo dataBoxLoginInfo = null
            , Guid? progress_id = null, ServerProgress progress = null)
        {
            // True only when the progress object is looked up or created by id inside this method.
            // It then counts one item per message and is unregistered at the end.
            bool pr_removeAfterEnd = false;
            try
            {
                checkDataBoxMethodParameters(dataBox, dataBoxLoginInfo);
                if (dataBox == null)
                    dataBox = createInstanceOfSSWISDSBox(dataBoxLoginInfo);

                #region ServerProgress handling
                pr_removeAfterEnd = false;
                // Progress reporting is off when neither argument is given. A caller-supplied
                // object wins over progress_id; with only an id, a registered progress is fetched,
                // or a new one is registered under that id.
                if (progress != null || progress_id != null)
                {
                    if (progress == null)
                    {
                        pr_removeAfterEnd = true;
                        progress = (ServerProgress)ServerProgressSingl_Proxy.VratServerProgress((Guid)progress_id);
                        if (progress == null)
                        {
                            progress = new ServerProgress();
                            ServerProgressSingl_Proxy.ZalozServerProgress((Guid)progress_id, progress);
                        }
                    }
                    progress.CurrentActionText = "Probíhá stahování zpráv z ISDS...";
                    progress.CurrentProgressItemText = "";
                    // The item count is 1 per message for an id-based progress and 2 for a
                    // caller-supplied one, while this method advances the position by one per
                    // message. Example: 5 messages with a caller object give MaxCountItems 10 and
                    // a final position of 5.
                    progress.MaxCountItems = pr_removeAfterEnd ? 1 : 2;
                    progress.MaxCountSteps = 1;
                    progress.CurrentPosition = 0;
                    progress.CurrentStep = 0;
                }
                #endregion


                dataBox.Connect();

                // A null fromTime or toTime is passed straight through to the listing call.
                ISDSMessageInfo[] messagesInfoArr = dataBox.GetListOfReceivedMessages(fromTime, toTime, -1, -1, -1, -1);
                List<SSWISDSDeliveredMessage> cyvetoMsgList = null;

                if (messagesInfoArr != null && messagesInfoArr.Length > 0)
                {
                    if (progress != null)
                        progress.MaxCountItems = messagesInfoArr.Length * (pr_removeAfterEnd ? 1 : 2);

                    foreach (ISDSMessageInfo msgInfo in messagesInfoArr)
                    {
                        // The sender filter compares trimmed values case-insensitively. A message
                        // with a null IDSender passes even when a filter is set.
                        if (onlyFromDataBoxID == null || msgInfo.DM.IDSender == null || msgInfo.DM.IDSender.Trim().Equals(onlyFromDataBoxID.Trim(), StringComparison.OrdinalIgnoreCase))
                        {
                            SSWISDSDeliveredMessage cyvetoDM = null;

                            try
                            {
                                // Skipped IDs produce no list entry, because cyvetoDM stays null
                                // and the finally block adds nothing.
                                if (exceptMessageIDs == null || !exceptMessageIDs.Contains(msgInfo.DM.ID, StringComparer.OrdinalIgnoreCase))
                                {
                                    // The entry is created before any work, so a failure below is
                                    // still recorded on it. A type K message (in any case) is only
                                    // confirmed as delivered, and its entry stays empty, with no
                                    // envelope or files.
                                    cyvetoDM = new SSWISDSDeliveredMessage();
                                    //a přečíst ji
                                    if (msgInfo.Type != null && msgInfo.Type.ToUpper() == "K")
                                        dataBox.ConfirmDelivery(msgInfo.DM.ID);
                                    else
                                    {
                                        // Order of steps: envelope, attachments, signed whole
                                        // message, then mark as downloaded. Because marking comes
                                        // last, any earlier failure leaves the message unmarked,
                                        // and its entry carries the exception instead.
                                        ISDSDeliveredMessage dm = dataBox.MessageDownload(msgInfo.DM.ID);
                                        cyvetoDM.DeliveredMessageInfo = dm.MessageEnvelope.DM;
                                        cyvetoDM.DeliveredMessageEnvelopeInfo = dm.MessageEnvelope.EnvelopeInfo;

                                        tFilesArrayDmFile[] files = dm.DeliveredFiles.GetDeliveredFiles();
                                        if (files != null && files.Length > 0)
                                        {
                                            cyvetoDM.AttachedFiles = new Dictionary<string, byte[]>();
                                            // Attachments are keyed by dmFileDescr. A second file
                                            // with the same description makes Add throw; this is
                                            // caught below and recorded on this entry.
                                            files.ToList().ForEach(f => cyvetoDM.AttachedFiles.Add(f.dmFileDescr, (byte[])(f.Item)));
                                        }
                                        cyvetoDM.SignedWholeDataMessage = dataBox.SignedMessageDownload(msgInfo.DM.ID);

                                        //označit jako přečtenou zprávu
                                        dataBox.MarkMessageAsDownloaded(msgInfo.DM.ID);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                //v případě chyby vezme chybu s sebou nahoru do controleru jako jeo vlastost pro další zpracování, jinak by nastala chyby při ReceiveMessages()
                                if (cyvetoDM == null)
                                    cyvetoDM = new SSWISDSDeliveredMessage();
                                // The error is stored on the entry and the loop moves on to the
                                // next message. Only failures outside the per-message block, such
                                // as Connect or the listing call, leave the method through the
                                // outer catch.
                                cyvetoDM.ReceiveMessageException = ex;
                            }
                            finally
                            {
                                if (cyvetoDM != null)
                                {
                                    if (cyvetoMsgList == null)
                                        cyvetoMsgList = new List<SSWISDSDeliveredMessage>();
                                    cyvetoMsgList.Add(cyvetoDM);
                                }
                            }
                        }
                        // The position advances for every listed message, including ones filtered
                        // out by sender or skipped by ID.
                        if (progress != null)
                            progress.CurrentPosition++;
                    }
                }

                if (progress != null)
                {
                    // The final position equals the number of listed messages, or 1 when none were
                    // listed. After that, an id-based progress is removed from the registry.
                    progress.CurrentPosition = messagesInfoArr != null && messagesInfoArr.Length > 0 ? messagesInfoArr.Length : 1;
                    if (pr_removeAfterEnd)
                        ServerProgressSingl_Proxy.VyhodServerProgress((Guid)progress_id);
                }

                // Returns null, not an empty list, when nothing was listed or when every message
                // was filtered out or skipped.
                return cyvetoMsgList;
            }
            catch (Exception exc)
            {
                Exception excForRethro = getDataBoxAccessException(exc);
                if (excForRethro != null)
                    throw excForRethro;
                else
                    throw;
            }
        }


    }
}
