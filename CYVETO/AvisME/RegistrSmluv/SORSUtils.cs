/*
 * Reads and writes the settings for sending contracts to the contract register through data boxes
 * and for EPD synchronisation, and defines the exception and result types that carry the outcome
 * of sending and of processing delivery reports. Every setting goes through cParametry.DejHodnotu
 * and cParametry.UlozHodnotu, keyed by a name and scoped by a session id. The typed helpers
 * convert to bool, DateTime and TimeSpan with fixed text formats, so a value written by a setter
 * reads back through the matching getter. A filled GetSORSDParametersResult lets
 * SORSDSLoginDataBoxInfo.CheckAndGetSORSDSLoginToDataBoxInfo build login info from values already
 * in memory instead of reading each parameter, and that factory then validates the result before
 * returning it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using CYVETO.MileRio;
using CYVETO.MileRio.ISDS;
using CYVETO.MileRio.Exceptions;

#pragma warning disable 1591

namespace CYVETO.AvisME.RegistrSmluv
{
    /// <summary>
    /// Holds static helpers and nested types only; it has no fields of its own, so every value is
    /// read from the parameter store for the given session at the time of the call.
    /// </summary>
    public class SORSUtils
    {
        /// <summary>
        /// Each member's name, obtained through ToString, is the key under which the parameter is
        /// stored, so renaming a member changes the key and leaves values stored under the old name
        /// unreachable.
        /// </summary>
        [Serializable]
        public enum SORSDSParametersNames
        {
            ISDSBaseUri, //základní URI pro rozhraní datových schránek
            SORSDSIDSchrankyOdesilatel, //URI pro připojení datové schránky, ze které se budou odesílat požadavky na nakládání s datovými schránkami (registr smluv)
            SORSDSLoginOdesilatel, //login pro datovou schránku, ze které se budou odesílat požadavky na nakládání s datovými schránkami (registr smluv)      
            SORSDSHesloOdesilatel, //heslo pro datovou schránku, ze které se budou odesílat požadavky na nakládání s datovými schránkami (registr smluv)    
            SORSDSPouzitCertProLogin, //příznak, jestli se mají používat certifikáty pro login
            SORSDSCertProLoginOtisk, //otisk certifikátu pro login
            SORSDSPouzitPouzeCertProLogin, //příznak, jestli se má použít certifikát pouze pro login, nebo i pro šifrování odesílaných zpráv           
            SORSDSIDSchrankyPrijemceZverejnovanychSmluv, //ID datové schránky příjemce zveřejňovaných smluv (SORS)
            SORSEPDLogin, //přihlašovací jméno pro EPD
            SORSEPDHeslo, //přihlašovací heslo pro EPD
            SORSEPDAddress, //adresa EPD
            SORSEPDSynchroInterval, //časový interval, do kterého se opakují pokusy o synchronizaci dokumentů z EPD
            SORSEPDLastSynchro, //timestamp, kdy bylo naposledy ze strany AVISME provedeno stažení seznamu dokumentů z EPD           
        }

        /// <summary>
        /// Vrací původní hodnotu parametru bez jakéhokoliv převodu.
        /// </summary>        
        public static string GetSORSDSParameter(SORSUtils.SORSDSParametersNames param, CYVETO.MileRio.DBGuid sessionId)
        {
            return cParametry.DejHodnotu(param.ToString(), sessionId);
        }

        /// <summary>
        /// Stores the value under the enum member's name exactly as given, with no conversion or
        /// validation; the typed setters below build the text they pass in here.
        /// </summary>
        public static void SetSORSDSParameter(SORSUtils.SORSDSParametersNames param, string value, CYVETO.MileRio.DBGuid sessionId)
        {
            cParametry.UlozHodnotu(param.ToString(), sessionId, value);
        }

        public static bool GetSORSDSParameterBool(SORSUtils.SORSDSParametersNames param, CYVETO.MileRio.DBGuid sessionId)
        {
            string val = GetSORSDSParameter(param, sessionId);
            // Empty, whitespace or missing text gives false, and only text that equals "true"
            // after trimming and lower-casing gives true; for example " TRUE " reads as true,
            // while "1" or "yes" read as false.
            return !string.IsNullOrWhiteSpace(val) ? val.Trim().ToLower() == "true" : false;
        }

        public static void SetSORSDSParameterBool(SORSUtils.SORSDSParametersNames param, bool value, CYVETO.MileRio.DBGuid sessionId)
        {
            // bool.ToString gives "True" or "False", so it is lower-cased to store "true" or
            // "false", which GetSORSDSParameterBool reads back.
            SetSORSDSParameter(param, value.ToString().ToLower(), sessionId);
        }

        /// <summary>
        /// Takes a raw parameter name rather than an enum member, so it also serves names that are
        /// not in SORSDSParametersNames.
        /// </summary>
        public static DateTime? GetDateTimeValue(string param, CYVETO.MileRio.DBGuid sessionId)
        {
            DateTime? ret = null;
            string sVal = cParametry.DejHodnotu(param, sessionId);
            DateTime dtVal;
            // The text must match "yyyy-MM-dd HH:mm:ss" exactly, with a 24-hour clock and no
            // fractions or time zone; anything else, including a null or empty value, makes
            // TryParseExact fail and the method returns null instead of throwing.
            if (DateTime.TryParseExact(sVal, "yyyy-MM-dd HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out dtVal))
                ret = dtVal;

            return ret;
        }

        public static void SetDateTimeValue(string param, DateTime? value, CYVETO.MileRio.DBGuid sessionId)
        {
            string sVal = null;
            if (value.HasValue)
                sVal = value.Value.ToString("yyyy-MM-dd HH:mm:ss");

            // A null value is passed on as null text, which GetDateTimeValue later reads as no
            // date.
            cParametry.UlozHodnotu(param, sessionId, sVal);
        }

        public static TimeSpan? GetTimeSpanValue(string param, CYVETO.MileRio.DBGuid sessionId)
        {
            TimeSpan? ret = null;
            string sVal = cParametry.DejHodnotu(param, sessionId);
            TimeSpan dtVal;
            // Unparsable or empty text gives null; TimeSpan.TryParse accepts the output of
            // TimeSpan.ToString, for example "00:30:00" for thirty minutes or "1.02:00:00" for one
            // day and two hours.
            if (TimeSpan.TryParse(sVal, out dtVal))
                ret = dtVal;

            return ret;
        }

        public static void SetTimeSpanValue(string param, TimeSpan? value, CYVETO.MileRio.DBGuid sessionId)
        {
            string sVal = null;
            if (value.HasValue)
                sVal = value.Value.ToString();

            cParametry.UlozHodnotu(param, sessionId, sVal);
        }


        /// <summary>
        /// This parameter name is not a member of SORSDSParametersNames, so it is reached only
        /// through these two wrappers or the string-keyed helpers.
        /// </summary>
        public static DateTime? GetSORSDSLastSuccProcessDeliveredReportsTime(MileRio.DBGuid sessionId)
        {
            return GetDateTimeValue("SORSDSLastSuccProcessDeliveredReportsTime", sessionId);
        }

        public static void SetSORSDSLastSuccProcessDeliveredReportsTime(DateTime? value, MileRio.DBGuid sessionId)
        {
            SetDateTimeValue("SORSDSLastSuccProcessDeliveredReportsTime", value, sessionId);
        }

        /// <summary>
        /// Thumbprint of the certificate used to sign the data export, kept under its own string
        /// key and returned as stored, with no conversion.
        /// </summary>
        public static string GetSORSCertProPodepsaniDatExportuOtisk(DBGuid sessionId)
        {
            return cParametry.DejHodnotu("SORSCertProPodepsaniDatExportuOtisk", sessionId);
        }

        public static void SetSORSCertProPodepsaniDatExportuOtisk(string value, DBGuid sessionId)
        {
            cParametry.UlozHodnotu("SORSCertProPodepsaniDatExportuOtisk", sessionId, value);
        }


        /// <summary>
        /// Carries the document number, data message ID and sending date of a message that went to
        /// the data box, together with the exception kept in MainException.
        /// </summary>
        [Serializable]
        public class SentToDataBoxButNotSaveToDBExceptin : Exception
        {
            private Exception _mainException;
            private string _documentNumber;
            private string _dataMessageID;
            private DateTime? _sendingDate;

            /// <summary>
            /// Restores the fields from the same keys that GetObjectData writes; a key renamed in
            /// one place and not the other makes deserialisation fail.
            /// </summary>
            protected SentToDataBoxButNotSaveToDBExceptin(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                this._mainException = (Exception)info.GetValue("MainException", typeof(Exception));
                this._documentNumber = info.GetString("DocumentNumber");
                this._dataMessageID = info.GetString("DataMessageID");
                this._sendingDate = (DateTime?)info.GetValue("SendingDate", typeof(DateTime?));
            }

            //vyplnění dat ve vnitřní proměnné exception pro serializaci
            public override void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                // The base data is written first so that the message and inner exception travel
                // with the extra fields.
                base.GetObjectData(info, context);
                info.AddValue("MainException", this._mainException);
                info.AddValue("DocumentNumber", this._documentNumber);
                info.AddValue("DataMessageID", this._dataMessageID);
                info.AddValue("SendingDate", this._sendingDate);
            }


            /// <summary>
            /// popis nastaveníé hlavní exception
            /// </summary>
            public Exception MainException
            {
                get { return this._mainException; }
                set { this._mainException = value; }
            }

            public string DocumentNumber
            {
                get { return this._documentNumber; }
                set { this._documentNumber = value; }
            }

            public string DataMessageID
            {
                get { return this._dataMessageID; }
                set { this._dataMessageID = value; }
            }

            public DateTime? SendingDate
            {
                get { return this._sendingDate; }
                set { this._sendingDate = value; }
            }
        }


        /// <summary>
        /// Describes the failure of one delivery report; ProcessDeliveryReportsResult collects
        /// these so that one failing report can be recorded alongside the reports that succeeded.
        /// </summary>
        [Serializable]
        public class ProcessDataBoxDeliveryReportException : Exception
        {
            private Exception _mainException;
            private string _documentNumber;
            private string _primeSentDataMessageID;
            private string _deliveryReportDataMessageID;
            private DateTime? _receiveDate;
            private DateTime? _publicationDate;
            private bool _wasEnteredIDPredSendToRS;

            /// <summary>
            /// Reads back the seven fields that GetObjectData stores, using matching key names;
            /// WasEnteredIDPredSendToRS is read with GetBoolean because it is not nullable.
            /// </summary>
            protected ProcessDataBoxDeliveryReportException(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                this._mainException = (Exception)info.GetValue("MainException", typeof(Exception));
                this._documentNumber = info.GetString("DocumentNumber");
                this._primeSentDataMessageID = info.GetString("PrimeSentDataMessageID");
                this._deliveryReportDataMessageID = info.GetString("DeliveryReportDataMessageID");
                this._receiveDate = (DateTime?)info.GetValue("ReceiveDate", typeof(DateTime?));
                this._publicationDate = (DateTime?)info.GetValue("PublicationDate", typeof(DateTime?));
                this._wasEnteredIDPredSendToRS = info.GetBoolean("WasEnteredIDPredSendToRS");
            }

            /// <summary>
            /// Chyba zpracování jedné doručenky: číslo dokladu, ID odeslané zprávy a doručenky, čas doručení,
            /// datum zveřejnění, zda už bylo zapsáno ID z registru smluv, a původní výjimka.
            /// </summary>
            public ProcessDataBoxDeliveryReportException(
                string documentNumber,
                string primeSentDataMessageID,
                string deliveryReportDataMessageID,
                DateTime? receiveDate,
                DateTime? publicationDate,
                bool wasEnteredIDPredSendToRS,
                Exception mainException)
                : base(mainException != null ? mainException.Message : null, mainException)
            {
                // mainException is passed to the base as InnerException, and its Message becomes
                // this exception's message; the same object is also kept in MainException, so both
                // properties refer to one instance.
                this._documentNumber = documentNumber;
                this._primeSentDataMessageID = primeSentDataMessageID;
                this._deliveryReportDataMessageID = deliveryReportDataMessageID;
                this._receiveDate = receiveDate;
                this._publicationDate = publicationDate;
                this._wasEnteredIDPredSendToRS = wasEnteredIDPredSendToRS;
                this._mainException = mainException;
            }

            //vyplnění dat ve vnitřní proměnné exception pro serializaci
            public override void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                // Adds the extra fields after the base data under the keys the serialisation
                // constructor reads.
                base.GetObjectData(info, context);
                info.AddValue("MainException", this._mainException);
                info.AddValue("DocumentNumber", this._documentNumber);
                info.AddValue("PrimeSentDataMessageID", this._primeSentDataMessageID);
                info.AddValue("DeliveryReportDataMessageID", this._deliveryReportDataMessageID);
                info.AddValue("ReceiveDate", this._receiveDate);
                info.AddValue("PublicationDate", this._publicationDate);
                info.AddValue("WasEnteredIDPredSendToRS", this._wasEnteredIDPredSendToRS);
            }


            /// <summary>
            /// popis nastaveníé hlavní exception
            /// </summary>
            public Exception MainException
            {
                get { return this._mainException; }
                set { this._mainException = value; }
            }

            public string DocumentNumber
            {
                get { return this._documentNumber; }
                set { this._documentNumber = value; }
            }

            public string PrimeSentDataMessageID
            {
                get { return this._primeSentDataMessageID; }
                set { this._primeSentDataMessageID = value; }
            }

            public string DeliveryReportDataMessageID
            {
                get { return this._deliveryReportDataMessageID; }
                set { this._deliveryReportDataMessageID = value; }
            }

            public DateTime? ReceiveDate
            {
                get { return this._receiveDate; }
                set { this._receiveDate = value; }
            }

            public DateTime? PublicationDate
            {
                get { return this._publicationDate; }
                set { this._publicationDate = value; }
            }

            /// <summary>
            /// Zda bylo ID z registru smluv zapsáno k exportu dřív, než zpracování selhalo.
            /// </summary>
            public bool WasEnteredIDPredSendToRS
            {
                get { return this._wasEnteredIDPredSendToRS; }
                set { this._wasEnteredIDPredSendToRS = value; }
            }
        }


        /// <summary>
        /// Result of one delivery-report run: how many data messages were up for processing, which
        /// reports succeeded and which failed.
        /// </summary>
        [Serializable]
        public class ProcessDeliveryReportsResult
        {
            private List<ProcessDataBoxDeliveryReportException> _exceptions;
            private int _numberOfDataMessagesForProcessing;
            private List<SuccProcessedDeliveryReportInfo> _succProcessedDeliveryReports;

            /// <summary>
            /// Starts with a count of zero and an empty success list, so callers can add to
            /// SuccProcessedDeliveryReports straight away.
            /// </summary>
            public ProcessDeliveryReportsResult()
            {
                NumberOfDataMessagesForProcessing = 0;
                SuccProcessedDeliveryReports = new List<SuccProcessedDeliveryReportInfo>();
            }

            /// <summary>
            /// Not set by the constructor, so it stays null until a list is assigned.
            /// </summary>
            public List<ProcessDataBoxDeliveryReportException> Exceptions
            {
                get { return _exceptions; }
                set { _exceptions = value; }
            }
            public int NumberOfDataMessagesForProcessing
            {
                get { return _numberOfDataMessagesForProcessing; }
                set { _numberOfDataMessagesForProcessing = value; }
            }
            public List<SuccProcessedDeliveryReportInfo> SuccProcessedDeliveryReports
            {
                get { return _succProcessedDeliveryReports; }
                set { _succProcessedDeliveryReports = value; }
            }


            /// <summary>
            /// Identifies one successfully processed report by its document number, the ID of the
            /// delivery report message and the ID of the message originally sent.
            /// </summary>
            [Serializable]
            public class SuccProcessedDeliveryReportInfo
            {
                private string _primeDokumentNumber;
                private string _deliveryReportDataMessageID;
                private string _primeSentDataMessageID;

                public string PrimeDokumentNumber
                {
                    get { return _primeDokumentNumber; }
                    set { _primeDokumentNumber = value; }
                }

                public string DeliveryReportDataMessageID
                {
                    get { return _deliveryReportDataMessageID; }
                    set { _deliveryReportDataMessageID = value; }
                }

                public string PrimeSentDataMessageID
                {
                    get { return _primeSentDataMessageID; }
                    set { _primeSentDataMessageID = value; }
                }
            }
        }


        /// <summary>
        /// Snapshot of the SORS and EPD settings in typed form; strings start as null and flags as
        /// false, so an unfilled instance reads like missing or disabled settings.
        /// </summary>
        [Serializable]
        public class GetSORSDParametersResult
        {
            private string _ISDSBaseUri = null;

            private string _SORSDSIDSchrankyOdesilatel = null;
            private string _SORSDSLoginOdesilatel = null;
            /// <summary>
            /// CheckAndGetSORSDSLoginToDataBoxInfo passes this value through Cipher.Decrypt, so it
            /// must hold the password in its stored, encrypted form, not plain text.
            /// </summary>
            private string _SORSDSHesloOdesilatel = null;
            private bool _SORSDSPouzitCertProLogin = false;
            private string _SORSDSCertProLoginOtisk = null;
            private bool _SORSDSPouzitPouzeCertProLogin = false;
            private string _SORSDSIDSchrankyPrijemceZverejnovanychSmluv = null;
            private DateTime? _SORSDSLastSuccProcessDeliveredReportsTime;

            private string _SORSCertProPodepsaniDatExportuOtisk;

            /// <summary>
            /// Defaults to false, so unless a caller enables it, the parameter dialog does not
            /// offer the action that resets the last processing time.
            /// </summary>
            private bool _canSetSORSDSLastSuccProcessDeliveredReportsTime = false;

            private string _SORSEPDLogin = null;
            private string _SORSEPDHeslo = null;
            private string _SORSEPDAddress = null;
            /// <summary>
            /// Typed counterpart of the stored text that GetTimeSpanValue parses; null when the
            /// setting is missing or unparsable.
            /// </summary>
            private TimeSpan? _SORSEPDSynchroInterval = null;
            /// <summary>
            /// Typed counterpart of the stored text that GetDateTimeValue parses; null when the
            /// setting is missing or unparsable.
            /// </summary>
            private DateTime? _SORSEPDLastSynchro = null;


            public string ISDSBaseUri
            {
                get { return _ISDSBaseUri; }
                set { _ISDSBaseUri = value; }
            }

            public string SORSDSIDSchrankyOdesilatel
            {
                get { return _SORSDSIDSchrankyOdesilatel; }
                set { _SORSDSIDSchrankyOdesilatel = value; }
            }

            public string SORSDSLoginOdesilatel
            {
                get { return _SORSDSLoginOdesilatel; }
                set { _SORSDSLoginOdesilatel = value; }
            }

            public string SORSDSHesloOdesilatel
            {
                get { return _SORSDSHesloOdesilatel; }
                set { _SORSDSHesloOdesilatel = value; }
            }

            public bool SORSDSPouzitCertProLogin
            {
                get { return _SORSDSPouzitCertProLogin; }
                set { _SORSDSPouzitCertProLogin = value; }
            }

            public string SORSDSCertProLoginOtisk
            {
                get { return _SORSDSCertProLoginOtisk; }
                set { _SORSDSCertProLoginOtisk = value; }
            }

            public bool SORSDSPouzitPouzeCertProLogin
            {
                get { return _SORSDSPouzitPouzeCertProLogin; }
                set { _SORSDSPouzitPouzeCertProLogin = value; }
            }

            public string SORSDSIDSchrankyPrijemceZverejnovanychSmluv
            {
                get { return _SORSDSIDSchrankyPrijemceZverejnovanychSmluv; }
                set { _SORSDSIDSchrankyPrijemceZverejnovanychSmluv = value; }
            }

            public DateTime? SORSDSLastSuccProcessDeliveredReportsTime
            {
                get { return _SORSDSLastSuccProcessDeliveredReportsTime; }
                set { _SORSDSLastSuccProcessDeliveredReportsTime = value; }
            }

            public string SORSCertProPodepsaniDatExportuOtisk
            {
                get { return _SORSCertProPodepsaniDatExportuOtisk; }
                set { _SORSCertProPodepsaniDatExportuOtisk = value; }
            }


            /// <summary>
            /// slouží pro zobrazení informací v dialogu parametrů při vyhazování chybového hlášení o neshodě času uplynulého od poslední synchronizace, 
            /// pokud je nastaveno na false, pak uživateli už nebude nabízet provedení akce SORSDSSetLastSuccProcessDeliveredReportsTimeAction
            /// </summary>
            public bool CanSetSORSDSLastSuccProcessDeliveredReportsTime
            {
                get { return _canSetSORSDSLastSuccProcessDeliveredReportsTime; }
                set { _canSetSORSDSLastSuccProcessDeliveredReportsTime = value; }
            }

            public string SORSEPDLogin
            {
                get { return _SORSEPDLogin; }
                set { _SORSEPDLogin = value; }
            }

            public string SORSEPDHeslo
            {
                get { return _SORSEPDHeslo; }
                set { _SORSEPDHeslo = value; }
            }

            public string SORSEPDAddress
            {
                get { return _SORSEPDAddress; }
                set { _SORSEPDAddress = value; }
            }

            public TimeSpan? SORSEPDSynchroInterval
            {
                get { return _SORSEPDSynchroInterval; }
                set { _SORSEPDSynchroInterval = value; }
            }

            public DateTime? SORSEPDLastSynchro
            {
                get { return _SORSEPDLastSynchro; }
                set { _SORSEPDLastSynchro = value; }
            }
            
        }


        /// <summary>
        /// Nad rámec SSWISDSDataBoxLoginInfo potřebuje pro práci s registrem smluv
        /// informaci o výchozím nastavení datové schránky pro příjem ZVEŘEJŇOVANÝCH SMLUV.
        /// </summary>
        [Serializable]
        public class SORSDSLoginDataBoxInfo : SSWISDSDataBoxLoginInfo
        {
            /// <summary>
            /// The setter is private, so only code inside this class, such as the factory below,
            /// can set the recipient box ID.
            /// </summary>
            private string _IDDBRecipient = null;
            public string IDDBRecipient
            {
                get { return _IDDBRecipient; }
                private set { _IDDBRecipient = value; }
            }

            /// <summary>
            /// Every field comes from parameters when that object is given and from the stored
            /// setting for sessionId otherwise; values are never mixed from both sources within one
            /// call.
            /// </summary>
            public static SORSDSLoginDataBoxInfo CheckAndGetSORSDSLoginToDataBoxInfo(MileRio.DBGuid sessionId, GetSORSDParametersResult parameters = null)
            {
                SORSDSLoginDataBoxInfo loginInfo = new SORSDSLoginDataBoxInfo();
                loginInfo.CustomBaseURI = (parameters == null ? SORSUtils.GetSORSDSParameter(SORSDSParametersNames.ISDSBaseUri, sessionId) : parameters.ISDSBaseUri);
                loginInfo.IDDataBox = (parameters == null ? SORSUtils.GetSORSDSParameter(SORSDSParametersNames.SORSDSIDSchrankyOdesilatel, sessionId) : parameters.SORSDSIDSchrankyOdesilatel);
                loginInfo.IDDBRecipient = (parameters == null ? SORSUtils.GetSORSDSParameter(SORSDSParametersNames.SORSDSIDSchrankyPrijemceZverejnovanychSmluv, sessionId) : parameters.SORSDSIDSchrankyPrijemceZverejnovanychSmluv);
                loginInfo.Login = (parameters == null ? SORSUtils.GetSORSDSParameter(SORSDSParametersNames.SORSDSLoginOdesilatel, sessionId) : parameters.SORSDSLoginOdesilatel);
                // The stored password is decrypted here, so a value saved in plain text would not
                // decrypt to the intended password.
                loginInfo.Password = new MileRio.Security.Cipher().Decrypt(parameters == null ? SORSUtils.GetSORSDSParameter(SORSDSParametersNames.SORSDSHesloOdesilatel, sessionId) : parameters.SORSDSHesloOdesilatel);
                // The certificate object is created only when the certificate flag is true;
                // otherwise this method leaves LoginCertificate untouched, and CheckDataBoxLogin
                // skips the thumbprint check when it is null.
                if ((parameters == null ? SORSUtils.GetSORSDSParameterBool(SORSDSParametersNames.SORSDSPouzitCertProLogin, sessionId) : parameters.SORSDSPouzitCertProLogin))
                {
                    loginInfo.LoginCertificate = new SSWISDSCertificateForLoginInfo();
                    loginInfo.LoginCertificate.CertificateThumbPrintInWindowsCertStore = (parameters == null ? SORSUtils.GetSORSDSParameter(SORSDSParametersNames.SORSDSCertProLoginOtisk, sessionId) : parameters.SORSDSCertProLoginOtisk);
                    loginInfo.LoginCertificate.UseCertificateOnlyForLogin = (parameters == null ? SORSUtils.GetSORSDSParameterBool(SORSDSParametersNames.SORSDSPouzitPouzeCertProLogin, sessionId) : parameters.SORSDSPouzitPouzeCertProLogin);
                }
                // Validation runs with throwing on, so any problem surfaces as an exception and a
                // returned object has passed every check.
                loginInfo.CheckDataBoxLogin(true);
                return loginInfo;
            }


            /// <summary>
            /// Checks in a fixed order: recipient box ID, then the certificate thumbprint, then the
            /// base checks, each one only if the earlier checks passed. With
            /// throwExIfSomethingWrong false, it returns false at the first failure and skips the
            /// rest.
            /// </summary>
            public override bool CheckDataBoxLogin(bool throwExIfSomethingWrong)
            {
                bool ret = true;
                if (string.IsNullOrEmpty(IDDBRecipient))
                {
                    ret = false;
                    if (throwExIfSomethingWrong)
                        throw new OnlyMessageBoxException("ID datové schránky příjemce není zadáno.");

                }

                // A certificate object without a thumbprint fails here; for example, the
                // certificate flag set to true with an empty SORSDSCertProLoginOtisk stops the
                // login at this point.
                if (ret && LoginCertificate != null && string.IsNullOrEmpty(LoginCertificate.CertificateThumbPrintInWindowsCertStore))
                {
                    ret = false;
                    if (throwExIfSomethingWrong)
                        throw new OnlyMessageBoxException("Je nastaven příznak pro příhlášení k datové schránce pomocí certifikátu z Windows úložiště certifikátů, ale není zadán otisk (ThumbPrint) certifikátu.");
                }

                // The base checks run only when both SORS-specific checks passed, so their errors
                // are never reported on top of a missing recipient or thumbprint.
                if (ret)
                    ret = base.CheckDataBoxLogin(throwExIfSomethingWrong);

                return ret;
            }
        }
    }
}
