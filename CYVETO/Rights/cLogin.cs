/*
 * Represents one login record and the steps that turn it into a session. Login, Heslo and
 * OtiskCertifikatuCr carry Cipher-encrypted text. ServerSave decrypts them, hashes the password
 * with the user name, checks the account against the domain when Trusted is set, and writes one
 * row through the data provider, reading back the generated id. The certificate path builds such a
 * record from a client certificate, saves it with ClientSave and registers the resulting session
 * with the active-user list. ServerLoad reads a record by id, and ServerDelete drops cached access
 * rights before the base delete.
 */
using System;
using System.ComponentModel;
using System.DirectoryServices;
using System.Data;
using System.Security.Principal;
using System.Reflection;

using CYVETO.MileRio;
using CYVETO.MileRio.Security;
using CYVETO.MileRio.CYVETODataProviders;
using CYVETO.MileRio.Attribute;
using CYVETO.Prizpusobeni;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

using CYVETO.MileRio.CYVETODataProviders.Utils;

namespace CYVETO.Rights
{
	[Serializable]
	public class cLogin : SmallBaseObject
	{
		DBString login;
		DBString heslo;
		DBString hesloOld;
		DBDateTime lastLogin;
		DBDateTime lastActivity;
		DBBool trusted;
		DBString dbServerName;
		private DBString aic;
		string wndIdentity;
		DBString dbName;
		DBString ldapRoles;
		private Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum aib;

		protected override CYVETO.MileRio.SmallBaseObject.CheckRightsEnum checkRights
		{
			get
			{
				return SmallBaseObject.CheckRightsEnum.none;
			}
		}

		/// <summary>
		/// Copies the user's SID into binary form and writes each byte as two hex digits; the
		/// builder's capacity and maximum are both exactly two characters per byte. An LDAP entry
		/// is then bound by that SID, and its distinguishedName is returned as an LDAP path.
		/// </summary>
		public static string GetMeEntry(System.Security.Principal.WindowsIdentity identity)
		{
			int l = identity.User.BinaryLength;
			byte[] b = new byte[l];
			identity.User.GetBinaryForm(b, 0);
			System.Text.StringBuilder sb = new System.Text.StringBuilder(l * 2, l * 2);
			for (int i = 0; i < l; i++) sb.Append(b[i].ToString("X2"));

			DirectoryEntry de = new DirectoryEntry(@"LDAP://<SID=" + sb.ToString() + ">");
			return @"LDAP://" + (string)de.Properties["distinguishedName"][0];
		}

		/// <summary>
		/// Registers a session under _sId in the server-only cache with no login or password,
		/// Windows authentication off and the trusted flag on.
		/// </summary>
		public static void ZalogujMeltariaServerCast(Guid _sId)
		{
			CYVETODataProviderServerOnlyCache cp = CYVETODataProviderServerOnlyCache.Instance;
			string login = null;
			string pwd = null;
			bool windowsAuthentication = false;
			bool trusted = true;

			cp.AddSessionConnectInfoToCollection(
				new SessionConnectPublicInfo(
					pwd,
					login,
					windowsAuthentication,
					trusted),
				_sId
				);
		}

		#region ZalogujUzivateleSoulozenymCertifikatem
		/// <summary>
		/// Standardni varianta pro interakci s SmartCard.
		/// Na strane klienta se vezme konkretni certifikat soulozeny urcitym zpusobem k aplikaci.
		/// Dane se ulozi do DB.
		/// 
		/// Varianta pokud k aplikaci neni nic soulozeno.
		/// </summary>
		/// <returns>Guid sessionId</returns>
		public static DBGuid ZalogujUzivatelePresCertifikat()
		{
			DBGuid sessionId = null;
            
            // Without a client certificate there is nothing to log in with, so this throws instead
            // of returning null.
            X509Certificate2 cert = CallProcedure.GetClientCertificate();
            if(cert == null) throw new Exception("Certifikát klienta není dostupný.");
            sessionId = ZalogujUzivatelePresCertifikat(cert);

			return sessionId;
		}

