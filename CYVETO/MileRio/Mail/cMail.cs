/*
 * Maps a stored mail record between a DataSet row and typed wrapper fields. The record holds the
 * message id, sender, recipients, subject, body, format, signature and certificate check texts and
 * two timestamps. ServerLoad reads row 0 of the dataset from LoadDataset, and ServerSave fills row
 * 0 of an empty dataset from FillEmpty before handing it to SaveDataSet. Both methods use the same
 * column names, several of which differ from the field names. Public properties gate each mail
 * field with IsAccessRead and IsAccessWrite, while MailBoxMessageId and RawMail are plain values
 * that neither method persists.
 */
using System;
using System.Data;

namespace CYVETO.MileRio.Mail
{
    /// <summary>
    /// cMail = 
    /// Mail
    /// </summary>
    [Serializable()]
    public class cMail : SmallHistoricObject
    {
        /// <summary>
        /// Access keys are these field names, not the column names, e.g. message_ID against the
        /// Message_ID column and from against _From.
        /// </summary>
        private DBString message_ID;
        private DBString from;
        private DBString to;
        private DBString subject;
        private DBString body;
        private DBString format;
        private DBString signatureIncluded;
        private DBString signatureValid;
        private DBString certificateValid;
        private DBString certificateSubject;
        private DBString certificateIssuer;
        private DBDateTime cas;
        private DBDateTime zpracovano;
		
		/// <summary>
		/// These two are held only in memory: ServerLoad and ServerSave never read or write them,
		/// and their properties skip the access checks.
		/// </summary>
		private int _MailBoxMessageId;
		private string _RawMail;
        
        /// <summary>
        /// cMail
        /// </summary>
        /// <param name="sId">Identifikátor pro práci s objektem cMail.</param>
        public cMail(DBGuid sId)
            : base(sId)
        {
        }
        
