/*
 * Checks user credentials against the application database and against Active Directory over LDAP,
 * and reads a directory entry's groups and account flags. The database check decrypts the login
 * and password, hashes the password with the login, and counts matching rows through the data
 * store. If that finds nothing, it tries a second hash form. The LDAP checks bind a DirectoryEntry
 * and count any bind that does not throw as success. VratSeznamUzivatelu returns the currently
 * valid users whose stored password matches either hash form of a configured password.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.DirectoryServices;

using CYVETO.MileRio;
using CYVETO.MileRio.CYVETODataProviders;
using CYVETO.MileRio.Attribute;

namespace CYVETO.Rights
{
	[ServerSideAttribute(ServerMode.onlyServers)]
	internal class cOverHesloSingl : cBaseForSingl
	{
		public cOverHesloSingl()
		{
		}

		[MethodSinglAttribute]
		public bool Zkontroluj(DBString login, DBString heslo, string cUzivatel_id, DBGuid sId)
		{
			return zkontroluj(login, heslo, cUzivatel_id, sId);
		}

		[MethodSinglAttribute]
		public List<string> GetUserGroups(string identityEntry)
		{
			ArrayList groups = new ArrayList();
			List<string> ownGroups = new List<string>();
			ArrayList nonRecursiveGroups = new ArrayList();
			// Non-recursive, so only the entry's direct memberOf values are returned, with
			// duplicates already removed.
			groups = attributeValuesMultiString("memberOf", identityEntry, nonRecursiveGroups, false);
			foreach (object group in groups)
			{
				ownGroups.Add(group.ToString());
			}
			return ownGroups;

		}

		[MethodSinglAttribute]
		public bool Authenticate(string userName, string password, string domain)
		{
			Boolean b = false;
			try
			{
				DirectoryEntry entry = new DirectoryEntry("LDAP://" + domain, userName, password);
				// Creating the entry does not contact the server; reading NativeObject forces the
				// bind, which throws DirectoryServicesCOMException on bad credentials. Other
				// exception types propagate to the caller.
				Object obj = entry.NativeObject;
				b = true;
			}
			catch (DirectoryServicesCOMException) { }
			return b;
		}

		[MethodSinglAttribute]
		public bool Authenticate(string identityEntry, string dbServerName, string dbName, bool _foolParam)
		{
			Boolean b = false;
			try
			{
				identityEntry = prelozIdentityEntry(identityEntry, dbServerName, dbName);
				DirectoryEntry entry = new DirectoryEntry(identityEntry);
				Object obj = entry.NativeObject;
				b = true;
			}
			catch (DirectoryServicesCOMException) { }
			return b;
		}

		private string prelozIdentityEntry(string _co, string dbServerName, string dbName)
		{
			string _vysledek = _co;
			if (!string.IsNullOrEmpty(_co) && _co.IndexOf("DC=") != -1)
			{
				CYVETODataProviderServerOnly cyveto = new CYVETODataProviderServerOnly(false);
				var params_load = cyveto.NactiParametryPrekladLDAP(dbServerName, dbName);
				if (params_load.Tables[0].Rows.Count > 0)
				{
					var data = new
					{
						zkraceneJmeno = _co.Substring(_co.IndexOf("DC=") + 3)
					};
					data = new
					   {
						   zkraceneJmeno = data.zkraceneJmeno.Replace(",DC=", ".")
					   };

					var result = params_load.Tables[0].AsEnumerable().Where(p => p.Field<string>("predavanyVyraz") == data.zkraceneJmeno).Select(p => p.Field<string>("plneJmeno"));
					if (result.Count() > 0)
					{
						_vysledek = _co.Replace("LDAP://", string.Format("LDAP://{0}/", result.First()));
					}
				}
			}
			return _vysledek;
		}

		[MethodSinglAttribute]
		public UserAccountControlFlags GetUserAccountFlagStatus(string identityEntry)
		{
			DirectoryEntry entry = new DirectoryEntry(identityEntry);
			// Takes the first value of userAccountControl, so the attribute must have at least one
			// value.
			return (UserAccountControlFlags)entry.Properties["userAccountControl"][0];
		}


		string attributeValuesSingleString(string attributeName, DirectoryEntry objectDn)
		{
			string strValue = objectDn.Properties[attributeName].Value.ToString();
			return strValue;
		}

		/// <summary>
		/// valuesCollection both collects the results and records what has been visited. Repeated
		/// values are skipped, and in recursive mode each value is followed as a DN only once, so
		/// cycles end. The same list that was passed in is returned.
		/// </summary>
		ArrayList attributeValuesMultiString(string attributeName, string objectDn, ArrayList valuesCollection, bool recursive)
		{
			DirectoryEntry ent = new DirectoryEntry(objectDn);
			PropertyValueCollection ValueCollection = ent.Properties[attributeName];
			IEnumerator en = ValueCollection.GetEnumerator();


			while (en.MoveNext())
			{
				if (en.Current != null)
				{
					if (!valuesCollection.Contains(en.Current.ToString()))
					{
						valuesCollection.Add(en.Current.ToString());
						if (recursive)
						{
							attributeValuesMultiString(attributeName, en.Current.ToString(), valuesCollection, true);
						}
					}

				}
			}

			ent.Close();
			ent.Dispose();
			return valuesCollection;

		}


		private bool zkontroluj(DBString login, DBString heslo, string cUzivatel_id, DBGuid sId)
		{
			MileRio.Security.Cipher cipher = new MileRio.Security.Cipher();
			DBString passwordOriginal = cipher.Decrypt(heslo.ToString());

			DBString password = null;

			DBString userName = cipher.Decrypt(login.ToString());
			MileRio.Security.PasswordTools passwordTools = new MileRio.Security.PasswordTools();
			// The hash takes the user name as its second input, so equal passwords give different
			// hashes for different logins.
			password = passwordTools.GetHash(passwordOriginal.ToString(), userName.ToString());


			CYVETODataCommunication.CYVETODataProviderParameters _params = new CYVETODataCommunication.CYVETODataProviderParameters();
			_params.Add("login", ((string)userName.Value).ToString());
			_params.Add("heslo", ((string)password.Value).ToString());

			int count = -1;
			// An empty user id is passed to the data store as null.
			if (cUzivatel_id == "") cUzivatel_id = null;

			bool rtv = false;
			count = CYVETODataCommunication.GetResultRowCountFromDataStore("cOverHeslo", sId, cUzivatel_id, null, _params);
			rtv = count > 0;

			if (!rtv)
			{
				// The older stored form: the password hashed by Password, as vratSeznamUzivatelu accepts.
				_params["heslo"] = new MileRio.Security.Password(passwordOriginal).Hash.ToString();
				count = CYVETODataCommunication.GetResultRowCountFromDataStore("cOverHeslo", sId, cUzivatel_id, null, _params);
				rtv = count > 0;
			}


			return rtv;
		}

		[MethodSinglAttribute]
		public DataSet VratSeznamUzivatelu(DBGuid sId)
		{
			return vratSeznamUzivatelu(sId);
		}
		/// <summary>
		/// The password comes encrypted from parameter "p2u". Each row's stored heslo is compared
		/// with two hashes: Password.Hash, and GetHash salted with that row's login.
		/// </summary>
		private DataSet vratSeznamUzivatelu(DBGuid sId)
		{
			MileRio.Security.Cipher cipher = new MileRio.Security.Cipher();
			DBString heslo = cipher.Decrypt(cParametry.DejHodnotu("p2u", sId, "SI"));

			MileRio.Security.Password password = new MileRio.Security.Password(heslo);
			DBString hesloPlain = heslo;
			heslo = password.Hash;

			DBString hesloOrigin = null;
			DBString loginZDB = null;
			MileRio.Security.PasswordTools passwordTools = new MileRio.Security.PasswordTools();

			// Keeps rows where today lies between platnostOd and platnostDo, and treats a null
			// bound as open. Style 23 converts to yyyy-mm-dd text, so the time of day is ignored.
			DataSet seznamUzivatelu = cBaseDataCommunication.VratDataSetZSQL(
				"cUzivatel",
				sId,
				"((convert(char,getdate(),23) between convert(char,a.platnostOd,23) and convert(char,a.platnostDo,23)) or " +
				"(convert(char,a.platnostOd,23) <= convert(char,getdate(),23) and a.platnostDo is null) or " +
				"(convert(char,a.platnostDo,23) >= convert(char,getdate(),23) and a.platnostOd is null) or " +
				"(a.platnostOd is null and a.platnostDo is null))");

			// Iterating from the end keeps the indexes of the remaining rows valid while rows are
			// deleted.
			for (int i = seznamUzivatelu.Tables[0].Rows.Count - 1; i >= 0; i--)
			{
				DataRow row = seznamUzivatelu.Tables[0].Rows[i];

				if (row.RowState != DataRowState.Deleted)
				{
					loginZDB = row["login"].ToString();
					hesloOrigin = passwordTools.GetHash(hesloPlain.ToString(), loginZDB.ToString());

					if (row["heslo"].ToString() != heslo.ToString() && row["heslo"].ToString() != hesloOrigin.ToString())
						seznamUzivatelu.Tables[0].Rows[i].Delete();
				}
			}

			// Commits the deletions, so the returned table holds only the matching rows.
			seznamUzivatelu.AcceptChanges();

			return seznamUzivatelu;
		}
	}
}
