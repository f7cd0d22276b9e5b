/*
 * Logs the client in to the application server, both anonymously and with given credentials, and
 * logs it out again. The public LoginAppServer reads the server and database names from the client
 * XML config once, caches them in static fields, and passes them to the private overload. That
 * overload saves the current session fields, builds and saves a cLogin record, and moves
 * Session.Current to the returned ID. On a failed save it shows a message, restores the saved
 * session ID and throws NeprihlasenoException. OdhlasSe removes the session's login and
 * active-user records and clears the session ID and alias.
 */
using System;
using System.IO;
using System.Xml;
using CYVETO.MileRio;
using CYVETO.Rights;
using CYVETO.MileRio.Security;
using CYVETO.Client;
using CYVETO.Prizpusobeni;

namespace CYVETO.EDS.Base
{
	public class cCallAppServer
	{
        public cCallAppServer() { }
        /// <summary>
        /// Filled by nactiConfig together with server and shared by every later call in the
        /// process.
        /// </summary>
        private static String databaze;
        private static String server;

        public static void LoginAppServer()
		{
            // Only server is tested, so the config file is read at most once after a successful
            // load.
            if (server == null)
                nactiConfig();

            NetKredence.OtestujProxy(null);
			// The alias shown to the user is the server and database joined by two spaces, for
			// example "srv1  db1".
			LoginAppServer("EDSAnonymniKlient", "<password>",databaze, server, server + "  " + databaze, false);
		}

        private static DBGuid _id;
        private static DBGuid _cUzivatel_id;
        private static DBString _loginName;
        private static DBString _dbAlias;

        /// <summary>
        /// Stores the session values so obnovSession can put the ID back after a failed login.
        /// </summary>
        private static void schovejSession()
        {
            _id = Session.Current.ID;
            _cUzivatel_id = Session.Current.CUzivatel_id;
            _loginName = Session.Current.LoginName;
            _dbAlias = Session.Current.DbAlias;
        }

        private static void obnovSession()
        {
            // Only the ID is written back to the session; the name and alias fields are refreshed
            // from the session instead.
            Session.Current.NastavSiNoveSessionID(_id, "CYVETO.EDS.Base.cCallAppServer.obnovSession");
            _loginName = Session.Current.LoginName;
            _dbAlias = Session.Current.DbAlias;
        }

		private static void LoginAppServer(String _jmeno, String _heslo,String _databaze, String _server, String _alias, bool _winUser)
		{
            cLogin _sso = null;
			
			try
			{
            schovejSession();
            
            _sso = new cLogin();
			Cipher _c = new Cipher();

			// The password is sent as its Password hash, encrypted; the encrypted plain password
			// in _hesloEn is not assigned to the request.
			String _s = _heslo;
			Password _pas = new Password(_s);
			_s = _pas.Hash.ToString();
			_s = _c.Encrypt(_s);
			String _hesloEn = _c.Encrypt(_heslo);

			_sso.Login = _c.Encrypt(_jmeno);
            String dbConnectionString = _jmeno;
			// With _winUser set and an authenticated Windows identity, that identity's name
			// replaces the given user name both in the request and in the session's login name.
			if (_winUser)
			{
				System.Security.Principal.WindowsIdentity _wi = System.Security.Principal.WindowsIdentity.GetCurrent();
				if (_wi.IsAuthenticated)
				{
					_sso.Login = _c.Encrypt(_wi.Name);
                    dbConnectionString = _wi.Name;
				}
			}
			_sso.Heslo = _s;
			_sso.Trusted = _winUser;
			_sso.DbName = _databaze;
			_sso.DbServerName = _server;
			

			
				try
				{
					// The session is moved to the new ID only after ClientSave returns it, so a
					// failed save leaves the session as it was before this call apart from
					// obnovSession.
					_sso.ID = _sso.ClientSave();
                    Session.Current.NastavSiNoveSessionID(_sso.ID, "CYVETO.EDS.Base.cCallAppServer.LoginAppServer.try");
                    Session.Current.SetLoginName(dbConnectionString);
                    Session.Current.SetDBAlias(_alias);
				}
				catch (Exception merr)
				{
					// Known server errors are matched by substring in the exception text; any
					// other text is shown as it is.
					if (merr.Message.IndexOf("User does not exists or invalid password") > -1)
                    {
                        CYVETOAplication.MessageBox.Show("Přihlášení nebylo úspěšné: špatně zadané uživatelské jméno nebo heslo.", "Chyba při přihlášení", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Error);
                    }
					else
                    {
                        if (merr.Message.IndexOf("SQL Server does not exist or access denied") > -1)
                        {
                            CYVETOAplication.MessageBox.Show("Přihlášení nebylo úspěšné: SQL server neexistuje nebo k němu nemáte přístup.", "Chyba při přihlášení", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Error);
                        }
                        else 
                        { 
                            if (merr.Message.IndexOf("Timeout expired") > -1)
                            {
                                CYVETOAplication.MessageBox.Show("Přihlášení nebylo úspěšné: časový limit pro odezvu ze serveru vypršel.", "Chyba při přihlášení", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Error);
                            }
                            else
                            {
                                CYVETOAplication.MessageBox.Show("Přihlášení nebylo úspěšné: " + merr.Message, "Chyba při přihlášení", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Error);
                            }
                        }                        
                    }
                    obnovSession();
                    throw new NeprihlasenoException();
				}
				finally
				{
				}
			
			
			}
            catch (NeprihlasenoException)
            {
                // Rethrown so callers see the failed login, whereas any other exception raised
                // before the save is shown and swallowed by the next handler.
                throw;
            }
			catch (Exception _merr)
			{
                CYVETOAplication.MessageBox.Show(_merr.ToString());
			}
		}