		/// <summary>
		/// Varianta pokud neexistuje klientska session.
		/// </summary>
		/// <param name="_cert"></param>
		/// <param name="login">Pokud je predano, provede se login. Jinak se vezme login pro NonLogged.</param>
		/// <returns>Guid sessionId</returns>
		public static DBGuid ZalogujUzivatelePresCertifikat(X509Certificate2 _cert, cLogin login = null)
		{
			// Returns the new session id. If saving or session setup fails, it returns null when
			// no login was passed in; when a login was passed in, it rethrows.
			DBGuid sessionId = null;
			bool predlogin = false;

			//login muze byt predan, ale i nemusi
			if(login == null)
			{
                // Without a supplied login, a record with Trusted false is pointed at the database
                // configured for non-logged users; if no such database exists, this throws before
                // anything is saved.
                login = new cLogin();
                login.Trusted = false;
                CYVETODataProviderServerOnlyCache cache = CYVETODataProviderServerOnlyCache.Instance;
                CYVETODataProviderConnectionParams _pars = cache.DefinedCYVETODataProvidersConnectionParamsCollection.GetNonLoggedUsersSettings();
                if(_pars == null) throw new Exception("Nebyla nalezena žádná databáze označená jako UseForNonLoggedUsers.");
                login.DbName = _pars.DBName;
                login.DbServerName = _pars.DBServerName;
			}
			else
			{
				predlogin = true;
			}
			
			Cipher cipher = new Cipher();
			// Only the thumbprint is kept, encrypted with the same Cipher that ServerSave uses to
			// decrypt it.
			login.OtiskCertifikatuCr = cipher.Encrypt(_cert.Thumbprint);

			try
			{
				// The saved record's id is used directly as the session id.
				login.ID = login.ClientSave();
				sessionId = login.ID;

				#region Nastav Session
				// On the client, the user details come from Session.Current. Afterwards the DB
				// alias is set from the login's server and database fields, which GetDefaultDbInfo
				// receives by reference and may change.
				if(Session.IsClient)
				{
					bool pouzivatAliasBrezVyhodnoceni = false;
					InnerSession _session = new InnerSession(pouzivatAliasBrezVyhodnoceni, false);
					_session.NastavSiNoveSessionID(sessionId, "ZalogujUzivatelePresCertifikat - klient", null, false, pouzivatAliasBrezVyhodnoceni, VyberPodleOrgStrukturaStav.None);
					string _appId = CYVETOAplication.Instance.ApplicationIdentifier.ToString();
					cActiveUsersSingl_Proxy.NewUser(
						Session.Current.ID.ToString(),
						Session.Current.LoginName.ToString(),
						Session.Current.CUzivatel_id.ToString(),
						Session.Current.JmenoZamestnance.ToString(),
						Session.Current.CisloStrediska.ToString(), Session.Current.NazevStrediska.ToString(),
						System.Environment.UserDomainName,
						System.Environment.MachineName,
						System.Environment.UserName,
                        _appId);
					
					Session.Current.SetDBAlias(Enviroment.ServerInfo.GetDefaultDbInfo(ref login.dbServerName, ref login.dbName));
				}
				else
				{
					// On the server, the new InnerSession itself supplies the user details, and no
					// DB alias is set.
					bool pouzivatAliasBrezVyhodnoceni = false;
					InnerSession _session = new InnerSession(pouzivatAliasBrezVyhodnoceni, false);
					_session.NastavSiNoveSessionID(sessionId, "ZalogujUzivatelePresCertifikat - server", null, false, pouzivatAliasBrezVyhodnoceni, VyberPodleOrgStrukturaStav.None);
					string _appId = CYVETOAplication.Instance.ApplicationIdentifier.ToString();
					cActiveUsersSingl_Proxy.NewUser(
						_session.ID.ToString(),
						_session.LoginName.ToString(),
						_session.CUzivatel_id.ToString(),
						_session.JmenoZamestnance.ToString(),
						_session.CisloStrediska.ToString(), _session.NazevStrediska.ToString(),
						System.Environment.UserDomainName,
						System.Environment.MachineName,
						System.Environment.UserName,
                        _appId);
				}
				#endregion
			}
			catch (Exception err)
			{
				// On failure the id is cleared and, on the client, the current session is reset to
				// no id.
				sessionId = null;
				if(Session.IsClient)
					Session.Current.NastavSiNoveSessionID(null, "ZalogujUzivatelePresCertifikat - klient - catch", null, false, true, VyberPodleOrgStrukturaStav.None);
				//chyba se má propagovat, pokud byl volán předlogin
				if(predlogin)
				{
					// A caller-supplied login gets the original exception; otherwise the error is
					// logged and null is returned.
					throw;
				}

				var now = Enviroment.ServerInfo.Now;
				CYVETOError.ErrorLog(err,
					null,
					now,
					"cLogin",
					"",
					"ZalogujUzivatelePresCertifikat",
					err.GetType().ToString(),
					err.ToString(),
					null,
					"-", "", sessionId, "-", "-", -1);
			}

			return sessionId;
		}
		#endregion
		#region Constructor
		public cLogin()
		{
			WriteDeletedRecordToDB = false;
            ApplicationIdentifier = CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.None;
		}
		#endregion

