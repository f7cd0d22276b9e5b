/*
 * Holds process-wide settings and helpers in static members: server info, visual style, culture
 * formats, the client/server flag, the shutdown timestamp, application paths, user and computer
 * names and the main MDI window rectangle. The home state id, home currency id and currency code
 * are looked up once and cached, each lookup building on the previous one: GetKodDomaciMeny calls
 * GetCDomaciMena_id, which calls GetCDomaciStat_id. ZmenaDomacihoStatu clears all three caches
 * together. The remaining members are small wrappers over Sys.SharedFramework, AvTrace, the .NET
 * runtime and StreamReader encoding detection.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using CYVETO.MileRio;
using CYVETO.MileRio.CYVETODataProviders;
using CYVETO.MileRio.Exceptions;
using System.Resources;

using System.Globalization;
using System.Security.Principal;
using System.Management;

using CYVETO.Sys;
using System.Data;


namespace CYVETO.MileRio
{
    /// <summary>
    /// Třída obsahujíci nastavení parametrů systému.
    /// </summary>
    public sealed class Enviroment
    {
        public static cServerInfoC ServerInfo = new cServerInfoC();


        /// <summary>
        /// Runs when any instance is collected and clears the static ServerInfo shared by every
        /// caller, not a per-instance copy.
        /// </summary>
        ~Enviroment()
        {
            ServerInfo = null;
        }

        public static bool LogujOdhlasovani
        {
            get { return AvTrace.LogujOdhlasovani; }
        }

        /// <summary>
        /// Vizuální styl aplikace.
        /// </summary>
        public enum VisualStyleEnum
        {
            Standard,
            XPStyle,
            W2K_XPStyle,
            Adaptive256Colors,
            Office2007Blue,
            Windows
        }

        /// <summary>
        /// Stays Standard until a caller sets VisualStyleClient.
        /// </summary>
        private static VisualStyleEnum visualStyleClient = VisualStyleEnum.Standard;

        /// <summary>
        /// Způsob zobrazování vor systémové komponenty.
        /// </summary>
        public static VisualStyleEnum VisualStyleClient
        {
            set { visualStyleClient = value; }
            get { return visualStyleClient; }
        }

        /// <summary>
        /// This class never assigns the two culture fields, so they stay null until a caller sets
        /// them.
        /// </summary>
        public static System.Globalization.CultureInfo ServerCultureFormat;
        public static System.Globalization.CultureInfo ClientCultureFormat;
        public static DateTimeFormatInfo DateTimeFormat = new DateTimeFormatInfo();

        public static bool JsemNaProseku()
        {
            return Sys.Data.Utils.JsemNaProseku();
        }

        public static bool JsemNaKrecku()
        {
            return Sys.Data.Utils.JsemNaKrecku();
        }

        /// <summary>
        /// Kontroluje, jestli kód běží v instanci, kde je Session.IsServer = true, jinak vyhazuje SpatnePouzitiSessionException.
        /// </summary>
        public static void CheckServerCallOnly()
        {
            CheckServerCallOnly("Metodu nelze volat na klientu!");
        }

        /// <summary>
        /// Kontroluje, jestli kód běží v instanci, kde je Session.IsServer = true, jinak vyhazuje SpatnePouzitiSessionException.
        /// </summary>
        public static void CheckServerCallOnly(string message)
        {
            // Throws only when the session is a client and the client/server flag is still true.
            // After NastavNEBEZIMClientServer has been called, the check never throws.
            if (Session.IsClient && BezimClientServer)
                throw new CYVETO.MileRio.Exceptions.SpatnePouzitiSessionException(message);
        }

        /// <summary>
        /// Starts true and can only be switched to false; nothing here sets it back.
        /// </summary>
        private static bool bezimClientServer = true;

        public static void NastavNEBEZIMClientServer()
        {
            bezimClientServer = false;
        }

        /// <summary>
        /// True když se jedná o přímé volání serveru z klientské aplikace.
        /// </summary>
        public static bool BezimClientServer
        {
            get { return bezimClientServer; }
        }

        public static bool BezimBezDatabaze
        {
            get { return AvTrace.BezimBezDatabaze; }
        }

        /// <summary>
        /// DateTime.MaxValue means shutdown has not started, because no current time is later than
        /// it.
        /// </summary>
        static private System.DateTime zaviraniAplikaceZahajeno = System.DateTime.MaxValue;
        public static void NastavZaviraniAplikaceZahajeno()
        {
            zaviraniAplikaceZahajeno = System.DateTime.Now;
            // Pumps pending Windows Forms messages. Any exception is swallowed so that the trace
            // entry below is still written.
            try
            {
                System.Windows.Forms.Application.DoEvents();
            }
            catch
            {
            }
            AvTrace.WriteToTrace("Ukončení aplikace zahájeno: " + zaviraniAplikaceZahajeno.ToString());
        }

        public static bool ZaviraniAplikaceZahajenoB
        {
            get
            {
                // True once NastavZaviraniAplikaceZahajeno has stored a time earlier than now; the
                // MaxValue default keeps it false.
                return zaviraniAplikaceZahajeno < System.DateTime.Now;
            }
        }

        public static System.DateTime ZaviraniAplikaceZahajeno
        {
            get
            {
                return zaviraniAplikaceZahajeno;
            }
        }


        public static string AdresarKterySeNemaze
        {
            get
            {
                return Sys.SharedFramework.CYVETOAdresarKterySeNemaze;
            }
        }

        public static string GetAppPath()
        {
            return Sys.SharedFramework.GetAppPath();
        }

        public static string GetAppPathAdresarKterySeNemaze()
        {
            return Path.Combine(GetAppPath(), AdresarKterySeNemaze);
        }

        public static string GetTempPathProSestavy()
        {
            // Joins the parts with a literal backslash, e.g. C:\App gives
            // C:\App\TempRpt\TemporaryReports.
            return GetAppPath() + @"\TempRpt\TemporaryReports";
        }

        public static string GetAppPath(bool bezUprav)
        {
            return Sys.SharedFramework.GetAppPath(bezUprav);
        }



        public static String GetUncPathForServer(DBGuid sId)
        {
            String uncPath;
            String projekt = "";
            DBGuid Instance = sId;
            String kod = "GC";

            // Reads the parameter coded "GC" with an empty project for the given instance and
            // returns the value unchanged.
            uncPath = cParametry.DejHodnotu(projekt, Instance, kod);
            return uncPath;
        }

        public static DBGuid GetCDomaciStat_id(DBGuid sId)
        {
            // After the first successful lookup the id is cached in a static field, so later calls
            // ignore sId.
            if (cDomaciStat_id == null || cDomaciStat_id.IsNull)
            {
                DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("cStat", sId, " domovskyStat = 1 ");
                // Exactly one state must be flagged domovskyStat = 1. Zero or several rows raise
                // OnlyMessageBoxException and leave the cache empty.
                if (dt.Rows.Count == 1)
                    cDomaciStat_id = dt.Rows[0]["id"].ToString();
                else
                    throw new OnlyMessageBoxException("V agendě \"Stát\" není označen domovský stát pro zjištění domácí měny.");
            }
            return cDomaciStat_id;
        }

        public static DBGuid GetCDomaciMena_id(DBGuid sId)
        {
            if (cDomaciMena_id == null || cDomaciMena_id.IsNull)
            {
                // Resolves the home state first, then reads that state's row and takes its
                // cMena_id.
                DBGuid stat_ID = GetCDomaciStat_id(sId);

                DataTable dt = cBaseDataCommunication.VratTabulkuZSQL(stat_ID.ToString(), "cStat", sId);

                if (dt.Rows.Count == 1)
                    cDomaciMena_id = dt.Rows[0]["cMena_id"].ToString();
                else
                    throw new OnlyMessageBoxException("Nebyla nalezena domací měna.");
            }
            return cDomaciMena_id;
        }

        public static string GetKodDomaciMeny(DBGuid sId)
        {
            // Only a null cache triggers the query. GetCDomaciMena_id supplies the id of the cMena
            // row whose kod is returned.
            if (kodDomaciMeny == null)
            {
                DataTable dt = cBaseDataCommunication.VratTabulkuZSQL(GetCDomaciMena_id(sId).ToString(), "cMena", sId);

                if (dt.Rows.Count == 1)
                    kodDomaciMeny = dt.Rows[0]["kod"].ToString();
                else
                    throw new OnlyMessageBoxException("Nebyl nalezen kód domácí měny.");
            }
            return kodDomaciMeny;
        }
        //Změna domácího státu, proto reset id a kódu
        public static void ZmenaDomacihoStatu()
        {
            // All three are cleared because each value is derived from the previous one; clearing
            // only the state would leave a stale currency and code.
            cDomaciStat_id = null;
            cDomaciMena_id = null;
            kodDomaciMeny = null;
        }


        private static DBGuid cDomaciStat_id = null;
        private static DBGuid cDomaciMena_id = null;
        private static string kodDomaciMeny = null;


        #region [--- "CRYPTO" ------------------------------------------------------------------------------------------]

        /// <summary>
        /// The key text is hashed with MD5 into 16 bytes, which gives a two-key Triple DES key,
        /// used in ECB mode with the provider's default PKCS7 padding. Plain text is encoded as
        /// ASCII, so characters outside ASCII become '?'. Example: a 5-character input pads to one
        /// 8-byte block, which Base64 turns into 12 characters.
        /// </summary>
        public static string Encrypt(string plainText)
        {
            string key = "ENCRYPTION_KEY_PLACEHOLDER";
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();
            des.Key = hashMD5.ComputeHash(Encoding.ASCII.GetBytes(key));
            des.Mode = CipherMode.ECB;
            ICryptoTransform desEncrypt = des.CreateEncryptor();
            byte[] buff = Encoding.ASCII.GetBytes(plainText);
            return Convert.ToBase64String(desEncrypt.TransformFinalBlock(buff, 0, buff.Length));
        }

        #endregion

        public static string GetTempPath()
        {
            return Path.GetTempPath();
        }

        public static AvUser GetUser()
        {
            // Only the user name is filled, without the domain.
            AvUser user = new AvUser();
            user.Jmeno = Environment.UserName;
            return user;
        }

        public static string GetUserWithDomainName()
        {
            string userName = Environment.UserDomainName + "\\" + Environment.UserName;
            return userName;
        }


        //Global variables
        private static int x;
        private static int y;
        private static int width;
        private static int height;


        /// <summary>
        /// Backed by four separate static ints, all zero until set, so the getter returns an empty
        /// rectangle before the first assignment.
        /// </summary>
        public static Rectangle MainMdiContainerSize
        {
            get { return new Rectangle(x, y, width, height); }
            set
            {
                x = value.X;
                y = value.Y;
                width = value.Width;
                height = value.Height;
            }
        }




        /// <summary>
        /// Returns a value indicating whether the specified file is in Unicode.
        /// </summary>
        /// <param name="filePath">A relative or absolute path for the file to check.</param>
        /// <returns>true if all of the bytes are encoded in Unicode; otherwise false.</returns>
        public static bool IsFileInUnicode(string filePath)
        {
            Encoding enc = GetFileEncoding(filePath);
            UnicodeEncoding enc2 = new UnicodeEncoding();
            // UnicodeEncoding() is UTF-16 little-endian with a byte order mark, so a file detected
            // as UTF-16 big-endian or UTF-8 gives false.
            bool isUnicode = enc2.Equals(enc);
            return isUnicode;
        }

        public static Encoding GetFileEncoding(string filePath)
        {
            // StreamReader settles CurrentEncoding only after reading, so the file is read to the
            // end first. Without a byte order mark it reports the default UTF-8.
            StreamReader reader = new StreamReader(filePath, true);
            while (reader.Peek() >= 0)
                reader.Read();
            UnicodeEncoding enc = new UnicodeEncoding();
            Encoding enc2 = reader.CurrentEncoding;

            reader.Close();
            return enc2;
        }

        /// <summary>
        /// Converts a file to Unicode encoding.
        /// </summary>
        /// <param name="filePath">A relative or absolute file where the converted file will be written to.</param>
        public static void ConvertToUnicode(string filePath)
        {
            // Reads the whole file into memory with byte order mark detection, deletes it and
            // writes it back as UTF-16 little-endian, and the writer emits a byte order mark.
            UnicodeEncoding enc = new UnicodeEncoding();
            StreamReader sr = new StreamReader(filePath, true);
            string text = sr.ReadToEnd();
            sr.Close();
            File.Delete(filePath);
            StreamWriter sw = new StreamWriter(File.Create(filePath), enc);
            sw.Write(text);
            sw.Close();
        }

        public static DateTime DefaultDateForTimeComponent
        {
            // Returns the same fixed date on every call.
            get { return new DateTime(2010, 1, 1); }
        }

        public static string GetFullComputerName()
        {
            string domain = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName;
            string hostName = Dns.GetHostName();

            string fullName = "";
            // Appends the domain only if the host name does not already contain it, e.g. pc1 and
            // corp.local give pc1.corp.local. An empty domain is contained in any string, so the
            // bare host name is returned.
            if (!hostName.Contains(domain))
            {
                fullName = hostName + "." + domain;
            }
            else
            {
                fullName = hostName;
            }

            return fullName;
        }

        public static string GetFullUserName()
        {
            return System.Security.Principal.WindowsIdentity.GetCurrent().Name;
        }
    }

    /// <summary>
    /// Holds only a user name, which GetUser fills.
    /// </summary>
    public class AvUser
    {
        private string jmeno;

        public string Jmeno
        {
            get { return jmeno; }
            set { jmeno = value; }
        }
    }
}
