/*
 * Represents one limit-order line stored under the _eLimitPrikazRadek object name, with codes,
 * names, amounts, a drawing deadline, an ordering number and three GUID links to related records.
 * Each public property checks read or write access by field name before touching its backing
 * field, and returns that type's AccessDeny value when a read is denied. ServerLoad fills the
 * fields from the first row loaded by GUID, and ServerSave copies them into a row from FillEmpty
 * and saves it. After saving, and after a hard deletion, the version of the _eKodyRaLimityDD code
 * list is raised.
 */
using System;
using System.Data;
using CYVETO.Sys.Data;
using CYVETO.MileRio;
using CYVETO.EDS.Base;
using CYVETO.EDS.Ciselniky;
namespace CYVETO.EDS.Akce
{
	/// <summary>
	/// Řádek limitu příkazu
	/// </summary>
	[Serializable]
	public class cLimitPrikazRadekOld : cIsprofinAkceCommunication
	{
		#region Private variables
		/// <summary>
		/// ServerLoad writes these backing fields directly and ServerSave reads them directly, so
		/// neither goes through the access checks that the public properties apply.
		/// </summary>
		private DBString kodRadku;
		private DBString nazevRadku;
		private DBString kodZdrojFin;
		private DBString nazevZdrojFin;
		private DBString formRadku;
		private DBString rpd;
		private DBString spolufinancovani;
		private DBString ucelovyZnak;
		private DBDecimal castka;
		private DBDateTime cerpatDo;
		private DBDecimal uvolneno;
		private DBDecimal celkem;
		private DBDecimal uvolnenoLimitPrikaz;
		private DBString poznamka;
		private DBInt poradiCerpani;
		private DBGuid eLimitPrikaz_id;
		private DBGuid eKodyRadku_id;
		private DBGuid eRidiciDokumentaceBilance_id;
		#endregion

		#region Properties

		/// <summary>
		/// KodRadku - Kód
		/// </summary>
		public DBString KodRadku
		{
			get 
			{
				// The key passed to the access check is the field name as a literal, the same
				// string used as the column name in ServerLoad and ServerSave, and every property
				// repeats this pattern.
				if (IsAccessRead("kodRadku")) return kodRadku; else return DBString.AccessDeny; 
			}
			set 
			{
				// A denied write is ignored without error, so the field keeps its earlier value,
				// and that earlier value is what ServerSave later stores.
				if (IsAccessWrite("kodRadku"))  kodRadku = value; 
			}		
		}
		
		/// <summary>
		/// NazevRadku - Název
		/// </summary>
		public DBString NazevRadku
		{
			get 
			{
				if (IsAccessRead("nazevRadku")) return nazevRadku; else return DBString.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("nazevRadku"))  nazevRadku = value; 
			}		
		}
		
