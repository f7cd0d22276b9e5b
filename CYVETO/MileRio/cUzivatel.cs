/*
 * Loads and saves a user row of cUzivatel, with history kept in cUzivatelHistorie. Loading reads
 * one row, snapshots the password and the end of validity into the ...Puvodni properties, and
 * encrypts the in-memory certificate thumbprint. Saving runs the delete check, may strip groups
 * and roles once validity has ended, hashes the password only when it differs from the snapshot,
 * decrypts and normalises the thumbprint, stores the row and bumps two code-list cache versions.
 * The organisational structure id is not loaded from the row; it is set from outside.
 */
using System;
using System.Data;
using CYVETO.Sys;
using CYVETO.MileRio.Exceptions;
using CYVETO.MileRio.Security;
using System.Collections;
using System.Web;

namespace CYVETO.MileRio
{
	[Serializable]
	public class cUzivatel : SmallHistoricObject
	{
		private DBString login;
		private DBString heslo;
		private DBDateTime platnostOd;
		private DBDateTime platnostDo;
		private DBBool generalMail;
        private DBGuid cStredisko_id;
		private DBGuid cZamestnanec_id;
		private DBString titulPred;
		private DBString jmeno;
		private DBString prijmeni;
		private DBString titulZa;
		private DBString osobniCislo;
		private DBString otiskCertifikatu;
	    private DBString hesloPuvodni;
	    private DBDateTime platnostDoPuvodni;
	    /// <summary>
	    /// Starts as a null DBGuid. Unless SetCOrganizacniStrukturaIdAsMasterKey is called,
	    /// GetAdditionalParams sends null and ServerSave writes the null value.
	    /// </summary>
	    private DBGuid cOrganizacniStruktura_id = (DBGuid)(string)null;

	    public cUzivatel(DBGuid sId) : base(sId)
	    {
	    }

	    public override string SQLObjectName
	    {
	        get { return "cUzivatel"; }
	    }

	    public override string SQLObjectNameOfHistory
	    {
	        get { return "cUzivatelHistorie"; }
	    }

	    public void SetCOrganizacniStrukturaIdAsMasterKey(DBGuid cOrganizacniStruktura_id)
	    {
	        this.cOrganizacniStruktura_id = cOrganizacniStruktura_id;
	    }

	    /// <summary>
	    /// Snapshot of heslo taken in ServerLoad. ServerSave compares it with heslo to decide
	    /// whether the password changed and must be hashed. Unlike the data properties, it has no
	    /// access check.
	    /// </summary>
	    public DBString HesloPuvodni
	    {
	        get { return hesloPuvodni; }
	        set { hesloPuvodni = value; }
	    }

	    public DBDateTime PlatnostDoPuvodni
	    {
	        get { return platnostDoPuvodni; }
	        set { platnostDoPuvodni = value; }
	    }

	    public override void ServerLoad(string Guid)
		{
			DataSet ds = base.LoadDataset(Guid);
			// An id with no row throws a plain Exception with a "record not found" message instead
			// of leaving the fields unset.
			if (ds.Tables[0].Rows.Count > 0)
			{
				this.ID = ds.Tables[0].Rows[0]["id"].ToString();
				this.login = (DBString)ds.Tables[0].Rows[0]["login"].ToString();
				this.heslo = (DBString)ds.Tables[0].Rows[0]["heslo"].ToString();
				this.platnostOd = (DBDateTime)ds.Tables[0].Rows[0]["platnostOd"].ToString();
				this.platnostDo = (DBDateTime)ds.Tables[0].Rows[0]["platnostDo"].ToString();
				this.generalMail = (DBBool)ds.Tables[0].Rows[0]["generalMail"].ToString();
                this.cStredisko_id = (DBGuid)ds.Tables[0].Rows[0]["cStredisko_id"].ToString();
				this.titulPred = (DBString)ds.Tables[0].Rows[0]["titulPred"].ToString();
				this.cZamestnanec_id = (DBGuid)ds.Tables[0].Rows[0]["cZamestnanec_id"].ToString();
				this.jmeno = (DBString)ds.Tables[0].Rows[0]["jmeno"].ToString();
				this.prijmeni = (DBString)ds.Tables[0].Rows[0]["prijmeni"].ToString();
				this.titulZa = (DBString)ds.Tables[0].Rows[0]["titulZa"].ToString();
				this.osobniCislo = (DBString)ds.Tables[0].Rows[0]["osobniCislo"].ToString();         
                this.otiskCertifikatu = (DBString)ds.Tables[0].Rows[0]["otiskCertifikatu"].ToString();
                HesloPuvodni = heslo;
                PlatnostDoPuvodni = platnostDo;

			    // The thumbprint is kept encrypted while the object is in memory; ServerSave
			    // decrypts it again before writing.
			    if (!otiskCertifikatu.IsNull)
			    {
			        Cipher cip = new Cipher();
			        otiskCertifikatu = (DBString) cip.Encrypt(otiskCertifikatu.ToString());
			    }
			}
			else
				throw new Exception("Záznam nenalezen.");
		}