		#region Data
		public override string SQLObjectName
		{
			get
			{
				return "cLogin";
			}
		}

		protected override bool permanentConnection
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Set all properties for client after dataReceiving
		/// </summary>
		/// <param name="Guid">ID of object</param>
		public override void ServerLoad(string Guid)
		{
			// The id passed in is kept as SessionId. If no row comes back, every other field stays
			// unchanged; otherwise each value is read from the first row as a string.
			SessionId = Guid;
			DataSet ds = this.LoadDataset(Guid);
			if (ds.Tables[0].Rows.Count > 0)
			{
				this.ID = ds.Tables[0].Rows[0]["id"].ToString();
				this.login = ds.Tables[0].Rows[0]["login"].ToString();
				this.heslo = ds.Tables[0].Rows[0]["heslo"].ToString();
				this.hesloOld = ds.Tables[0].Rows[0]["hesloOld"].ToString();
				this.lastLogin = ds.Tables[0].Rows[0]["lastLogin"].ToString();
				this.trusted = ds.Tables[0].Rows[0]["trusted"].ToString();
				this.lastActivity = ds.Tables[0].Rows[0]["lastActivity"].ToString();
				this.ldapRoles = ds.Tables[0].Rows[0]["ldapRoles"].ToString();

				// The cell is checked as stored: a string must match a member name exactly, so the
				// ignore-case flag passed to Parse only applies after this check has passed.
				// Anything not defined falls back to None.
				if (Enum.IsDefined(typeof(CYVETOAplication.ApplicationIdentifierEnum), ds.Tables[0].Rows[0]["appIdentifier"]))
				{
					bool ignoruj = true;
					this.ApplicationIdentifier = (CYVETOAplication.ApplicationIdentifierEnum)Enum.Parse(typeof(CYVETOAplication.ApplicationIdentifierEnum), ds.Tables[0].Rows[0]["appIdentifier"].ToString(), ignoruj);
				}
				else
					this.ApplicationIdentifier = CYVETOAplication.ApplicationIdentifierEnum.None;
			}
		}

