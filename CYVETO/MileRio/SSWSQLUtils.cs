using System;
using System.Collections.Generic;
using CYVETO.Sys.SQLUtils;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Text.RegularExpressions;


namespace CYVETO.MileRio
{
    #region pomocne tridy

    [Serializable]
    public class SSWSQLWhereParamsBase
    {
        #region Id

        DBGuid id;

        public DBGuid SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }
        DBGuid sessionId;

        /// <summary>
        /// Jakékoliv ID užitečné v dotazu.
        /// </summary>
        public DBGuid Id
        {
            get { return id; }
            set { id = value; }
        }

        #endregion

        #region Join

        public DBString Join
        {
            get { return join; }
            set { join = value; }
        }
        DBString join;

        #endregion

        /// <summary>
        /// Parametr není zadán (null); podmínka pro něj se do where nepřidává.
        /// </summary>
        protected static bool IsNull(DBGuid hodnota) { return hodnota.IsNull; }
        protected static bool IsNull(DBBool hodnota) { return hodnota.IsNull; }
        /// <summary>
        /// Zadané false (null není false).
        /// </summary>
        protected static bool IsFalse(DBBool hodnota) { return !hodnota.IsNull && !hodnota; }

        /// <summary>
        /// Each call appends one condition, joined with " and " and wrapped in parentheses, so an
        /// "or" inside the expression cannot bind to the other conditions.
        /// </summary>
        protected string addWhereParamToWhere(string finalWhere, string whereParamExpression, string whereParamName, string whereParamValue)
        {
            //v whereParamExpression je vyraz y where pro whereParamName, ktere se nahradi hodnotou whereParamValue
            // (whereParamName se v kazdem where vyskytuje jen jednou)

            if (!string.IsNullOrWhiteSpace(finalWhere)) finalWhere += " and ";
            // Only whole-word matches of whereParamName are replaced, so a name that is a prefix
            // of another parameter name is not touched.
            finalWhere += "(" + UserFunction.ReplaceWholeWord(whereParamExpression, whereParamName, whereParamValue, RegexOptions.None) + ")"; // namspace existuje v CYVETO.Sys.SQLUtils

            return finalWhere;
        }

        /// <summary>
        /// Vraci where z parametru sioucite do jednoho (konstruuje where)
        /// </summary>
        /// <returns></returns>
        public virtual string GetComposedWhere()
        {
            // Null here means no filter. Subclasses override this to compose their own where.
            return null;
        }

        /// <summary>
        /// Vyraz sloupce, podle ktereho se kontroluje viditelnost.
        /// </summary>
        protected virtual string viditelnostColumnExpression { get { return null; } }

        /// <summary>
        ///  Vraci join pro viditelnost. Pouzije se pro join na kontrolu viditelnosti. 
        /// </summary>
        public virtual string GetViditelnostJoin()
        {
            // The join reads @modulViditelnost and @cUzivatel_id, so the declaration from
            // getViditelnostDeclaration must come earlier in the same SQL batch.
            return
            @"inner join dbo.cViditelnostCache VID (nolock) on 
                        (VID.kodModulu=@modulViditelnost and VID.cUzivatel_id=@cUzivatel_id and VID.cLink_id=" + viditelnostColumnExpression + @")";
        }

        /// <summary>
        /// Vraci deklaraci promennych v SQL, zarucujici platne hodnoty pro modul a uzivatele.
        /// </summary>
        /// <returns></returns>
        public virtual string GetViditelnostDeclaration()
        {
            // Null means no declaration is added. Subclasses that use the visibility join override
            // this.
            return null;
        }