		public override Hashtable GetAdditionalParams()
		{
			Hashtable additionalParams = base.GetAdditionalParams();
		    // Makes sure the key exists and then always overwrites it, so the parameter reflects
		    // the current field even when the base already supplied a value.
		    if (additionalParams == null) additionalParams = new Hashtable();
		    if (!additionalParams.ContainsKey("cOrganizacniStruktura_id")) additionalParams.Add("cOrganizacniStruktura_id", null);
		    if (cOrganizacniStruktura_id.IsNull) additionalParams["cOrganizacniStruktura_id"] = null; 
		    else additionalParams["cOrganizacniStruktura_id"] = cOrganizacniStruktura_id.ToString();
			return additionalParams;
		}

        private bool ukoncenaPlatnostUzivateleSmazatZeSkupinARoli()
        {
            bool changed = false;
            // Only the date part of PlatnostDo is compared with the full current server time, so
            // validity ending today already counts as ended: a PlatnostDo of today at 00:00 is
            // less than today at 09:30. Roles are removed only when the OdebratRoleASkupiny
            // parameter for RZ parses as true.
            if (!PlatnostDo.IsNull && PlatnostDo.ToDateTime().Date < Enviroment.ServerInfo.Now)
            {
                bool MazatRole = UserFunction.GetBoolFromString(cParametry.DejHodnotu("OdebratRoleASkupiny", this.SessionId, "RZ"));
                if (MazatRole)
                {
                    changed = true;
                }
            }
            return changed;
        }

        private void checkBeforeSave()
        {
            // Runs only for records being deleted; the dsp_IsUzivatelPouzit request is expected to
            // fail when the user is still referenced elsewhere.
            if (Deleted)
            {
                try
                {
                    CYVETODataCommunication.ExecuteRequestInDataStore("dsp_IsUzivatelPouzit", this.SessionId, null, null,
                                                                   new CYVETODataCommunication.CYVETODataProviderParameters("cUzivatel_id", ID.ToString()));
                }
                catch (Exception ex)
                {
                    // A failure whose message names the cUzivatelHistorie table is ignored, so
                    // references from the user's own history do not block deletion. Any other
                    // failure aborts with an informational message that wraps the original
                    // exception.
                    if (!ex.Message.Contains("[dbo].[cUzivatelHistorie]"))
                        throw new OnlyInformationException("Záznam nebo některý ze závislých záznamů nelze smazat, neboť je již použit.\nOperace byla zrušena", ex);
                }

                // Makes the old login free again. For example, login abc becomes abc_deleted
                // followed by the 32 hex digits of a new GUID with the dashes removed.
                login = login + "_deleted" + Guid.NewGuid().ToString().Replace("-", "");
            }
        }

