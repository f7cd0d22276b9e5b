/*
 * Maps rows of the cSvInterakceMailLog data object onto typed objects with a cSVInterakceMail id,
 * a mail body as text and as XML, a Zpracovano timestamp and a MailOd string. It runs the same
 * cycle as cSVInterakceMail. The load hook copies columns named after the Properties members into
 * private fields, and the save hook writes each field's Value back. Static helpers create a
 * temporary instance for sId to load lists, count rows and fetch single rows. The public
 * properties guard each field with read and write checks per column.
 */
using System;
using System.Collections.Generic;
using CYVETO.MileRio;
using System.Data;
using CYVETO.MileRio.Exceptions;
using System.Windows.Forms;
using static CYVETO.MileRio.CYVETODataCommunication;
using CYVETO.Sys.SQLUtils;
using System.Linq.Expressions;

namespace CYVETO.AvisME.Servis
{
	/// <summary>
	/// Each instance is one log row linked to a cSVInterakceMail row through CSVInterakceMail_id.
	/// The link is kept only as a DBGuid, and no linked object is loaded here.
	/// </summary>
	[Serializable]
	public class cSvInterakceMailLog : SmallHistoricObject
	{
		
		/// <summary>
		/// Column names come from these member names through ToString(). The column is
		/// CSVInterakceMail_id, spelled like the enum member, while the backing field starts with a
		/// lowercase letter.
		/// </summary>
		public enum Properties { ID,CSVInterakceMail_id,MailBodyText,MailBodyXml,Zpracovano,MailOd }
		
	
		#region Sql Sekce
		
		
        /// <summary>
        /// This overrides the base member, and GetRecordsCount also uses it as the object name for
        /// its count query.
        /// </summary>
        public override string SQLObjectName { get { return "cSvInterakceMailLog"; } }        