        public static void OdhlasSe()
		{
            // Nothing is done when running without a database or when no session ID is set, so
            // repeated calls are harmless.
            if (!CYVETO.MileRio.Enviroment.BezimBezDatabaze)
            {
                if (!Session.Current.ID.IsNull)
                {

                    CYVETO.MileRio.cActiveUsersSingl_Proxy.AkcePriDeleteKillUser(Session.Current.ID.ToString(), false);
                    CYVETO.Rights.cLogin _cBaseLog = new CYVETO.Rights.cLogin();
                    // The login record is loaded by the session ID before being deleted by the
                    // same ID.
                    _cBaseLog = (CYVETO.Rights.cLogin)_cBaseLog.ClientLoad(Session.Current.ID.ToString());
                    _cBaseLog.ClientDelete(Session.Current.ID.ToString());
                    CYVETO.MileRio.cActiveUsersSingl_Proxy.DeleteUser(Session.Current.ID.ToString());

                    // The ID and alias are cleared only after the server-side records are removed.
                    Session.Current.NastavSiNoveSessionID(null, "CYVETO.EDS.Base.cCallAppServer.OdhlasSe");
                    Session.Current.SetDBAlias(null);
                    _cBaseLog = null;
                }
            }
		}
        private static void nactiConfig()
        {
            string currentPath = Enviroment.GetAppPath();
            if (!File.Exists(Path.Combine(currentPath, CYVETO.Sys.AvTrace.FileNameClientConfigApplicationIdentifier)))
                throw new Exception("Chybí soubor: " + Path.Combine(currentPath, CYVETO.Sys.AvTrace.FileNameClientConfigApplicationIdentifier));

            XmlNode _ctrl = null;
            XmlDocument _xd = new XmlDocument();
            _xd.Load(Path.Combine(currentPath, CYVETO.Sys.AvTrace.FileNameClientConfigApplicationIdentifier));
            // Only the first sava element is read; with none the indexer yields null and the next
            // check throws.
            _ctrl = _xd.GetElementsByTagName("sava")[0];
            if (_ctrl == null)
                throw new Exception("Chybí node sava");
            // Both attributes are required and trimmed, so a missing one stops the load with an
            // exception naming it.
            if (_ctrl.Attributes["srv"] != null)
                server = _ctrl.Attributes["srv"].Value.Trim();
            else
                throw new Exception("Chybí atribut srv");

            if (_ctrl.Attributes["db"] != null)
                databaze = _ctrl.Attributes["db"].Value.Trim();
            else
                throw new Exception("Chybí atribut db");
        }
	}
}