		public override void ServerSave()
		{
            // Must run before the hashing below, because it may rename login and the hash takes
            // login as an input.
            checkBeforeSave();

            if (ukoncenaPlatnostUzivateleSmazatZeSkupinARoli())
            {
                UserFunctionSingl_Proxy.OdeberSkupinyARole(this.SessionId, this.ID);
            }

            DataSet ds = FillEmpty();
            // The column is added when FillEmpty's table lacks it, so the assignment of
            // cOrganizacniStruktura_id below does not fail on an unknown column.
            if (!ds.Tables[0].Columns.Contains("cOrganizacniStruktura_id"))
            {
                ds.Tables[0].Columns.Add("cOrganizacniStruktura_id", typeof(Guid));
            }

		    DataRow dr = ds.Tables[0].Rows[0];

		    // Hashes only when a password is set and the snapshot is either null (a new user) or
		    // different (a changed password). An unchanged loaded value is already the stored hash
		    // and is written back as it is. A new value arrives encrypted; it is decrypted first
		    // and then hashed together with login.
		    if (((DBBool)HesloPuvodni.IsNull || HesloPuvodni != heslo) && (DBBool)!heslo.IsNull)
		    {
                Cipher cip = new Cipher();
                DBString helso = null;
                helso =(DBString)cip.Decrypt(this.heslo.ToString());
                PasswordTools pt = new PasswordTools();
                helso = pt.GetHash(helso.ToString(), this.login.ToString());
                dr["heslo"] = helso.Value;
		    }
            else
            {
                dr["heslo"] = this.heslo.Value;
            }
            dr["login"] = this.login.Value;
            dr["platnostOd"] = this.platnostOd.Value;
            dr["platnostDo"] = this.platnostDo.Value;
            dr["generalMail"] = this.generalMail.Value;
            dr["cStredisko_id"] = this.cStredisko_id.Value;
            dr["titulPred"] = this.titulPred.Value;
            dr["jmeno"] = this.jmeno.Value;
            dr["prijmeni"] = this.prijmeni.Value;
            dr["titulZa"] = this.titulZa.Value;
            dr["osobniCislo"] = this.osobniCislo.Value;
            dr["cZamestnanec_id"] = this.cZamestnanec_id.Value;
            dr["cOrganizacniStruktura_id"] = this.cOrganizacniStruktura_id.Value;
            if (!otiskCertifikatu.IsNull)
            {
                Cipher cip = new Cipher();
                // The thumbprint is decrypted, upper-cased and stripped of spaces before storing;
                // for example, "ab 12 cd" becomes "AB12CD". After this the field holds the plain
                // value, not the encrypted one.
                this.otiskCertifikatu = (DBString)cip.Decrypt(this.otiskCertifikatu.ToString()).ToUpper().Replace(" ", "");
            }
            dr["otiskCertifikatu"] = this.otiskCertifikatu.Value;
            dr["deleted"] = this.Deleted.Value;

		    // A new record (null ID) gets a writable heslo column. For an existing record the
		    // column is marked read-only before SaveDataSet.
		    if ((object)ID == null)
		    {
		        ds.Tables[0].Columns["heslo"].ReadOnly = false;
                base.SaveDataSet(ds);
                
		    }
            else
            {
                ds.Tables[0].Columns["heslo"].ReadOnly = true;
                base.SaveDataSet(ds);
            }

		    // Bumps the version of the cZamestnanec and cZamestnanecUzivatelPuvodceHlaseniCiselnik
		    // cache entries after every save, deletions included.
		    CiselnikCacheCislaVerziServer.Instance.ZmenVerzi("cZamestnanec");
		    CiselnikCacheCislaVerziServer.Instance.ZmenVerzi("cZamestnanecUzivatelPuvodceHlaseniCiselnik");
		}


		public override void UpravHistoryPredSave(ref SmallHistoricItemCollection history)
		{
			if (history == null)
				return;
			// Keeps the password out of the change history recorded for this save.
			history.RemoveItem("Heslo");
		}


		public DBString Login
		{
            // Every property below follows the same access pattern: a denied read returns
            // AccessDeny and a denied write is ignored.
            get { if (IsAccessRead("login")) return login; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("login")) login = value; }
		}

		public DBString Heslo
		{
			get { if (IsAccessRead("heslo")) return heslo; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("heslo")) heslo = value; }
		}

		public DBDateTime PlatnostOd
		{
			get { if (IsAccessRead("platnostOd")) return platnostOd; else return DBDateTime.AccessDeny; }
            set { if (IsAccessWrite("platnostOd")) platnostOd = value; }
		}

		public DBDateTime PlatnostDo
		{
            get { if (IsAccessRead("platnostDo")) return platnostDo; else return DBDateTime.AccessDeny; }
            set { if (IsAccessWrite("platnostDo")) platnostDo = value; }
		}

		public DBBool GeneralMail
		{
			get { if (IsAccessRead("generalMail")) return generalMail; else return DBGuid.AccessDeny; }
			set { if (IsAccessWrite("generalMail")) generalMail = value; }
		}

		public DBGuid CStredisko_id
		{
			get { if (IsAccessRead("cStredisko_id")) return cStredisko_id; else return DBGuid.AccessDeny; }
            set { if (IsAccessWrite("cStredisko_id")) cStredisko_id = value; }
		}

		public DBGuid CZamestnanec_id
		{
			get { if (IsAccessRead("cZamestnanec_id")) return cZamestnanec_id; else return DBGuid.AccessDeny; }
            set { if (IsAccessWrite("cZamestnanec_id")) cZamestnanec_id = value; }
		}

		public DBString TitulPred
		{
			get { if (IsAccessRead("titulPred")) return titulPred; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("titulPred")) titulPred = value; }
		}

		public DBString Jmeno
		{
            get { if (IsAccessRead("jmeno")) return jmeno; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("jmeno")) jmeno = value; }
		}

		public DBString Prijmeni
		{
			get { if (IsAccessRead("prijmeni")) return prijmeni; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("prijmeni")) prijmeni = value; }
		}

		public DBString TitulZa
		{
			get { if (IsAccessRead("titulZa")) return titulZa; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("titulZa")) titulZa = value; }
		}

		public DBString OsobniCislo
		{
			get { if (IsAccessRead("osobniCislo")) return osobniCislo; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("osobniCislo")) osobniCislo = value; }
		}

		public DBString OtiskCertifikatu
		{
			get { if (IsAccessRead("otiskCertifikatu")) return otiskCertifikatu; else return DBString.AccessDeny; }
			set { if (IsAccessWrite("otiskCertifikatu")) otiskCertifikatu = value; }
		}
	}
}
