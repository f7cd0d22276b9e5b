/*
 * Keeps one login with its password hash as a historic record. ServerLoad reads the stored login
 * and hash, and remembers the hash text in nactenyHash. ServerSave compares heslo against that
 * text to decide whether to write it as it is or to hash a new value first. The Login and Heslo
 * properties check field-level read and write access before touching the fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.MileRio;
using System.Data;
using CYVETO.MileRio.Security;

namespace CYVETO.AvisME.RegistrZamestnancu
{
    					[Serializable]
	public class cPassword : SmallHistoricObject
	{
	    private DBString login;
	    private DBString heslo;
	    /// <summary>
	    /// Hash text as read by ServerLoad. It stays null on an object that was never loaded, so
	    /// any heslo given to such an object is treated as new.
	    /// </summary>
	    private string nactenyHash;
		 
		public cPassword(DBGuid sId)
			: base(sId)
		{ }

        public override string SQLObjectName
		{
			get { return "cPassword"; }
		}

		public override string SQLObjectNameOfHistory
		{
			get { return "cPasswordHistorie"; }
		}

		public override void ServerLoad(string Guid)
		{
			DataSet ds = LoadDataset(Guid);
			
			// Only the first row of the first table is read, so a Guid matching no row fails on
			// Rows[0].
			ID = ds.Tables[0].Rows[0]["id"].ToString();
			login = (DBString)ds.Tables[0].Rows[0]["login"].ToString();
			heslo = (DBString)ds.Tables[0].Rows[0]["heslo"].ToString();
			nactenyHash = heslo.ToString();
		}

		/// <summary>
		/// Saving is refused unless CanPasswordChange allows this login. A heslo set anew is held
		/// encrypted with Cipher, is decrypted here, and only a hash salted with the login is
		/// written; the hash loaded by ServerLoad and not set anew is written as it is.
		/// </summary>
		public override void ServerSave()
		{
            if (!CanPasswordChange(login.Value.ToString(), SessionId))
                throw new Exception("Nelze změnit heslo. Zkontrolujte prosím nastavení parametru 'Povolit změnu hesla'.");

            DataSet ds = FillEmpty();
            DataRow dr = ds.Tables[0].Rows[0];

            Cipher crypto = new Cipher();
            DBString decryptedPassword = null;
            DBString newcryptedHash = (DBString)null;
            // Matching is by text. An unchanged heslo keeps its stored hash, and any other text
            // must be Cipher output or Decrypt will not give the plain password.
            if (this.heslo.ToString() == nactenyHash)
                newcryptedHash = this.heslo;
            else
            {
                decryptedPassword = (DBString)crypto.Decrypt(this.heslo.ToString());

                PasswordTools pTools = new PasswordTools();
                newcryptedHash = (DBString) pTools.GetHash(decryptedPassword.ToString(), login.ToString());
            }

			dr["login"] = login.Value;
            dr["heslo"] = newcryptedHash.Value;
					
			 SaveDataSet(ds);
		}


		public static Boolean CanPasswordChange(String login, DBGuid sessionId)
		{
            // Logins in this fixed list may always change their password, compared after ToLower,
            // so "ROOT" matches "root". Other logins are allowed when running without a database,
            // or else by the RZ parameter povolitZmenuHesla.
            Boolean isCyveto = new List<String>() { "sswadmin", "root", "avismeservis", "usera", "userb", "userc", "userd", "user4import" }.Contains(login.ToLower());
            if (!isCyveto)
            {
                if (Enviroment.BezimBezDatabaze)
                    isCyveto = true;
                else
                    isCyveto = cParametry.DejHodnotu("povolitZmenuHesla", sessionId, "RZ").GetBoolFromString();
            }
            return isCyveto;
		}


		public DBString Login
		{
			get
			{
				if (IsAccessRead("login"))
					return login;
				else
					return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("login"))
					login = value;
			}
		}


		public DBString Heslo
		{
			get
			{
				if (IsAccessRead("heslo"))
					return heslo;
				else
					return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("heslo"))
					heslo = value;
			}
		}
	}
}
