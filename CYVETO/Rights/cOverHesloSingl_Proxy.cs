/*
 * Static front for the credential and user-account queries of cOverHesloSingl. Each method checks
 * AvTrace.OnlyOneProxy. When it is set, the method name and a positional argument array go to
 * CallProcedure.Invoke and the returned object is cast to the declared result type. Otherwise a
 * new cOverHesloSingl runs the same method directly. Three methods return bool, and those bool
 * results are unboxed on the Invoke path.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using CYVETO.MileRio;
using System.DirectoryServices;
using CYVETO.Sys;

namespace CYVETO.Rights
{
    public class cOverHesloSingl_Proxy
    {
        #region --- STATIC PROXY METHODS ---
        #region Zkontroluj(DBString login, DBString heslo, string cUzivatel_id, DBGuid sId)

        /// <summary>
        /// login and heslo are DBString, while cUzivatel_id is a plain string; all four values keep
        /// declaration order in the array.
        /// </summary>
        public static bool Zkontroluj(DBString login, DBString heslo, string cUzivatel_id, DBGuid sId)
        {
            #region --- LOW LEVEL TRACE ---
            if (AvTrace.OnlyOneProxy)
            {
                // Unboxing to bool means a null from Invoke throws NullReferenceException rather
                // than reading as false.
                return (bool)CallProcedure.Invoke(typeof(cOverHesloSingl), "Zkontroluj", new object[] { login, heslo, cUzivatel_id, sId }, null);
            }
            else
            {
                #endregion
                cOverHesloSingl _obj = new cOverHesloSingl();
                return _obj.Zkontroluj(login, heslo, cUzivatel_id, sId);
            }
        }

        #endregion Zkontroluj(DBString login, DBString heslo, string cUzivatel_id, DBGuid sId)

        #region GetUserGroups

        /// <summary>
        /// The List&lt;string&gt; cast is a reference cast, so a null result comes back to the
        /// caller as null.
        /// </summary>
        public static List<string> GetUserGroups(string identityEntry)
        {
            #region --- LOW LEVEL TRACE ---
            if (AvTrace.OnlyOneProxy)
            {
                return (List<string>)CallProcedure.Invoke(typeof(cOverHesloSingl), "GetUserGroups", new object[] { identityEntry }, null);
            }
            else
            {
                #endregion
                cOverHesloSingl _obj = new cOverHesloSingl();
                return _obj.GetUserGroups(identityEntry);
            }
        }

        #endregion GetUserGroups

        #region Authenticate

        /// <summary>
        /// Both Authenticate overloads send the same name string. On the Invoke path only the array
        /// contents tell them apart: three strings here, and three strings plus a bool in the
        /// other.
        /// </summary>
        public static bool Authenticate(string userName, string password, string domain)
        {
            #region --- LOW LEVEL TRACE ---
            if (AvTrace.OnlyOneProxy)
            {
                return (bool)CallProcedure.Invoke(typeof(cOverHesloSingl), "Authenticate", new object[] { userName, password, domain }, null);
            }
            else
            {
                #endregion
                cOverHesloSingl _obj = new cOverHesloSingl();
                return _obj.Authenticate(userName, password, domain);
            }
        }

        #endregion Authenticate

        #region Authenticate

        /// <summary>
        /// Without the bool _foolParam this overload would have the signature (string, string,
        /// string), the same as the overload above, and would not compile. The value itself is
        /// forwarded unchanged on both paths.
        /// </summary>
        public static bool Authenticate(string identityEntry, string dbServerName, string dbName, bool _foolParam)
        {
            #region --- LOW LEVEL TRACE ---
            if (AvTrace.OnlyOneProxy)
            {
                return (bool)CallProcedure.Invoke(typeof(cOverHesloSingl), "Authenticate", new object[] { identityEntry, dbServerName, dbName, _foolParam }, null);
            }
            else
            {
                #endregion
                cOverHesloSingl _obj = new cOverHesloSingl();
                return _obj.Authenticate(identityEntry, dbServerName, dbName, _foolParam);
            }
        }

        #endregion Authenticate

        #region GetUserAccountFlagStatus

        /// <summary>
        /// The object from Invoke is cast to UserAccountControlFlags to match the direct call's
        /// return type.
        /// </summary>
        public static UserAccountControlFlags GetUserAccountFlagStatus(string identityEntry)
        {
            #region --- LOW LEVEL TRACE ---
            if (AvTrace.OnlyOneProxy)
            {
                return (UserAccountControlFlags)CallProcedure.Invoke(typeof(cOverHesloSingl), "GetUserAccountFlagStatus", new object[] { identityEntry }, null);
            }
            else
            {
                #endregion
                cOverHesloSingl _obj = new cOverHesloSingl();
                return _obj.GetUserAccountFlagStatus(identityEntry);
            }
        }

        #endregion GetUserAccountFlagStatus

        #region VratSeznamUzivatelu

        /// <summary>
        /// Takes only the session id and returns the whole DataSet as the target builds it.
        /// </summary>
        public static DataSet VratSeznamUzivatelu(DBGuid sId)
        {
            #region --- LOW LEVEL TRACE ---
            if (AvTrace.OnlyOneProxy)
            {
                return (DataSet)CallProcedure.Invoke(typeof(cOverHesloSingl), "VratSeznamUzivatelu", new object[] { sId }, null);
            }
            else
            {
                #endregion
                cOverHesloSingl _obj = new cOverHesloSingl();
                return _obj.VratSeznamUzivatelu(sId);
            }
        }

        #endregion VratSeznamUzivatelu
        #endregion
    }
}
