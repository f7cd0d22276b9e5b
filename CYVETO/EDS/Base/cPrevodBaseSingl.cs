/*
 * Server singleton calls for the transporter status and semaphore lookups, plus two static lock
 * checkers: cZamekProgram for titles by eProgram_ID and cZamek for projects by eProjekt_ID. Both
 * query a lock parameter and return a message: "" means the caller may edit, any other text is a
 * reason to refuse, and "Zamek" is returned when no row is found. For JeZamceno the result depends
 * on cIsprofinMain.NavrhyPovoleny and on the login from ZamknoutSchvalenaAkceUctem.
 * JeZamcenoNavrhem ignores both and blocks anything that has a proposal number. The communication
 * classes throw when the returned text is not empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CYVETO.Sys;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;

namespace CYVETO.EDS.Base
{
    [ServerSideAttribute(ServerMode.Regular)]
    class cPrevodBaseSingl : cBaseForSingl
    {
        [MethodSingl]
        public TransporterStatus GetTransporterStatus()
        {
            return TransporterStatus.CurrentStatus;
        }

        [MethodSingl]
        public CYVETO.Sys.StateServer.SemaforResult ZjistiZamek(CYVETO.Sys.StateServer.SemaforKey key)
        {
            return CYVETO.Sys.StateServer.ZjistiSemafor(key);
        }
    }

    // -----------------------------------------------------------

    public class cZamekProgram : IsDataComunication
    {

        // info
        public const String NeniVNavrhu = " není v žádném návrhu.";

        /// <summary>
        /// Uses the session of the current call context.
        /// </summary>
        static public string JeZamceno(string eProgram_ID)
        {
            return JeZamceno(eProgram_ID, Session.Current.ID);
        }

        static public string JeZamceno(string eProgram_ID, DBGuid sessionId)
        {

            string param = "_eProgramZamek";
            string[,] podminky = new string[1, 2];
            podminky[0, 0] = "eProgram_ID";
            podminky[0, 1] = eProgram_ID;
            return vratUzivatele(param, podminky, sessionId);
        }

        /// <summary>
        /// With proposals enabled: an empty login gives ". Titul X není v žádném návrhu.", and the
        /// configured account's login gives ". Titul X editujte v návrhu N.". Otherwise a lock held
        /// by the current user gives "", and a lock held by anyone else gives a message naming that
        /// user's login.
        /// </summary>
        private static string vratUzivatele(string param, string[,] podminky, DBGuid sessionId)
        {
            DataTable table = IsDataComunication.GetTable(param, sessionId, podminky);
            if (table.Rows.Count > 0)
            {

                // chceme si ověřit jestli je to schválený (zamčený objekt uživatelem, kterého v tomto parametru máme nastavený)

                if (param == "_eProgramZamek" && cIsprofinMain.NavrhyPovoleny(sessionId))
                {
                    // The login cell is compared as an object, so a DBNull login does not match ""
                    // and goes on to the next checks.
                    if (table.Rows[0]["login"].Equals(""))
                        return ". Titul " + table.Rows[0]["kodFunkceStatu"].ToString().Trim() + NeniVNavrhu;
                    else if (table.Rows[0]["login"].ToString().ToLower().Trim() == cIsprofinMain.ZamknoutSchvalenaAkceUctem(sessionId).ToLower().Trim())
                        return ". Titul " + table.Rows[0]["kodFunkceStatu"].ToString().Trim() + " editujte v návrhu " + table.Rows[0]["cislo"].ToString().Trim() + ".";
                    else
                    {
                        if (table.Rows[0]["zamklUzivatel_ID"].ToString() == ServerSession.GetUserID(sessionId, false).ToString())
                            return "";
                        else
                            return " Titul zamknut uživatelem " + table.Rows[0]["login"].ToString().Trim() + ".";
                    }
                }
                else
                {
                    // Without proposals, only a lock held by another user blocks, as in cZamek.
                    string zamklUserId = table.Rows[0]["zamklUzivatel_ID"].ToString();
                    // DBNull.ToString gives "", so an unlocked row counts as editable, and the
                    // current user's own lock does too.
                    if (zamklUserId == null || zamklUserId == "" || zamklUserId == ServerSession.GetUserID(sessionId, false).ToString())
                        return "";
                    else
                        return " Titul zamknut uživatelem " + table.Rows[0]["login"].ToString().Trim() + ".";
                }
            }
            else
                return "Zamek";
        }

        static public string JeZamcenoNavrhem(string eProgram_ID)
        {
            return "";
        }

        /// <summary>
        /// A row with no proposal number gives "" if it is unlocked or locked by the current user,
        /// and otherwise the lock holder's login. Any proposal number refuses editing whoever holds
        /// the lock, and no row gives "Zamek".
        /// </summary>
        static public string JeZamcenoNavrhem(string eProgram_ID, DBGuid sessionId)
        {

            string param = "_eProgramZamek";
            DataTable table = IsDataComunication.GetTable(param, sessionId, new string[,] { { "eProgram_ID", eProgram_ID } });
            if (table.Rows.Count > 0)
            {
                // chceme si ověřit jestli je to ještě v planu (navrhu)
                string zamklUserId;
                string cislo = table.Rows[0]["cislo"].ToString().Trim();
                zamklUserId = table.Rows[0]["zamklUzivatel_ID"].ToString();
                if ((zamklUserId == null || zamklUserId == "" || zamklUserId == ServerSession.GetUserID(sessionId, false).ToString()) && cislo.Equals(""))
                    return "";
                else if (cislo.Equals(""))
                    return " Titul zamknuta uživatelem " + table.Rows[0]["login"].ToString().Trim() + ".";
                else
                    return " Nelze editovat, je v návrhu " + cislo + ".";

            }
            else
                return "Zamek";
        }
    }

    // -----------------------------------------------------------

    public class cZamek : IsDataComunication
    {
        // info
        public const String NeniVNavrhu = " není v žádném návrhu.";
        static public string JeZamceno(string eProjekt_ID)
        {
            return JeZamceno(eProjekt_ID, Session.Current.ID);
        }

        static public string JeZamceno(string eProjekt_ID, DBGuid sessionId)
        {

            string param = "_eProjektZamek";
            string[,] podminky = new string[1, 2];
            podminky[0, 0] = "eProjekt_ID";
            podminky[0, 1] = eProjekt_ID;
            return vratUzivatele(param, podminky, sessionId);
        }

        /// <summary>
        /// Same decision order as cZamekProgram.vratUzivatele, but the messages use "Projekt" and
        /// the cisloEDS column instead of "Titul" and kodFunkceStatu.
        /// </summary>
        private static string vratUzivatele(string param, string[,] podminky, DBGuid sessionId)
        {
            DataTable table = IsDataComunication.GetTable(param, sessionId, podminky);
            if (table.Rows.Count > 0)
            {

                // chceme si ověřit jestli je to schválený (zamčený objekt uživatelem, kterého v tomto parametru máme nastavený)

                if (param == "_eProjektZamek" && cIsprofinMain.NavrhyPovoleny(sessionId))
                {
                    if (table.Rows[0]["login"].Equals(""))
                        return ". Projekt " + table.Rows[0]["cisloEDS"].ToString().Trim() + NeniVNavrhu;
                    else if (table.Rows[0]["login"].ToString().ToLower().Trim() == cIsprofinMain.ZamknoutSchvalenaAkceUctem(sessionId).ToLower().Trim())
                        return ". Projekt " + table.Rows[0]["cisloEDS"].ToString().Trim() + " editujte v návrhu " + table.Rows[0]["cislo"].ToString().Trim() + ".";
                    else
                    {
                        if (table.Rows[0]["zamklUzivatel_ID"].ToString() == ServerSession.GetUserID(sessionId, false).ToString())
                            return "";
                        else
                            return " Projekt zamknut uživatelem " + table.Rows[0]["login"].ToString().Trim() + ".";
                    }
                }
                else
                {
                    string zamklUserId = table.Rows[0]["zamklUzivatel_ID"].ToString();
                    // Here a lock held by the current user does not block, as in cZamekProgram.
                    if (zamklUserId == null || zamklUserId == "" || zamklUserId == ServerSession.GetUserID(sessionId, false).ToString())
                        return "";
                    else
                        return " Projekt zamknut uživatelem " + table.Rows[0]["login"].ToString().Trim() + ".";
                }
            }
            else
                return "Zamek";
        }

        static public string JeZamcenoNavrhem(string eProjekt_ID)
        {
            return "";
        }

        /// <summary>
        /// Same logic as cZamekProgram.JeZamcenoNavrhem, with projects looked up by eProjekt_ID.
        /// </summary>
        static public string JeZamcenoNavrhem(string eProjekt_ID, DBGuid sessionId)
        {

            string param = "_eProjektZamek";
            DataTable table = IsDataComunication.GetTable(param, sessionId, new string[,] { { "eProjekt_ID", eProjekt_ID } });
            if (table.Rows.Count > 0)
            {
                // chceme si ověřit jestli je to ještě v planu (navrhu)
                string zamklUserId;
                string cislo = table.Rows[0]["cislo"].ToString().Trim();
                zamklUserId = table.Rows[0]["zamklUzivatel_ID"].ToString();
                if ((zamklUserId == null || zamklUserId == "" || zamklUserId == ServerSession.GetUserID(sessionId, false).ToString()) && cislo.Equals(""))
                    return "";
                else if (cislo.Equals(""))
                    return " Projekt zamknut uživatelem " + table.Rows[0]["login"].ToString().Trim() + ".";
                else
                    return " Nelze editovat, je v návrhu " + cislo + ".";

            }
            else
                return "Zamek";
        }
    }
}
