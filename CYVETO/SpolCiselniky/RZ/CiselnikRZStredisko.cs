/*
 * Configures a lookup of stredisko records that is loaded by synchronous SQL. Nearly every setting
 * is written into the shared AdditionalParms hashtable as a named entry: the "join" and "select"
 * fragments, "modulViditelnost", "cOrganizacniStruktura_id", and the "nenastavovatViditelnost"
 * flag that backs Vsechny. TypStrediska is applied differently: it goes into the client-side
 * RowFilter of the loaded DataView, and that filter is rebuilt as soon as the value changes. Some
 * setters depend on order, because a later write to the same entry replaces an earlier one.
 */
namespace CYVETO.SpolCiselniky.RZ
{
	using System;
	using System.Data.SqlClient;
	using System.Collections;
	using System.Windows.Forms;

	using CYVETO.MileRio;
	using CYVETO.WinControls;
	using CYVETO.XAMLControls.Custom;
	
	using CYVETO.WinControls.Ciselniky;
	using CYVETO.SpolCiselniky.EM;
	using static CYVETO.XAMLControls.Custom.CYVETOCiselnik;
	using CYVETO.XAMLControls.Basic;
	using CYVETO.MileRio.Interfaces;
	using CYVETO.Sys.XamlPrizpusobeni;

