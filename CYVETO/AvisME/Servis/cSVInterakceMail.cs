/*
 * Maps one row of the cSVInterakceMail data object onto a typed object with a server, check
 * interval, port, user, password and active flag. Loading copies each column into a private
 * DB-typed field, finding the column by the name of its Properties member, and saving copies the
 * fields back into the row. Static helpers build a temporary instance for the given sId and hand
 * the work to the base class, with either a raw where string or a lambda turned into SQL. Each
 * public property checks the read or write right for its column name before it touches its field.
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
    /// A serializable persisted object whose state lives in the six DB-typed fields below. Other
    /// code changes that state through the access-checked properties.
    /// </summary>
    [Serializable]
    public class cSVInterakceMail : SmallHistoricObject
    {
        public static string LoginName = "InterakceMail";

        /// <summary>
        /// Member names double as column names, because every lookup calls ToString() on a member.
        /// Renaming a member changes which DataRow column is read and written. ID is listed here,
        /// but neither fill method in this class touches it.
        /// </summary>
        public enum Properties { ID, Server, IntervalKontroly, Port, User, Password,Active,  }

        #region Sql Sekce

        /// <summary>
        /// This overrides the base member, and GetRecordsCount also uses it as the object name for
        /// its count query.
        /// </summary>
        public override string SQLObjectName { get { return "cSVInterakceMail"; } }        

        /// <summary>
        /// Binds the generic base call to this class's Properties enum, so callers pick the columns
        /// to set by enum member.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Runs after a row is loaded. Each column value becomes a string through ToString(), so a
        /// DBNull column yields an empty string, and it is then assigned to a DBString, DBInt or
        /// DBBool field through that type's implicit conversion from string. The fields are written
        /// directly, so the setters' access checks do not apply here.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            server = dr[Properties.Server.ToString()].ToString();
            intervalKontroly = dr[Properties.IntervalKontroly.ToString()].ToString();
            port = dr[Properties.Port.ToString()].ToString();
            user = dr[Properties.User.ToString()].ToString();
            password = dr[Properties.Password.ToString()].ToString();
            active = dr[Properties.Active.ToString()].ToString();
        }

        /// <summary>
        /// The reverse of the load step, run before saving: each field's Value goes into the column
        /// with the same enum name. The fields are read directly, so a column the user may not read
        /// is still saved with its stored value rather than AccessDeny.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr[Properties.Server.ToString()] = server.Value;
            dr[Properties.IntervalKontroly.ToString()] = intervalKontroly.Value;
            dr[Properties.Port.ToString()] = port.Value;
            dr[Properties.User.ToString()] = user.Value;
            dr[Properties.Password.ToString()] = password.Value;
            dr[Properties.Active.ToString()] = active.Value;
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
        /// new instance bound to sId only serves to call the generic instance loader.
        /// </summary>
        public static List<cSVInterakceMail> LoadToList(DBGuid sId, string _where = null,
        CYVETODataProviderParameters _addp = null)                                   
        {                                                                                            
            return new cSVInterakceMail(sId).LoadToList<cSVInterakceMail>(_where, _addp);          
        }
        /// <summary>
        /// Translates the lambda into a SQL where string for sId, then loads the same way as the
        /// string overload. For example, x =&gt; x.Port == 25 becomes a where string before any
        /// query runs.
        /// </summary>
        public static List<cSVInterakceMail> LoadToList(DBGuid sId, Expression<Func<cSVInterakceMail, bool>> expression,
        CYVETODataProviderParameters _addp = null)                                                
        {                                                                                            
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);   
            return new cSVInterakceMail(sId).LoadToList<cSVInterakceMail>(where, _addp);          
        }
        
        /// <summary>
        /// Counts matching rows with a count query on SQLObjectName, without building any objects.
        /// The temporary instance only supplies that name.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cSVInterakceMail, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cSVInterakceMail(sId).SQLObjectName, sId, where, parameters);
        }

        /// <summary>
        /// True when the count is one or more and false when it is zero.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cSVInterakceMail, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }
        
        /// <summary>
        /// Builds the where string the same way as LoadToList. The optional message text is handed
        /// unchanged to the base GetSingleOrNull, which decides what to return.
        /// </summary>
        public static cSVInterakceMail GetSingleOrNull(DBGuid sId, Expression<Func<cSVInterakceMail, bool>> expression,
        CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            return new cSVInterakceMail(sId).GetSingleOrNull<cSVInterakceMail>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        
        /// <summary>
        /// Works like GetSingleOrNull but takes a second message text, and both texts go unchanged
        /// to the base GetSingle. That method decides how no match or several matches are reported.
        /// </summary>
        public static cSVInterakceMail GetSingle(DBGuid sId, Expression<Func<cSVInterakceMail, bool>> expression, 
        CYVETODataProviderParameters parameters = null, 
        string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            return new cSVInterakceMail(sId).GetSingle<cSVInterakceMail>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        #endregion

        #endregion
        #region Fields

        /// <summary>
        /// The fill methods assign these fields directly, while other code reaches them through the
        /// checked properties.
        /// </summary>
        private DBString server;
        private DBInt intervalKontroly;
        private DBInt port;
        private DBString user;
        private DBString password;
        /// <summary>
        /// Starts as false, so a new instance is inactive until a row is loaded. The other fields
        /// keep their type's default value.
        /// </summary>
        private DBBool active = false;
        #endregion

        #region Constructors And Destructors

        /// <summary>
        /// Private and parameterless, so code outside the class must use the sId constructor.
        /// </summary>
        private cSVInterakceMail()
            : base()
        {

        }

        /// <summary>
        /// This is the constructor each static helper calls with the caller's sId when it builds
        /// its temporary instance.
        /// </summary>
        public cSVInterakceMail(DBGuid sId)
            : base(sId)
        {

        }
        #endregion Constructors And Destructors

        #region Properties
        /// <summary>
        /// The setter has three outcomes. With the write right and a new value other than
        /// AccessDeny, the field changes. With the write right but an equal value or AccessDeny,
        /// nothing happens and no error is raised. Without the write right, an
        /// OnlyInformationException names the type, the column and the value. The getter returns
        /// DBString.AccessDeny when the read right is missing, so callers must treat that value as
        /// unreadable, not as data.
        /// </summary>
        public DBString Server
        {
            set
            {
                if (IsAccessWrite(Properties.Server.ToString()) &&
                    value != DBString.AccessDeny && !server.Equals(value))
                    server = value;
                else if (!IsAccessWrite(Properties.Server.ToString()))
                    throw new OnlyInformationException("Systém se pokouší nastavit atribut objektu: " + GetType().Name +
                        ", na který nemá právo zápisu. (" + ExceptionParamsToString(new object[] { Properties.Server.ToString(), value }) + ")");
            }
            get { return IsAccessRead(Properties.Server.ToString()) ? server : DBString.AccessDeny; }
        }
        /// <summary>
        /// Follows the same pattern as Server, using DBInt. Setting the interval to its current
        /// value, for example 5 when it is already 5, is skipped by the Equals check.
        /// </summary>
        public DBInt IntervalKontroly
        {
            set
            {
                if (IsAccessWrite(Properties.IntervalKontroly.ToString()) &&
                    value != DBInt.AccessDeny && !intervalKontroly.Equals(value))
                    intervalKontroly = value;
                else if (!IsAccessWrite(Properties.IntervalKontroly.ToString()))
                    throw new OnlyInformationException("Systém se pokouší nastavit atribut objektu: " + GetType().Name +
                        ", na který nemá právo zápisu. (" + ExceptionParamsToString(new object[] { Properties.IntervalKontroly.ToString(), value }) + ")");
            }
            get { return IsAccessRead(Properties.IntervalKontroly.ToString()) ? intervalKontroly : DBInt.AccessDeny; }
        }
        /// <summary>
        /// Follows the same pattern. A port read without the read right comes back as
        /// DBInt.AccessDeny, not as a number.
        /// </summary>
        public DBInt Port
        {
            set
            {
                if (IsAccessWrite(Properties.Port.ToString()) &&
                    value != DBInt.AccessDeny && !port.Equals(value))
                    port = value;
                else if (!IsAccessWrite(Properties.Port.ToString()))
                    throw new OnlyInformationException("Systém se pokouší nastavit atribut objektu: " + GetType().Name +
                        ", na který nemá právo zápisu. (" + ExceptionParamsToString(new object[] { Properties.Port.ToString(), value }) + ")");
            }
            get { return IsAccessRead(Properties.Port.ToString()) ? port : DBInt.AccessDeny; }
        }

        /// <summary>
        /// Follows the same pattern as Server.
        /// </summary>
        public DBString User
        {
            set
            {
                if (IsAccessWrite(Properties.User.ToString()) &&
                    value != DBString.AccessDeny && !user.Equals(value))
                    user = value;
                else if (!IsAccessWrite(Properties.User.ToString()))
                    throw new OnlyInformationException("Systém se pokouší nastavit atribut objektu: " + GetType().Name +
                        ", na který nemá právo zápisu. (" + ExceptionParamsToString(new object[] { Properties.User.ToString(), value }) + ")");
            }
            get { return IsAccessRead(Properties.User.ToString()) ? user : DBString.AccessDeny; }
        }
        /// <summary>
        /// Follows the same pattern. Without the read right, callers get DBString.AccessDeny
        /// instead of the stored value, so code that uses it must check for that value first.
        /// </summary>
        public DBString Password
        {
            set
            {
                if (IsAccessWrite(Properties.Password.ToString()) &&
                    value != DBString.AccessDeny && !password.Equals(value))
                    password = value;
                else if (!IsAccessWrite(Properties.Password.ToString()))
                    throw new OnlyInformationException("Systém se pokouší nastavit atribut objektu: " + GetType().Name +
                        ", na který nemá právo zápisu. (" + ExceptionParamsToString(new object[] { Properties.Password.ToString(), value }) + ")");
            }
            get { return IsAccessRead(Properties.Password.ToString()) ? password : DBString.AccessDeny; }
        }

        /// <summary>
        /// Follows the same pattern, using DBBool. Assigning DBBool.AccessDeny while holding the
        /// write right is ignored and keeps the current flag.
        /// </summary>
        public DBBool Active
        {
            set
            {
                if (IsAccessWrite(Properties.Active.ToString()) &&
                    value != DBBool.AccessDeny && !active.Equals(value))
                    active = value;
                else if (!IsAccessWrite(Properties.Active.ToString()))
                    throw new OnlyInformationException("Systém se pokouší nastavit atribut objektu: " + GetType().Name +
                        ", na který nemá právo zápisu. (" + ExceptionParamsToString(new object[] { Properties.Active.ToString(), value }) + ")");
            }
            get { return IsAccessRead(Properties.Active.ToString()) ? active : DBBool.AccessDeny; }
        }

        #endregion

    }
}