		public override void ServerSave()
		{
			// The elapsed time is written to the console at the end, together with the new id.
			System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
			System.Console.WriteLine(Enviroment.ServerInfo.Now.ToLongTimeString() + " - cLogin.ServerSave");

			//nastaveni app identifikatoru
			if (this.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.LBWeb)
				CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier = CYVETOAplication.ApplicationIdentifierEnum.LBWeb;

			bool pouzivatSajnuCache = false;
			CYVETODataProviderServerOnly dataProvider = new CYVETODataProviderServerOnly(pouzivatSajnuCache);
				
			// Loads the empty table schema of the target database and adds a single row, which is
			// filled below and sent back by LoginSave.
			DataSet ds = dataProvider.LoginLoadSchema(this.dbServerName.ToString(), this.dbName.ToString());
			ds.Tables[0].Rows.Add(ds.Tables[0].NewRow());

			DataRow row = ds.Tables[0].Rows[0];

			#region cast upravy puvodnich dat
			Cipher cipher = new Cipher();
			DBString passwordOriginal = null, password = null, userName = null;
			DBString certificateThumbprint = null;
			// Login and Heslo arrive encrypted. After decryption the password is hashed with the
			// user name as a second input; if either value is null, password stays null.
			passwordOriginal = cipher.Decrypt(this.heslo.ToString());
			userName = cipher.Decrypt(this.login.ToString());
			if (!this.OtiskCertifikatuCr.IsNull)
			{
				certificateThumbprint = cipher.Decrypt(this.OtiskCertifikatuCr.ToString());
			}
			
			PasswordTools passwordTools = new PasswordTools();

			if (!passwordOriginal.IsNull && !userName.IsNull)
				password = passwordTools.GetHash(passwordOriginal.ToString(), userName.ToString());

			// The domain check runs only when Trusted is true and the application is anything
			// other than GalledexSWebNegativeList. The user name must split into exactly two parts
			// on a backslash, e.g. "CORP\A1234567"; any other shape throws. The account is
			// authenticated for Identity against the given server and database, then rejected if
			// its flags show a lockout or an expired password.
			if (this.trusted.IsTrue && ApplicationIdentifier != CYVETOAplication.ApplicationIdentifierEnum.GalledexSWebNegativeList)
			{
				string[] separator = new string[] { "\\" };
				string[] domainUser = userName.ToString().Split(separator, StringSplitOptions.None);
				string[] loggedUser = System.Security.Principal.WindowsIdentity.GetCurrent().Name.Split(separator, StringSplitOptions.None);
				if (domainUser.Length == 2)
				{
					//ověřit pravdivost jména a hesla uživatele
					if (!cOverHesloSingl_Proxy.Authenticate(Identity, dbServerName.ToString(), dbName.ToString(), false))
						throw new Exception("Uživatele nelze ověřit oproti doménovému serveru.");

					//ověřit, že uživatel není např. zamčen
					UserAccountControlFlags uacFlags = cOverHesloSingl_Proxy.GetUserAccountFlagStatus(Identity);
					if ((uacFlags & UserAccountControlFlags.LOCKOUT) != 0)
						throw new Exception("Uživatelský účet je uzamčen administrátorem.");
					if ((uacFlags & UserAccountControlFlags.PASSWORD_EXPIRED) != 0)
						throw new Exception("Vaše heslo vypršelo.");
				}
				else
				{
					//if no domain specified in userName, user is taken as domainUser but don't have this property set properly
					throw new Exception("Nelze získat informace o aktuálně používané doméně.");
				}
				// Drops the domain part, e.g. "CORP\A1234567" becomes "A1234567".
				if (domainUser.GetLength(0) == 2)
					userName = userName.ToString().Split(separator, 2, StringSplitOptions.None)[1];

				#region ImageMagickLogin
				// jestliže byl login ve tvaru doména\login, doména se osekne (výše)
				// a login typu AXXXXXXX se upraví

				string filter = userName.ToString();

				// A name made of one letter followed only by digits loses that letter, e.g.
				// "A1234567" becomes "1234567". A single letter also qualifies because the digit
				// loop never runs, leaving an empty name. An empty name makes char.IsLetter throw.
				bool isLetter = char.IsLetter(filter, 0);
				int j = 1;
				bool isInteger = true;
				for (j = 1; j < filter.Length; j++)
				{
					if (!char.IsNumber(filter, j))
						isInteger = false;
				}

				// jestliže je login typu AXXXXXXX (A je libovolné písmeno)
				if (isLetter && isInteger)
					//smaže písmeno na začátku
					userName = filter.Remove(0, 1);
				#endregion
			}

			// The heslo column gets the hash and hesloOld gets the decrypted original. Both
			// timestamps use local server time.
			row["login"] = userName.Value;
			row["heslo"] = password.Value;
			row["hesloOld"] = passwordOriginal.Value;

			row["trusted"] = this.trusted.Value;
			row["lastLogin"] = DateTime.Now;
			row["lastActivity"] = DateTime.Now;
			row["ldapRoles"] = this.ldapRoles.Value;
			row["appIdentifier"] = this.ApplicationIdentifier.ToString();

			if(!certificateThumbprint.IsNull)
			{
				// The cerThumbprint column is added to the schema only when a thumbprint is
				// present, so rows without one carry no such column.
				if(!row.Table.Columns.Contains("cerThumbprint"))
					row.Table.Columns.Add("cerThumbprint");

				row["cerThumbprint"] = certificateThumbprint.Value;
			}
			#endregion

			DateTime st = DateTime.Now;
			CYVETO.Sys.AvTrace.WriteToTrace("Begin Save Login" + this.SQLObjectName + ")");
			// LoginSave takes the DataSet by reference, and the generated id is read back from its
			// first row.
			dataProvider.LoginSave(dbServerName.ToString(), dbName.ToString(), ref ds);
			this.ID = ds.Tables[0].Rows[0]["id"].ToString();
			System.Console.WriteLine(Enviroment.ServerInfo.Now.ToLongTimeString() + " - cLogin.ServerSave: " + ID + ": " + sw.ElapsedMilliseconds.ToString() + " [ms]");
		}

