/*
 * Static helpers at application level: the current and limit years, default state and currency
 * ids, parameter flags for proposals and locking, the state-treasury version, and version bumps of
 * cached code lists. Years, defaults and the version are cached in static fields shared by all
 * sessions. The VratRok, VratRokLimitky and VratDefault methods refresh these fields from the
 * database when one is available, and without a database fall back to server time or to values set
 * by the NastavDefault methods. ZmenaDB clears the year and version caches so that later calls
 * reload them, and the MethodSingl instance methods only forward to the statics.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using CYVETO.MileRio.Attribute;
using AttrSys = CYVETO.Sys;

namespace CYVETO.EDS.Base
{
	/// <summary>
	/// Trida obsluhujici udalosti na aplikacni urovni
	/// </summary>
	[ServerSideAttribute(ServerMode.Regular)]
    public class cIsprofinMain : cBaseForSingl
	{
        public cIsprofinMain()
		{
		}

        /// <summary>
        /// Stays 0 until a year has been read; clone sessions get this cached value without a
        /// query.
        /// </summary>
        private static int rok = 0;
        private static int rokLimitky = 0;
        /// <summary>
        /// Initial defaults, used when running without a database until replaced through
        /// NastavDefaultStat or NastavDefaultMena; with a database each VratDefault call overwrites
        /// them.
        /// </summary>
        private static Guid defaultStat = new Guid("ea030461-5d41-43cd-954c-66c5323952dd");
        private static Guid defaultMena = new Guid("0023606f-e733-414a-82da-4cb7156e818b");
        /// <summary>
        /// null means the version is not loaded yet, and GetVersion then reads it.
        /// </summary>
        private static string version = null; // verze systému ze státní pokladny ("4.0" nebo "4.1")

        /// <summary>
        /// Years go back to 0 until read again, and the null version makes GetVersion read the
        /// parameter again; the default state and currency are not touched.
        /// </summary>
        public static void ZmenaDB()
        {
            rok = 0;
            rokLimitky = 0;
            version = null;
        }

        private static Boolean navrhyPovoleny;
        public static Boolean NavrhyPovoleny(DBGuid sId)
        {
            // The trimmed, lower-cased parameter must equal "true", so " TRUE " enables proposals,
            // while a missing parameter (default "") or any other text disables them.
            navrhyPovoleny = (cParametry.DejHodnotu("PovolitNavrhyRozpoctu", sId, "").Trim().ToLower() == "true");
            return navrhyPovoleny;
        }

        /// <summary>
        /// Same as NavrhyPovoleny with the result discarded; the parameter is read again on every
        /// call anyway.
        /// </summary>
        public static void NavrhyPovolenyReset(DBGuid sId)
        {
            NavrhyPovoleny(sId);
        }

        // nastavení parametru pro zamykání schválených akcí účtem
        public static string ZamknoutSchvalenaAkceUctem(DBGuid sId)
        {
            // Gives the configured login trimmed and lower-cased, or "" when the parameter is
            // missing.
            return cParametry.DejHodnotu("ZamknoutSchvalenaAkceUctem", sId, "").Trim().ToLower();
        }

        public static string ZamknoutSchvalenaAkceUctem_ID(DBGuid sId)
        {
            // získá pro login z parametru ZamknoutSchvalenaAkceUctem odpovídající ID
            string login = ZamknoutSchvalenaAkceUctem(sId);
            // Single quotes in the login are doubled so it stays one literal in the filter. If no
            // user matches, an exception is thrown; otherwise the id of the first matching row is
            // returned as text.
            DataTable table = IsDataComunication.GetTable("cUzivatel", sId, "login='" + login.Replace("'", "''") + "'");
            if (table.Rows.Count == 0)
                throw new Exception("V tabulce uživatelů není uživatel " + login + ", Který je nezbytný pro funkci systému");
            return table.Rows[0]["id"].ToString();
        }

        // funkce aktualizují verze všech číselníků patřících do stromu KÓDY ŘÁDKŮ a využívaných gridy s číselnými položkami
        public static void ZmenVerziCiselniku_KodyRadku()
        {
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyDruhoveTrideni");
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyOdvetvoveTrideni");
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRadkuR150");
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRadkuR160");
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRadku");
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");

        }

        public static void ZmenVerziCiselniku_Limitky()
        {
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_KodyRaLimityDD");
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_KodyRaBankovniPrikaz");
        }

        public static void ZmenVerziCiselniku_Kapitola()
        {
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_KodyKaDD");
        }

        /// <summary>
        /// Differs from ZmenVerziCiselniku_KodyRadku only in the case of one letter; it bumps three
        /// other lists and then the two limit lists through ZmenVerziCiselniku_Limitky.
        /// </summary>
        public static void ZmenVerziCiselniku_kodyRadku()
        {
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_KodyRaInvPotrebaDD");
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_KodyRaInvZdrojDD");
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_KodyRaPotrebyDD");

            ZmenVerziCiselniku_Limitky();
        }

        public static void ZmenVerziCiselniku_ProgramyPodprogramy()
        {
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_PrgKodyProgramPodprogramRPT");
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_PrgKodyProgramPodprogram");
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_PrgKodyProgramRPT");
        }

        public static void ZmenVerziCiselniku_UzelRozpoctu()
        {
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_UzelRozpoctuGrid");
        }

        /// <summary>
        /// Readonly property, zda se v AvTrace spustil rezim BezimBezDatabaze
        /// </summary>
        /// <value><c>true</c> pokud je nastaven rezim BezimBezDatabaze jako parametr v konfiguraci AvTrace.xml
        /// <c>false</c> jinak</value>
        public static bool BezimBezServeru { get { return AttrSys.AvTrace.BezimBezDatabaze; } }

        /// <summary>
        /// With a database and a session other than CloneGuid, _eGetRok must return exactly one row
        /// with a non-null rok, or this throws; the value is cached. For the clone session the
        /// cached rok is returned without a query, which is 0 if no year has been read since start
        /// or ZmenaDB. Without a database, the current server year is used and cached.
        /// </summary>
        public static int VratRok(DBGuid sID)
        {
            int vysledek = rok;
            if (!BezimBezServeru)
            {
                if (cBaseDataCommunication.CloneGuid != sID)
                {
                    DataTable table = IsDataComunication.GetTable("_eGetRok", sID);
                    if (!(table.Rows.Count == 1 && !Convert.IsDBNull(table.Rows[0]["rok"])))
                        throw new Exception("Není nastaven aktuální rok v tabulce isp_eKodySystemovyRok.");
                    vysledek = Convert.ToInt32(table.Rows[0]["rok"]);
                    rok = vysledek;
                }
            }
            else
            {
                DateTime now = CYVETO.MileRio.Enviroment.ServerInfo.Now;
                vysledek = now.Year;
                rok = vysledek;
            }
            return vysledek;
        }

        /// <summary>
        /// When _eKodyKapitolaRok has a row for the chapter, the first row's rok is returned and
        /// also stored as the shared rok, so a later clone-session VratRok returns that chapter
        /// year. Otherwise this falls back to VratRok.
        /// </summary>
        public static int VratRok(DBGuid sID, DBGuid kodyKa_id)
        {
            int vysledek = rok;
            if (!BezimBezServeru)
            {
                if (cBaseDataCommunication.CloneGuid != sID)
                {
                    DataTable table = IsDataComunication.GetTable("_eKodyKapitolaRok", sID, @String.Format("eKodyKapitola_id ='{0}'", kodyKa_id));
                    // pokud je pro kapitolu rok vyplnen, vrací se zde, jinak vracime obecný rok
                    if (table.Rows.Count > 0)
                    {
                        vysledek = Convert.ToInt32(table.Rows[0]["rok"]);
                        rok = vysledek;
                    }
                    else
                    {
                        vysledek = VratRok(sID);
                    }

                }
            }
            else
            {
                DateTime now = CYVETO.MileRio.Enviroment.ServerInfo.Now;
                vysledek = now.Year;
                rok = vysledek;
            }
            return vysledek;
        }

        public static int VratRokLimitky(DBGuid sID)
        {
            // Without a database the limit year is taken from the current server time, as in
            // VratRok. When no row or a null value is returned, the cached limit year is kept.
            int vysledek = rokLimitky;
            if (BezimBezServeru)
                vysledek = CYVETO.MileRio.Enviroment.ServerInfo.Now.Year;
            else if (cBaseDataCommunication.CloneGuid != sID)
            {

                DataTable table = IsDataComunication.GetTable("_eGetRok", sID);
                // Unlike VratRok, any number of rows is accepted and only the first is read. A
                // null rokLimitky leaves the cache unchanged, so the previous value, or 0, is
                // returned.
                if (table.Rows.Count > 0 && !Convert.IsDBNull(table.Rows[0]["rokLimitky"]))
                {
                    vysledek = Convert.ToInt32(table.Rows[0]["rokLimitky"]);
                    rokLimitky = vysledek;
                }
            }
            return vysledek;
        }

        /// <summary>
        /// Has an effect only without a database; with one, VratDefaultStat overwrites the field on
        /// every call.
        /// </summary>
        public static void NastavDefaultStat(Guid stat_ID)
        {
            if (BezimBezServeru)
                defaultStat = stat_ID;
        }

        public static Guid VratDefaultStat(DBGuid sID)
        {
            // With a database, every call queries the environment again and overwrites the shared
            // field.
            if (!BezimBezServeru) defaultStat = CYVETO.MileRio.Enviroment.GetCDomaciStat_id(sID).ToGuid();

            return defaultStat;
        }

        public static void NastavDefaultMena(Guid mena_ID)
        {
            if (BezimBezServeru)
                defaultMena = mena_ID;
        }

        public static Guid VratDefaultMena(DBGuid sID)
        {
            if (!BezimBezServeru) defaultMena = CYVETO.MileRio.Enviroment.GetCDomaciMena_id(sID).ToGuid();

            return defaultMena;
        }

        // ------------------------------------------------- singl ------------------------------------------------------------

        [MethodSingl]
        public int vratRok(CYVETO.MileRio.DBGuid sID)
        {
            return VratRok(sID);
        }

        [MethodSingl]
        public int vratRokLimitky(CYVETO.MileRio.DBGuid sID)
        {
            return VratRokLimitky(sID);
        }

        [MethodSingl]
        public Guid vratDefaultStat(CYVETO.MileRio.DBGuid sID)
        {
            return VratDefaultStat(sID);
        }

        [MethodSingl]
        public Guid vratDefaultMena(CYVETO.MileRio.DBGuid sID)
        {
            return VratDefaultMena(sID);
        }

        
        // ------------------------------------------------- pomocne funkce ----------------------------------------------

        [MethodSinglAttribute]
        public bool ExistujeBilance(DBGuid sessionId, String is_Akce_ID)
        {
            return existujeRozpocetNeboBilance(sessionId, is_Akce_ID, "bilance");           
        }
        [MethodSinglAttribute]
        public bool ExistujeRozpocet(DBGuid sessionId, String is_Akce_ID)
        {
            return existujeRozpocetNeboBilance(sessionId, is_Akce_ID, "rozpocet");
        }
        [MethodSinglAttribute]
        public bool ExistujePrgBilance(DBGuid sessionId, String is_Akce_ID)
        {
            return existujeRozpocetNeboBilance(sessionId, is_Akce_ID, "prgbilance");
        }
        [MethodSinglAttribute]
        public bool ExistujePrgRozpocet(DBGuid sessionId, String is_Akce_ID)
        {
            return existujeRozpocetNeboBilance(sessionId, is_Akce_ID, "prgrozpocet");
        }
        /// <summary>
        /// Queries _ExistujeBilance for the action and table name and returns true only when the
        /// first row's existuje column is "A". An empty result throws on Rows[0]. The four public
        /// wrappers pass "bilance", "rozpocet", "prgbilance" and "prgrozpocet".
        /// </summary>
        public bool existujeRozpocetNeboBilance(DBGuid sessionId, String is_Akce_ID, String tabulka)
        {
            DataTable d = IsDataComunication.GetTable("_ExistujeBilance", sessionId
                                                        , new String[,] {{"Akce_ID", is_Akce_ID},
                                                                        {"tabulka", tabulka}});
            if (d.Rows[0]["existuje"].ToString() == "A")
                return true;
            else
                return false;
        }

        static public string GetVersion(DBGuid sID)
        {
            // The parameter is read only while the cache is null. A missing parameter caches
            // "4.0", and any other exception leaves version null, so the next call tries again.
            if (version == null)
            {
                try
                {
                    // hodnotu zjisti jen pokud nemame v 'version' uloženou
                    version = cParametr.DejHodnotu("OO", "ISP", "PreVersion", sID);
                }
                catch (NeexistujiciParametrException e)
                {
                    version = e.Message;
                    version = "4.0";
                }
            }

            return version;
        }

        /// <summary>
        /// Gives false for "4.0" or "" and true for any other value, so a parameter of 4.1 gives
        /// true, while a missing parameter becomes "4.0" and gives false.
        /// </summary>
        static public bool ContainVersion41(DBGuid sID)
        {
            if (version == null)
                GetVersion(sID);

            if (version == "4.0" || version == "")
                return false;
            
            return true;
        }

    }
}