        /// <summary>
        /// Vytvori SQL deklaraci promennych @cUzivatel_id a @modulViditelnost.
        /// </summary>
        protected string getViditelnostDeclaration(string modulViditelnost, DBGuid cUzivatel_id)
        {
            // Checked first so no partial declaration is built when the module is missing.
            if (string.IsNullOrWhiteSpace(modulViditelnost)) throw new Exception("modulViditelnost není zadán, nelze inicializovat viditelnost");            

            string sql = "declare @cUzivatel_id uniqueidentifier\r\n";

            // An explicit user id is used as given. Otherwise the user comes from the session,
            // which must then be set.
            if (cUzivatel_id.IsNull)
            {
                if (SessionId.IsNull) throw new Exception("sessionId není zadáno, nelze zjistit účetní rok");
                sql += "set @cUzivatel_id = dbo.fnc_GetUserIdFromsession('" + SessionId.ToString() + "')\r\n";
            }
            else
                sql += "set @cUzivatel_id = '" + cUzivatel_id.ToString() + "'\r\n";

            sql += "\r\n";

            sql += "declare @modulViditelnost varchar(256)\r\n";
            // The comparison ignores case. For "EDS" the module comes from @session, which must
            // already be declared in the batch.
            if (modulViditelnost.Equals("EDS", StringComparison.OrdinalIgnoreCase))
                sql += "select @modulViditelnost= dbo.fnc_GetAppIdentifierFromSession(@session)\r\n"; //identifikace klienta
            else
                sql += "set @modulViditelnost = '" + modulViditelnost.Replace("'", "''") + "'\r\n";

            sql += "\r\n";

            return sql;
        }

        /// <summary>
        /// Vytvori SQL deklaraci s ucetnim rokem pro aktualni session uzivatele, pokud neni v parametrech urccen ucetni rok. 
        /// pokud je neco nastavenoje pouzito, pokud nic je pouzit aktualni ucetni rok z identifikovaneho uzivatele
        /// </summary>
        public virtual string GetUcetniRokDeklarace()
        {
            return null;
        }

        protected string getUcetniRokDeklarace(DBGuid cUcetniRok_id)
        {
            string sql = null;

            // IsNull is tested first, so a null id always gets a declaration that falls back to
            // the session.
            if (cUcetniRok_id.IsNull || cUcetniRok_id != UserFunction.VratPrazdnyGuidUcetniRokProNacteniVsechDat())
            {
                sql = "declare @cUcetniRok_id uniqueidentifier\r\n";

                if (cUcetniRok_id.IsNull)
                {
                    if (SessionId.IsNull) throw new Exception("sessionId není zadáno, nelze zjistit účetní rok");
                    sql += "set @cUcetniRok_id = dbo.fnc_GetUcetniRokForSession('" + SessionId.ToString() + "')\r\n";
                }
                else
                    sql += "set @cUcetniRok_id = '" + cUcetniRok_id.ToString() + "'\r\n";

                sql += "\r\n";
            }

            return sql;
        }
    }



    /// <summary>
    /// Holds the FROM table and its alias, plus any number of joins keyed by a string, with one
    /// entry per key.
    /// </summary>
    [Serializable]
    public class SSWSQLFromAndJoinsDetails
    {
        [Serializable]
        public class SSWSQLFromDetails
        {
            public string TableName;
            public string Alias;
        }

        public SSWSQLFromDetails FromDetails { get { return fromDetails; } }
        SSWSQLFromDetails fromDetails = new SSWSQLFromDetails();



        [Serializable]
        public class SSWSQLJoinDetails
        {
            public string TableName;
            public string Alias;
            /// <summary>
            /// Defaults to an inner join. Set this to true for a left join.
            /// </summary>
            public bool IsLeftJoin = false;
            public string Conditions;
        }

        /// <summary>
        /// k jednomu FROMu může být vice JOINů.
        /// </summary>
        public Dictionary<string, SSWSQLJoinDetails> JoinsDetails { get { return joinsDetails; } }
        Dictionary<string, SSWSQLJoinDetails> joinsDetails = new Dictionary<string, SSWSQLJoinDetails>();
    }

    #endregion
}