		public override void ServerDelete(string guid)
		{
			// Access rights cached under this session id are removed before the base class deletes
			// the record.
			this.SessionId = guid;
			MileRio.Security.AccessRightsStack.RemoveAccessRights(this.SessionId);
			base.ServerDelete(guid);
		}
        #endregion
        
		[DefaultValue(Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.None)]
		public Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum ApplicationIdentifier
		{
			get { return aib; }
			set { aib = value; }
		}

		/// <summary>
		/// Cipher-encrypted when saved; after ServerLoad it holds the stored name, which ServerSave
		/// wrote decrypted and possibly shortened.
		/// </summary>
		public DBString Login
		{
			get
			{
				return login;
			}
			set
			{
				login = value;
			}
		}
		/// <summary>
		/// Cipher-encrypted when saved; after ServerLoad it holds the hash stored in the heslo
		/// column.
		/// </summary>
		public DBString Heslo
		{
			get
			{
				return heslo;
			}
			set
			{
				heslo = value;
			}
		}

		/// <summary>
		/// Holds the certificate thumbprint in Cipher-encrypted form; ServerSave decrypts it into
		/// the cerThumbprint column.
		/// </summary>
		public DBString OtiskCertifikatuCr
		{
			get { return aic; }
			set { aic = value; }
		}
		
		public DBDateTime LastLogin
		{
			get
			{
				return lastLogin;
			}
			set
			{
				lastLogin = value;
			}
		}

		public DBDateTime LastActivity
		{
			get
			{
				return lastActivity;
			}
			set
			{
				lastActivity = value;
			}
		}

		/// <summary>
		/// When true, ServerSave checks the account against the domain and strips the domain and
		/// any leading letter from the user name.
		/// </summary>
		public DBBool Trusted
		{
			get
			{
				return trusted;
			}
			set
			{
				trusted = value;
			}
		}

		public DBString DbServerName
		{
			get
			{
				return dbServerName;
			}
			set
			{
				dbServerName = value;
			}
		}

		/// <summary>
		/// Passed to the domain authentication and account-flag checks in ServerSave; it is neither
		/// loaded nor saved with the record.
		/// </summary>
		public string Identity
		{
			get
			{
				return wndIdentity;
			}
			set
			{
				wndIdentity = value;
			}
		}

		public DBString DbName
		{
			get
			{
				return dbName;
			}
			set
			{
				dbName = value;
			}
		}
		/// <summary>
		/// Saved to and loaded from the ldapRoles column unchanged.
		/// </summary>
		public DBString LDAPRoles
		{
			get
			{
				return ldapRoles;
			}
			set
			{
				ldapRoles = value;
			}
		}
	}
}