		/// <summary>
		/// Binds the generic base call to this class's Properties enum, so callers choose the
		/// columns to set by member.
		/// </summary>
		public  void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)        
        {             
                        SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);        
        }
                
        /// <summary>
        /// Load hook. Every column first goes through ToString(), so the DBGuid and DBDateTime
        /// fields are filled from text through their implicit string conversions. The result
        /// depends on how those conversions read the column's string form. The fields are set
        /// directly, without the access checks.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)        
        { 
               cSVInterakceMail_id = dr[Properties.CSVInterakceMail_id.ToString()].ToString();  
               mailBodyText = dr[Properties.MailBodyText.ToString()].ToString();  
               mailBodyXml = dr[Properties.MailBodyXml.ToString()].ToString();  
               zpracovano = dr[Properties.Zpracovano.ToString()].ToString();  
               mailOd = dr[Properties.MailOd.ToString()].ToString();   
        }
        
        /// <summary>
        /// Save hook: each field's Value goes into its column. A missing read right does not stop a
        /// value from being saved, because the fields are read directly.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)        
        {
               dr[Properties.CSVInterakceMail_id.ToString()] = cSVInterakceMail_id.Value;     
               dr[Properties.MailBodyText.ToString()] = mailBodyText.Value;     
               dr[Properties.MailBodyXml.ToString()] = mailBodyXml.Value;     
               dr[Properties.Zpracovano.ToString()] = zpracovano.Value;     
               dr[Properties.MailOd.ToString()] = mailOd.Value;     
        }

        /// <summary>
        /// Always true for this type, whatever the object's state.
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
        	get
	        {
        		return true;
	        }
        }

       #region Načítání
	/// <summary>
	/// The where string and provider parameters are passed on unchanged, including null. The
	/// temporary instance only serves to call the generic instance loader.
	/// </summary>
	public static List<cSvInterakceMailLog> LoadToList(DBGuid sId, string _where = null,
         CYVETODataProviderParameters _addp = null)                                                                         
       {                                                                                                                 
           return new cSvInterakceMailLog(sId).LoadToList<cSvInterakceMailLog>(_where, _addp);                          
       }
       /// <summary>
       /// Turns the lambda into a SQL where string for sId, then loads the same way as the string
       /// overload. For example, x =&gt; x.MailOd == s becomes a where string before any query
       /// runs.
       /// </summary>
       public static List<cSvInterakceMailLog> LoadToList(DBGuid sId, Expression<Func<cSvInterakceMailLog, bool>> expression,
         CYVETODataProviderParameters _addp = null)                                                                         
       {                                                                                                                 
           string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);                          
           return new cSvInterakceMailLog(sId).LoadToList<cSvInterakceMailLog>(where, _addp);                           
       }
       /// <summary>
       /// Runs a count query on SQLObjectName with the translated where string and creates no log
       /// objects.
       /// </summary>
       public static int GetRecordsCount(DBGuid sId, Expression<Func<cSvInterakceMailLog, bool>> expression, CYVETODataProviderParameters parameters = null)
       {
           string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
           return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cSvInterakceMailLog(sId).SQLObjectName, sId, where, parameters);
       }

       /// <summary>
       /// True when the count is one or more and false when it is zero.
       /// </summary>
       public static bool ExistsRecords(DBGuid sId, Expression<Func<cSvInterakceMailLog, bool>> expression, CYVETODataProviderParameters parameters = null)
       {
           return GetRecordsCount(sId, expression, parameters) > 0;
       }

       /// <summary>
       /// The optional message text goes unchanged to the base GetSingleOrNull, which decides what
       /// to return.
       /// </summary>
       public static cSvInterakceMailLog GetSingleOrNull(DBGuid sId, Expression<Func<cSvInterakceMailLog, bool>> expression,
        CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
       {
           string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
           return new cSvInterakceMailLog(sId).GetSingleOrNull<cSvInterakceMailLog>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
       }

       /// <summary>
       /// Both message texts go unchanged to the base GetSingle, which decides how an empty or
       /// multiple result is reported.
       /// </summary>
       public static cSvInterakceMailLog GetSingle(DBGuid sId, Expression<Func<cSvInterakceMailLog, bool>> expression, 
        CYVETODataProviderParameters parameters = null, 
        string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
       {
           string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
           return new cSvInterakceMailLog(sId).GetSingle<cSvInterakceMailLog>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
       }
	   #endregion

	    #endregion
        #region Fields		
				
        /// <summary>
        /// Holds the linked cSVInterakceMail row's id as a plain DBGuid.
        /// </summary>
        private DBGuid cSVInterakceMail_id;
        private DBString mailBodyText; 
        private DBString mailBodyXml; 
        /// <summary>
        /// Unlike the active flag in cSVInterakceMail, none of these fields has an initial value,
        /// so each starts at its type's default.
        /// </summary>
        private DBDateTime zpracovano; 
        private DBString mailOd;

		#endregion
			
		#region Constructors And Destructors 

		/// <summary>
		/// Private and parameterless, so code outside the class must create log entries through the
		/// sId constructor.
		/// </summary>
		private cSvInterakceMailLog()
			: base()
		{

		}
		
		/// <summary>
		/// The static helpers call this constructor with the caller's sId.
		/// </summary>
		public cSvInterakceMailLog(DBGuid sId)
			: base(sId)
		{

		}		
		#endregion Constructors And Destructors
		
	    #region Properties
		
		/// <summary>
		/// Setter outcomes: with the write right and a new id that is not AccessDeny, the field
		/// changes. An equal id or AccessDeny is silently ignored. Without the write right, an
		/// OnlyInformationException names the type, the column and the value. The getter gives
		/// DBGuid.AccessDeny when the read right is missing.
		/// </summary>
		public DBGuid CSVInterakceMail_id
		{
			set
			{
				if (IsAccessWrite(Properties.CSVInterakceMail_id.ToString()) &&
				        value != DBGuid.AccessDeny && !cSVInterakceMail_id.Equals(value))
				        cSVInterakceMail_id = value;
				else if (!IsAccessWrite(Properties.CSVInterakceMail_id.ToString()))
				        throw new OnlyInformationException("Systém se pokouší nastavit atribut objektu: " + GetType().Name +
				            ", na který nemá právo zápisu. (" + ExceptionParamsToString(new object[] { Properties.CSVInterakceMail_id.ToString(), value }) + ")");
			}
			
			get { return IsAccessRead(Properties.CSVInterakceMail_id.ToString()) ? cSVInterakceMail_id : DBGuid.AccessDeny; }
				
		}								
		/// <summary>
		/// Follows the same pattern as CSVInterakceMail_id, using DBString.
		/// </summary>
		public DBString MailBodyText
		{
			set
			{
				if (IsAccessWrite(Properties.MailBodyText.ToString()) &&
				        value != DBString.AccessDeny && !mailBodyText.Equals(value))
				        mailBodyText = value;
				else if (!IsAccessWrite(Properties.MailBodyText.ToString()))
				        throw new OnlyInformationException("Systém se pokouší nastavit atribut objektu: " + GetType().Name +
				            ", na který nemá právo zápisu. (" + ExceptionParamsToString(new object[] { Properties.MailBodyText.ToString(), value }) + ")");
			}
			
			get { return IsAccessRead(Properties.MailBodyText.ToString()) ? mailBodyText : DBString.AccessDeny; }
				
		}								
		/// <summary>
		/// Follows the same pattern. Without the read right, callers get DBString.AccessDeny rather
		/// than the XML text, so they should check for it before parsing.
		/// </summary>
		public DBString MailBodyXml
		{
			set
			{
				if (IsAccessWrite(Properties.MailBodyXml.ToString()) &&
				        value != DBString.AccessDeny && !mailBodyXml.Equals(value))
				        mailBodyXml = value;
				else if (!IsAccessWrite(Properties.MailBodyXml.ToString()))
				        throw new OnlyInformationException("Systém se pokouší nastavit atribut objektu: " + GetType().Name +
				            ", na který nemá právo zápisu. (" + ExceptionParamsToString(new object[] { Properties.MailBodyXml.ToString(), value }) + ")");
			}
			
			get { return IsAccessRead(Properties.MailBodyXml.ToString()) ? mailBodyXml : DBString.AccessDeny; }
				
		}								
		/// <summary>
		/// Follows the same pattern, using DBDateTime. Assigning the same timestamp again is
		/// skipped by the Equals check, so repeating the assignment leaves the field unchanged.
		/// </summary>
		public DBDateTime Zpracovano
		{
			set
			{
				if (IsAccessWrite(Properties.Zpracovano.ToString()) &&
				        value != DBDateTime.AccessDeny && !zpracovano.Equals(value))
				        zpracovano = value;
				else if (!IsAccessWrite(Properties.Zpracovano.ToString()))
				        throw new OnlyInformationException("Systém se pokouší nastavit atribut objektu: " + GetType().Name +
				            ", na který nemá právo zápisu. (" + ExceptionParamsToString(new object[] { Properties.Zpracovano.ToString(), value }) + ")");
			}
			
			get { return IsAccessRead(Properties.Zpracovano.ToString()) ? zpracovano : DBDateTime.AccessDeny; }
				
		}								
		/// <summary>
		/// Follows the same pattern, using DBString. A read without the read right returns
		/// DBString.AccessDeny.
		/// </summary>
		public DBString MailOd
		{
			set
			{
				if (IsAccessWrite(Properties.MailOd.ToString()) &&
				        value != DBString.AccessDeny && !mailOd.Equals(value))
				        mailOd = value;
				else if (!IsAccessWrite(Properties.MailOd.ToString()))
				        throw new OnlyInformationException("Systém se pokouší nastavit atribut objektu: " + GetType().Name +
				            ", na který nemá právo zápisu. (" + ExceptionParamsToString(new object[] { Properties.MailOd.ToString(), value }) + ")");
			}
			
			get { return IsAccessRead(Properties.MailOd.ToString()) ? mailOd : DBString.AccessDeny; }
				
		}								
		
		#endregion

	}
}