	[CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikRZStredisko")]
	public class CiselnikRZStredisko : CiselnikRZStrediskoGen, ISourceProFiltry, IVratVsechnyKdyzNeniVybranZadny
	{
		private VyberPodleOrgStrukturaStav organizacniStrukturaStav;
		private Guid cOrganizacniStruktura_id;
		private bool uzlovaStrediska;
		private string modul;
		private TypStrediskaEnum typStrediska;

		/// <summary>
		/// Runs the parameterless constructor first, then sets what the control returns when it is
		/// used in a filter.
		/// </summary>
		public CiselnikRZStredisko(CoMamVracetDoFiltruEnum _coMamVracetDoFiltruEnum) : this()
		{
			CoMamVracetDoFiltru = _coMamVracetDoFiltruEnum;
		}

		public CiselnikRZStredisko()
		{
		}

		/// <summary>
		/// AdditionalParms must exist before Modul is set, because the Modul setter writes into it
		/// through Vsechny. Setting Modul to "RZ" sets Vsechny to true. All values are set before
		/// the base initialization runs.
		/// </summary>
		protected override void InitializeFromMDA()
		{
			ZpusobNacteni = ZpusobNacteniEnum.SyncSQL;	
			if (AdditionalParms == null)
				AdditionalParms = new Hashtable();
			Modul = "RZ";
			Aktual = true;
			OrganizacniStrukturaStav = VyberPodleOrgStrukturaStav.JednaPouzeObeRUvP;
			base.InitializeFromMDA();
		}

		public VyberPodleOrgStrukturaStav OrganizacniStrukturaStav
		{
			get
			{
				return organizacniStrukturaStav;
			}
			set
			{
				// The organization-structure parameter is forwarded only when the value changes,
				// so assigning the same value twice does nothing.
				if(organizacniStrukturaStav != value)
				{
					organizacniStrukturaStav = value;
					CiselnikUtvar.SetParamOrganizacniStrukturaStav(this, value);
				}
			}
		}

		public Guid COrganizacniStruktura_id
		{
			get
			{
				return cOrganizacniStruktura_id;
			}
			set
			{
				cOrganizacniStruktura_id = value;
				// Stores the Guid as its string form, so Guid.Empty is written too.
				setAdditionalParms_string("cOrganizacniStruktura_id", value.ToString());
			}
		}

		/// <summary>
		/// Starts from the base filter, using "1=1" when it is blank. For example,
		/// IMPLIKOVANE_PU_EM gives "1=1 and (typStrediska='PU' or typStrediska='EM')". X gives "1=1
		/// and typStrediska='X' ". RadekTabulky adds nothing.
		/// </summary>
		public override string VratRowFilter()
		{
			string o = base.VratRowFilter();
			if (string.IsNullOrWhiteSpace(o))
				o = "1=1";
			if (typStrediska == TypStrediskaEnum.IMPLIKOVANE_PU_EM)
				o += " and (typStrediska='PU' or typStrediska='EM')";
			else if (TypStrediska != TypStrediskaEnum.RadekTabulky)
				o += $" and typStrediska='{typStrediska}' ";
			return o;
		}

		/// <summary>
		/// Does nothing before the data is loaded. After loading, a missing view throws instead of
		/// leaving the filter stale.
		/// </summary>
		void invalidateRowFilter()
		{
			if (NacteniDatProbehlo)
			{
				if (CurrentDataView == null)
					throw new Exception("Číselník ještě není načtený.");
				CurrentDataView.RowFilter = VratRowFilter();
			}
		}

		/// <summary>
		/// Modul "RT" clears Vsechny and sets modulViditelnost. If the trimmed GC parameter reads
		/// "true" in any letter case, TypStrediska becomes X, which refilters the data immediately.
		/// </summary>
		public void SetAsRO()
		{
			Modul = "RT";
			if (cParametry.DejHodnotu("PouzitSpravceRozpoctu", Session.Current.ID, "GC").Trim().ToLower() == "true")
				TypStrediska = TypStrediskaEnum.X;
		}


		/// <summary>
		/// Replaces any "join" entry, including the one written by UzlovaStrediska.
		/// </summary>
		public void SetUtvarJoin()
		{
			setAdditionalParms_string("join", " inner join cUtvar U (nolock) on U.id = HL.cUtvar_id ");
		}

		public bool UzlovaStrediska
		{
			get
			{
				return uzlovaStrediska;
			}
			set
			{
				if(uzlovaStrediska != value)
				{
					// True replaces "join" with the joins to the unit and node tables. False sets
					// "join" to null, which also discards a join written by SetUtvarJoin.
					if(value)
					{
						setAdditionalParms_string("join",
							@"
							inner join cUtvar U (nolock) on U.cStredisko_id = HL.id
							inner join cUzel Z (nolock) on U.cUzel_id = Z.id 
						");

					}
					else
					setAdditionalParms_string("join", null);
					uzlovaStrediska = value;
				}
			}
		}

		/// <summary>
		/// Switches the control to a tree of the "RT" budget structure. Each row's parent comes
		/// from the higher-level stredisko of its branch, and the text shown is the number followed
		/// by the name.
		/// </summary>
		public void SetAsRozpoctovyStromStredisek()
		{
			PridejAdditionalParms("select", @"
				select
					STROMVETEV.cStredisko_id as id,  
					HL.cislo, HL.nazev, HL.cislo+''  ''+ HL.nazev as proStrom, 
					S2.id AS cStredisko_ID,
					0 as ikona,
					CASE WHEN (dbo.fnc_ValidOdDo(HL.platnostOd ,HL.platnostDo, getDate()) = 1) THEN  ''P'' else  ''N'' end  AS platnost 
			");

			PridejAdditionalParms("join", $@"
				inner join cRZStrediskoStromVetev (NOLOCK)  STROMVETEV on HL.id = STROMVETEV.cStredisko_id
				inner join cRZStrediskoStrom (NOLOCK) STROM on STROMVETEV.cRZStrediskoStrom_id = STROM.id
				inner join cModul MODUL on STROM.cModul_id = MODUL.id and kodModulu = 'RT'
				left join cStredisko (NOLOCK) S2 on  S2.id = STROMVETEV.cStredisko_id_nadrizeny 
				join cUcetniRok (NOLOCK) R on R.id = dbo.fnc_GetUcetniRokForSession('{ Session.Current.ID.ToString()}')");

			// Keeps only records whose validity years cover the year in which the session's
			// accounting year ends. Missing bounds count as 1901 and 2100.
			where_nemenny = " YEAR(R.platiDo) between YEAR(isnull(HL.platnostOd,'1901-01-01 00:00:00.000')) and YEAR(isnull(HL.platnostDo,'2100-01-01 00:00:00.000')) ";
			Vsechny = true;
			Aktual = false;
			ZpusobZobrazeni = ZpusobZobrazeniEnum.Strom;

			IDParentTreeView = "cStredisko_ID";
			DisplayFieldTreeView = "proStrom";
			ImageIndexField = "ikona";
		}

		public string Modul
		{
			get
			{
				return modul;
			}
			set
			{
				// An empty value or "RZ" sets Vsechny. Any other module clears Vsechny and is
				// stored as modulViditelnost.
				if(modul != value)
				{
					modul = value;
					if (string.IsNullOrWhiteSpace(modul) || Modul == "RZ")
						Vsechny = true;
					else
					{
						Vsechny = false;
						setAdditionalParms_string("modulViditelnost", modul);
					}
				}
			}
		}

		/// <summary>
		/// Inserts or overwrites a single hashtable entry, so a repeated name never throws.
		/// </summary>
		private void setAdditionalParms_string(string parmName, string value)
		{
			if (AdditionalParms.ContainsKey(parmName))
				AdditionalParms[parmName] = value;
			else
				AdditionalParms.Add(parmName, value);
		}

		public TypStrediskaEnum TypStrediska
		{
			get
			{
				return typStrediska;
			}
			set
			{
				// Only a change rebuilds the row filter.
				if(typStrediska != value)
				{
					typStrediska = value;
					invalidateRowFilter();
				}
			}
		}

		public bool Vsechny
		{
			// A missing or DB-null flag reads as false.
			get
			{
				var o = GetAdditionalParmsValue_DBBool("nenastavovatViditelnost");
				return !o.IsNull && o.ToBoolean();
			}
			set
			{
				SetAdditionalParmsValue_DBBool("nenastavovatViditelnost", value);
			}
		}

		public bool OpravaKartyMajetku
		{
			get
			{
				return false;
			}
			set
			{
				// The assigned value is ignored. Because setting Modul to "EM" clears Vsechny,
				// Vsechny has to be set to true afterwards for the condition to apply. Each set
				// appends the condition again.
				string aditionalWhere = cParametry.DejHodnotu("ViditelnostStredisekVOpraveKapitola", Session.Current.ID, "EM");

				if (Vsechny && Modul == "EM" && !string.IsNullOrWhiteSpace(aditionalWhere) && aditionalWhere.Length > 2)
				{
					addWhere($"substring(HL.cislo, 3, 3) in ({aditionalWhere})");
				}
			}
		}

		private void addWhere(string apendix)
		{
			// With Where "A", the result is "(A) and " followed by the appendix. With an empty
			// Where, the result is just the appendix.
			if (!string.IsNullOrWhiteSpace(Where))
				Where = $"({Where}) and ";

			Where += apendix;
		}

		[Obsolete("Tohle by mohlo fungovat automaticky. Ale ještě nefunguje.")]
		public bool DoplnovatHodnotuProPovinnePriJednomZaznamu
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		[Obsolete]
		public void DoplnHodnotuProPovinnePriJednomZaznamu()
		{

		}

		/// <summary>
		/// Moves keyboard focus to this control.
		/// </summary>
		public void Select()
		{
			this.CYVETOFocus();
		}
	}
}