        /// <summary>
        /// Constant name of the data store object for this class.
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                return "cMail";
            }
        }

        public override void ServerLoad(string Guid)
        {
            // Guid selects the record. The first table must have at least one row, since Rows[0]
            // throws IndexOutOfRangeException on an empty table, and any further rows are ignored.
            DataSet ObjDataSet = LoadDataset(Guid);
            DataRow ObjRow = ObjDataSet.Tables[0].Rows[0];
            // ID comes from the lowercase id column; every value goes through ToString, so a
            // DBNull column arrives as an empty string before the wrapper cast.
            ID = ObjRow["id"].ToString();
            message_ID = (DBString)ObjRow["Message_ID"].ToString();
            // The columns _From, _To and _format carry a leading underscore that the fields lack;
            // ServerSave writes the same names.
            from = (DBString)ObjRow["_From"].ToString();
            to = (DBString)ObjRow["_To"].ToString();
            subject = (DBString)ObjRow["Subject"].ToString();
            body = (DBString)ObjRow["Body"].ToString();
            format = (DBString)ObjRow["_format"].ToString();
            signatureIncluded = (DBString)ObjRow["signatureIncluded"].ToString();
            signatureValid = (DBString)ObjRow["signatureValid"].ToString();
            certificateValid = (DBString)ObjRow["certificateValid"].ToString();
            certificateSubject = (DBString)ObjRow["certificateSubject"].ToString();
            certificateIssuer = (DBString)ObjRow["certificateIssuer"].ToString();
            cas = (DBDateTime)ObjRow["cas"].ToString();
            zpracovano = (DBDateTime)ObjRow["zpracovano"].ToString();
        }

        public override void ServerSave()
        {
            // Create an empty dataset and put it in a datarow
            DataSet ObjDataSet = FillEmpty();
            DataRow ObjRow = ObjDataSet.Tables[0].Rows[0];	// can't fail
            // Every mail column is overwritten from the wrapper's Value, in the order ServerLoad
            // reads them and ignoring access rights; the three Bool columns made read-only in
            // SetReadonlyColumns are never written here.
            ObjRow["Message_ID"] = message_ID.Value;
            ObjRow["_From"] = from.Value;
            ObjRow["_To"] = to.Value;
            ObjRow["Subject"] = subject.Value;
            ObjRow["Body"] = body.Value;
            ObjRow["_format"] = format.Value;
            ObjRow["signatureIncluded"] = signatureIncluded.Value;
            ObjRow["signatureValid"] = signatureValid.Value;
            ObjRow["certificateValid"] = certificateValid.Value;
            ObjRow["certificateSubject"] = certificateSubject.Value;
            ObjRow["certificateIssuer"] = certificateIssuer.Value;
            ObjRow["cas"] = cas.Value;
            ObjRow["zpracovano"] = zpracovano.Value;
            // With an empty ID the id column keeps whatever FillEmpty put there.
            if (!string.IsNullOrEmpty(ID))	// save into datarow
                ObjRow["id"] = ID;	// "1" for historic objects !!!
            // Only this call persists; until it runs, the filled row exists only in the local
            // dataset.
            SaveDataSet(ObjDataSet);
        }

        protected override void SetReadonlyColumns(DataSet ObjDataSet)
        {
            // Base columns are handled first. Then three Bool columns are marked read-only, so
            // changing them in a row raises ReadOnlyException; ServerSave writes only their text
            // counterparts such as signatureValid.
            base.SetReadonlyColumns(ObjDataSet);
            ObjDataSet.Tables[0].Columns["signatureValidBool"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["certificateValidBool"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["signatureIncludedBool"].ReadOnly = true;
        }

        /// <summary>
        /// Plain get and set with no access check, unlike the mail properties below.
        /// </summary>
        public int MailBoxMessageId
        {
            get { return _MailBoxMessageId; }
            set { _MailBoxMessageId = value; }
        }

        public string RawMail
        {
            get { return _RawMail; }
            set { _RawMail = value; }
        }




        #region Vlastnost Message_ID

            /// <summary>
            /// The getter hides the value behind DBString.AccessDeny when read right is missing.
            /// Unlike cZamestnanecLog, the setter silently drops a write without write right, with
            /// no exception and no check of the value.
            /// </summary>
            public DBString Message_ID
            {
                get
                {
                    if (IsAccessRead("message_ID"))
                        return message_ID;
                    else
                        return (DBString)DBString.AccessDeny;
                }
                set
                {
                    if (IsAccessWrite("message_ID"))
                        message_ID = value;
                }
            }
        #endregion
        #region Vlastnost From

            /// <summary>
            /// Key is from, matching the field, while the stored column is _From.
            /// </summary>
            public DBString From
            {
                get
                {
                    if (IsAccessRead("from"))
                        return from;
                    else
                        return (DBString)DBString.AccessDeny;
                }
                set
                {
                    if (IsAccessWrite("from"))
                        from = value;
                }
            }
        #endregion
        #region Vlastnost To

            /// <summary>
            /// Key is to; the stored column is _To.
            /// </summary>
            public DBString To
            {
                get
                {
                    if (IsAccessRead("to"))
                        return to;
                    else
                        return (DBString)DBString.AccessDeny;
                }
                set
                {
                    if (IsAccessWrite("to"))
                        to = value;
                }
            }
        #endregion
        #region Vlastnost Subject

            public DBString Subject
            {
                get
                {
                    if (IsAccessRead("subject"))
                        return subject;
                    else
                        return (DBString)DBString.AccessDeny;
                }
                set
                {
                    if (IsAccessWrite("subject"))
                        subject = value;
                }
            }
        #endregion
        #region Vlastnost Body

            public DBString Body
            {
                get
                {
                    if (IsAccessRead("body"))
                        return body;
                    else
                        return (DBString)DBString.AccessDeny;
                }
                set
                {
                    if (IsAccessWrite("body"))
                        body = value;
                }
            }
        #endregion
        #region Vlastnost Format

            /// <summary>
            /// Key is format; the stored column is _format.
            /// </summary>
            public DBString Format
            {
                get
                {
                    if (IsAccessRead("format"))
                        return format;
                    else
                        return (DBString)DBString.AccessDeny;
                }
                set
                {
                    if (IsAccessWrite("format"))
                        format = value;
                }
            }
        #endregion
        #region Vlastnost SignatureIncluded

            /// <summary>
            /// Stored as DBString text; the separate signatureIncludedBool column is only made
            /// read-only and is not mapped to any field.
            /// </summary>
            public DBString SignatureIncluded
            {
                get
                {
                    if (IsAccessRead("signatureIncluded"))
                        return signatureIncluded;
                    else
                        return (DBString)DBString.AccessDeny;
                }
                set
                {
                    if (IsAccessWrite("signatureIncluded"))
                        signatureIncluded = value;
                }
            }
        #endregion
        #region Vlastnost SignatureValid

            public DBString SignatureValid
            {
                get
                {
                    if (IsAccessRead("signatureValid"))
                        return signatureValid;
                    else
                        return (DBString)DBString.AccessDeny;
                }
                set
                {
                    if (IsAccessWrite("signatureValid"))
                        signatureValid = value;
                }
            }
        #endregion
        #region Vlastnost CertificateValid

            public DBString CertificateValid
            {
                get
                {
                    if (IsAccessRead("certificateValid"))
                        return certificateValid;
                    else
                        return (DBString)DBString.AccessDeny;
                }
                set
                {
                    if (IsAccessWrite("certificateValid"))
                        certificateValid = value;
                }
            }
        #endregion
        #region Vlastnost CertificateSubject

            public DBString CertificateSubject
            {
                get
                {
                    if (IsAccessRead("certificateSubject"))
                        return certificateSubject;
                    else
                        return (DBString)DBString.AccessDeny;
                }
                set
                {
                    if (IsAccessWrite("certificateSubject"))
                        certificateSubject = value;
                }
            }
        #endregion
        #region Vlastnost CertificateIssuer

            public DBString CertificateIssuer
            {
                get
                {
                    if (IsAccessRead("certificateIssuer"))
                        return certificateIssuer;
                    else
                        return (DBString)DBString.AccessDeny;
                }
                set
                {
                    if (IsAccessWrite("certificateIssuer"))
                        certificateIssuer = value;
                }
            }
        #endregion
        #region Vlastnost Cas

            /// <summary>
            /// Cas and Zpracovano are the only DBDateTime values in the mail; ServerLoad fills them
            /// from the text of the cas and zpracovano columns.
            /// </summary>
            public DBDateTime Cas
            {
                get
                {
                    if (IsAccessRead("cas"))
                        return cas;
                    else
                        return (DBDateTime)DBDateTime.AccessDeny;
                }
                set
                {
                    if (IsAccessWrite("cas"))
                        cas = value;
                }
            }
        #endregion
        #region Vlastnost Zpracovano

            /// <summary>
            /// A value set here is stored only when write right allowed the assignment and
            /// ServerSave runs afterwards.
            /// </summary>
            public DBDateTime Zpracovano
            {
                get
                {
                    if (IsAccessRead("zpracovano"))
                        return zpracovano;
                    else
                        return (DBDateTime)DBDateTime.AccessDeny;
                }
                set
                {
                    if (IsAccessWrite("zpracovano"))
                        zpracovano = value;
                }
            }
        #endregion
    }
}