		/// <summary>
		/// KodZdrojFin - Kód zdroje fin.
		/// </summary>
		public DBString KodZdrojFin
		{
			get 
			{
				if (IsAccessRead("kodZdrojFin")) return kodZdrojFin; else return DBString.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("kodZdrojFin"))  kodZdrojFin = value; 
			}		
		}
		
		/// <summary>
		/// NazevZdrojFin - Název zdroje fin.
		/// </summary>
		public DBString NazevZdrojFin
		{
			get 
			{
				if (IsAccessRead("nazevZdrojFin")) return nazevZdrojFin; else return DBString.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("nazevZdrojFin"))  nazevZdrojFin = value; 
			}		
		}
		
		/// <summary>
		/// FormRadku - Forma
		/// </summary>
		public DBString FormRadku
		{
			get 
			{
				if (IsAccessRead("formRadku")) return formRadku; else return DBString.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("formRadku"))  formRadku = value; 
			}		
		}
		
		/// <summary>
		/// Rpd - RPD
		/// </summary>
		public DBString Rpd
		{
			get 
			{
				if (IsAccessRead("rpd")) return rpd; else return DBString.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("rpd"))  rpd = value; 
			}		
		}
		
		/// <summary>
		/// Spolufinancovani
		/// </summary>
		public DBString Spolufinancovani
		{
			get 
			{
				if (IsAccessRead("spolufinancovani")) return spolufinancovani; else return DBString.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("spolufinancovani"))  spolufinancovani = value; 
			}		
		}
		
		/// <summary>
		/// UcelovyZnak
		/// </summary>
		public DBString UcelovyZnak
		{
			get 
			{
				if (IsAccessRead("ucelovyZnak")) return ucelovyZnak; else return DBString.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("ucelovyZnak"))  ucelovyZnak = value; 
			}		
		}
		
		/// <summary>
		/// Castka - Částka
		/// </summary>
		public DBDecimal Castka
		{
			get 
			{
				// When reading is denied, the getter returns DBDecimal.AccessDeny instead of the
				// stored amount, so code that sums Castka, Uvolneno or Celkem receives that marker
				// rather than the value.
				if (IsAccessRead("castka")) return castka; else return DBDecimal.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("castka"))  castka = value; 
			}		
		}
		
		/// <summary>
		/// CerpatDo - Čerpat do
		/// </summary>
		public DBDateTime CerpatDo
		{
			get 
			{
				if (IsAccessRead("cerpatDo")) return cerpatDo; else return DBDateTime.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("cerpatDo"))  cerpatDo = value; 
			}		
		}
		
		/// <summary>
		/// Uvolneno - Uvolněno
		/// </summary>
		public DBDecimal Uvolneno
		{
			get 
			{
				if (IsAccessRead("uvolneno")) return uvolneno; else return DBDecimal.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("uvolneno"))  uvolneno = value; 
			}		
		}
		
		/// <summary>
		/// Celkem
		/// </summary>
		public DBDecimal Celkem
		{
			get 
			{
				if (IsAccessRead("celkem")) return celkem; else return DBDecimal.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("celkem"))  celkem = value; 
			}		
		}
		
		/// <summary>
		/// UvolnenoLimitPrikaz
		/// </summary>
		public DBDecimal UvolnenoLimitPrikaz
		{
			get 
			{
				if (IsAccessRead("uvolnenoLimitPrikaz")) return uvolnenoLimitPrikaz; else return DBDecimal.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("uvolnenoLimitPrikaz"))  uvolnenoLimitPrikaz = value; 
			}		
		}
		
		/// <summary>
		/// Poznamka - Poznámka
		/// </summary>
		public DBString Poznamka
		{
			get 
			{
				if (IsAccessRead("poznamka")) return poznamka; else return DBString.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("poznamka"))  poznamka = value; 
			}		
		}
		
		/// <summary>
		/// PoradiCerpani - Pořadí čerpání
		/// </summary>
		public DBInt PoradiCerpani
		{
			get 
			{
				if (IsAccessRead("poradiCerpani")) return poradiCerpani; else return DBInt.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("poradiCerpani"))  poradiCerpani = value; 
			}		
		}
		
		/// <summary>
		/// ELimitPrikaz_id - ID Limitu příkazu
		/// </summary>
		public DBGuid ELimitPrikaz_id
		{
			get 
			{
				if (IsAccessRead("eLimitPrikaz_id")) return eLimitPrikaz_id; else return DBGuid.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("eLimitPrikaz_id"))  eLimitPrikaz_id = value; 
			}		
		}
		
		/// <summary>
		/// EKodyRadku_id - ID Kódy řádek
		/// </summary>
		public DBGuid EKodyRadku_id
		{
			get 
			{
				if (IsAccessRead("eKodyRadku_id")) return eKodyRadku_id; else return DBGuid.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("eKodyRadku_id"))  eKodyRadku_id = value; 
			}		
		}
		
		/// <summary>
		/// ERidiciDokumentaceBilance_id - ID Ŕídící dokumentace - bilance
		/// </summary>
		public DBGuid ERidiciDokumentaceBilance_id
		{
			get 
			{
				if (IsAccessRead("eRidiciDokumentaceBilance_id")) return eRidiciDokumentaceBilance_id; else return DBGuid.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("eRidiciDokumentaceBilance_id"))  eRidiciDokumentaceBilance_id = value; 
			}		
		}

		#endregion

		#region Code
		/// <summary>
		/// The constructor only passes the row GUID to the base, so the fields stay at their
		/// defaults until ServerLoad or the setters assign them.
		/// </summary>
		public cLimitPrikazRadekOld(DBGuid sId) : base(sId)
		{
		}

		public override string SQLObjectName
		{
			get
			{
				// The name returned here, not the class name, is what identifies the database
				// object for this entity.
				return "_eLimitPrikazRadek";
			}
		}

		public override void ServerLoad(string Guid)
		{
			// Only the first row of the first table is read, so a GUID with no matching row makes
			// the Rows[0] index throw before any field changes.
			DataSet sds = LoadDataset(Guid);
			ID = sds.Tables[0].Rows[0]["id"].ToString();
			// Each column goes through ToString, which turns DBNull into an empty string, and then
			// through the explicit conversion of the target DB type, so decimals, dates and
			// integers are converted from their string form.
			kodRadku = (DBString)sds.Tables[0].Rows[0]["kodRadku"].ToString();
			nazevRadku = (DBString)sds.Tables[0].Rows[0]["nazevRadku"].ToString();
			kodZdrojFin = (DBString)sds.Tables[0].Rows[0]["kodZdrojFin"].ToString();
			nazevZdrojFin = (DBString)sds.Tables[0].Rows[0]["nazevZdrojFin"].ToString();
			formRadku = (DBString)sds.Tables[0].Rows[0]["formRadku"].ToString();
			rpd = (DBString)sds.Tables[0].Rows[0]["rpd"].ToString();
			spolufinancovani = (DBString)sds.Tables[0].Rows[0]["spolufinancovani"].ToString();
			ucelovyZnak = (DBString)sds.Tables[0].Rows[0]["ucelovyZnak"].ToString();
			castka = (DBDecimal)sds.Tables[0].Rows[0]["castka"].ToString();
			cerpatDo = (DBDateTime)sds.Tables[0].Rows[0]["cerpatDo"].ToString();
			uvolneno = (DBDecimal)sds.Tables[0].Rows[0]["uvolneno"].ToString();
			celkem = (DBDecimal)sds.Tables[0].Rows[0]["celkem"].ToString();
			uvolnenoLimitPrikaz = (DBDecimal)sds.Tables[0].Rows[0]["uvolnenoLimitPrikaz"].ToString();
			poznamka = (DBString)sds.Tables[0].Rows[0]["poznamka"].ToString();
			poradiCerpani = (DBInt)sds.Tables[0].Rows[0]["poradiCerpani"].ToString();
			// The three foreign-key columns are converted to DBGuid from their string form, so an
			// empty column reaches the DBGuid conversion as an empty string.
			eLimitPrikaz_id = (DBGuid)sds.Tables[0].Rows[0]["eLimitPrikaz_id"].ToString();
			eKodyRadku_id = (DBGuid)sds.Tables[0].Rows[0]["eKodyRadku_id"].ToString();
			eRidiciDokumentaceBilance_id = (DBGuid)sds.Tables[0].Rows[0]["eRidiciDokumentaceBilance_id"].ToString();
		}

		public override void ServerSave()
		{
			// FillEmpty supplies the dataset whose first row receives the values; ds is only a
			// second name for the same object, so the changes made through dr are the ones
			// SaveDataSet persists.
			DataSet sds = FillEmpty();
			DataSet ds = sds;
			DataRow dr = ds.Tables[0].Rows[0];
			
			// The eighteen columns written here mirror the ones read in ServerLoad, except id,
			// which this method does not write.
			dr["kodRadku"] = kodRadku.Value;
			dr["nazevRadku"] = nazevRadku.Value;
			dr["kodZdrojFin"] = kodZdrojFin.Value;
			dr["nazevZdrojFin"] = nazevZdrojFin.Value;
			dr["formRadku"] = formRadku.Value;
			dr["rpd"] = rpd.Value;
			dr["spolufinancovani"] = spolufinancovani.Value;
			dr["ucelovyZnak"] = ucelovyZnak.Value;
			dr["castka"] = castka.Value;
			dr["cerpatDo"] = cerpatDo.Value;
			dr["uvolneno"] = uvolneno.Value;
			dr["celkem"] = celkem.Value;
			dr["uvolnenoLimitPrikaz"] = uvolnenoLimitPrikaz.Value;
			dr["poznamka"] = poznamka.Value;
			dr["poradiCerpani"] = poradiCerpani.Value;
			dr["eLimitPrikaz_id"] = eLimitPrikaz_id.Value;
			dr["eKodyRadku_id"] = eKodyRadku_id.Value;
			dr["eRidiciDokumentaceBilance_id"] = eRidiciDokumentaceBilance_id.Value;

			// The version bump comes after SaveDataSet, so if saving throws, the code list version
			// stays unchanged and client caches are not invalidated.
			SaveDataSet(sds);
			//Zvýšení verze číselníku v cacheCislaVerzi (zneplatnení cache na klientech)
			CYVETO.MileRio.CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
		}

		public override void ServerHardDelete(string guid)
		{
			// The base deletion runs first, and the version of the same code list is raised only
			// after it returns, in the same order as in ServerSave.
			base.ServerHardDelete(guid);
			//Zvýšení verze číselníku v cacheCislaVerzi (zneplatnení cache na klientech)
			CYVETO.MileRio.CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
		}

		#endregion
	}
}
