/*
 * Hosts a CiselnikRZStredisko inside a Windows Forms element host and exposes its members. Nearly
 * every property, method and event passes straight through to the hosted control, either through
 * Ciselnik or through the typed ciselnikStredisko view of it. A few members change the result on
 * the way: the constructor sets the organization-structure defaults, resizing narrows the display
 * width, and the budget-tree setup also sizes the host. Several members cast the hosted control to
 * CYVETOTextBox or CYVETOUserControl, so they require it to derive from those types.
 */
namespace CYVETO.WinControls.Ciselniky
{
	using CYVETO.MileRio.Interfaces;
	using CYVETO.SpolCiselniky.IC;
	using CYVETO.SpolCiselniky.RZ;
	using CYVETO.Sys.XamlPrizpusobeni;
	using CYVETO.XAMLControls.Basic;
	using CYVETO.XAMLControls.Custom;
	using static CYVETO.XAMLControls.Custom.CYVETOCiselnik;
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using CYVETO.MileRio;
	using CYVETO.WinControls.Interfaces;
	using System.Windows.Controls;
	using System.Windows;

	[Obsolete]
	public class CiselnikStredisko : CYVETOCiselnikElementHost, ISourceProFiltry, IVratVsechnyKdyzNeniVybranZadny, IUID
	{
		/// <summary>
		/// Removes any organization-structure id entry left from initialization, sets the display
		/// mode for the organization structure, and then sets the filter mode to a different value.
		/// </summary>
		public CiselnikStredisko() : base(new CiselnikRZStredisko())
		{
			if (ciselnikStredisko.AdditionalParms.ContainsKey("cOrganizacniStruktura_id"))
				ciselnikStredisko.AdditionalParms.Remove("cOrganizacniStruktura_id");
			ciselnikStredisko.OrganizacniStrukturaStav = VyberPodleOrgStrukturaStav.FiltrPodleUvPDleAdmina;

			ciselnikStredisko.SetFiltrOrganizacniStrukturaStav(VyberPodleOrgStrukturaStav.JednaPouzeObeRUvP);
		}

		public void SetFiltrOrganizacniStrukturaStav(VyberPodleOrgStrukturaStav orgStrukturaStav)
		{
			ciselnikStredisko.SetFiltrOrganizacniStrukturaStav(orgStrukturaStav);
		}


		/// <summary>
		/// Keeps the dropdown 40 pixels narrower than the host. For example, Width 300 with
		/// DisplayWidth 400 gives 260. The width is never widened, and nothing changes while it is
		/// zero or the host is 40 pixels wide or less.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (Width - 40 > 0 && ciselnikStredisko.DisplayWidth > 0)
				ciselnikStredisko.DisplayWidth = Math.Min(ciselnikStredisko.DisplayWidth, Width - 40);
		}

		public string Modul
		{
			get
			{
				return ciselnikStredisko.Modul;
			}
			set
			{
				// Changing the module also changes Vsechny and modulViditelnost on the hosted
				// control.
				ciselnikStredisko.Modul = value;
			}
		}

		public VyberPodleOrgStrukturaStav OrganizacniStrukturaStav
		{
			get
			{
				return ciselnikStredisko.OrganizacniStrukturaStav;
			}
			set
			{
				ciselnikStredisko.OrganizacniStrukturaStav = value;
			}
		}

		public void SetUtvarJoin()
		{
			ciselnikStredisko.SetUtvarJoin();
		}

		/// <summary>
		/// Setting true or false rewrites the shared "join" entry, which overrides SetUtvarJoin.
		/// </summary>
		public bool UzlovaStrediska
		{
			get
			{
				return ciselnikStredisko.UzlovaStrediska;
			}
			set
			{
				ciselnikStredisko.UzlovaStrediska = value;
			}
		}

		public string UID
		{
			get
			{
				return ciselnikStredisko.Uid;
			}

			set
			{
				ciselnikStredisko.Uid = value;
			}
		}

		public void SetAsRO()
		{
			ciselnikStredisko.SetAsRO();
		}

		/// <summary>
		/// Requires the hosted control to be a CYVETOTextBox. Otherwise the as-cast yields null,
		/// and subscribing throws.
		/// </summary>
		public event EventHandler AvLostFocus
		{
			add
			{
				(ciselnikStredisko as CYVETOTextBox).CYVETOLostFocus += value;
			}
			remove
			{
				(ciselnikStredisko as CYVETOTextBox).CYVETOLostFocus -= value;
			}
		}

		[Obsolete("Tohle by mohlo fungovat automaticky. Ale ještě nefunguje.")]
		public bool DoplnovatHodnotuProPovinnePriJednomZaznamu
		{
			get
			{
				return ciselnikStredisko.DoplnovatHodnotuProPovinnePriJednomZaznamu;
			}
			set
			{
				ciselnikStredisko.DoplnovatHodnotuProPovinnePriJednomZaznamu = value;
			}
		}

		[Obsolete("Je to nedodělané, reps. neudělané. Spadne to, pokud je vyplněn db parametr ViditelnostStredisekVOpraveKapitola.")]
		public bool OpravaKartyMajetku
		{
			get
			{
				return ciselnikStredisko.OpravaKartyMajetku;
			}
			set
			{
				ciselnikStredisko.OpravaKartyMajetku = value;
			}
		}

		public TypStrediskaEnum TypStrediska
		{
			get
			{
				return ciselnikStredisko.TypStrediska;
			}
			set
			{
				ciselnikStredisko.TypStrediska = value;
			}
		}

		/// <summary>
		/// Gives the host a fixed size of 600 by 24 after the hosted control is configured as a
		/// tree.
		/// </summary>
		public void SetAsRozpoctovyStromStredisek()
		{
			ciselnikStredisko.SetAsRozpoctovyStromStredisek();
			Width = 600;
			Height = 24;
		}

		/// <summary>
		/// Returns null if Ciselnik is not a CiselnikRZStredisko. Members that use it would then
		/// throw NullReferenceException.
		/// </summary>
		private CiselnikRZStredisko ciselnikStredisko
		{
			get
			{
				return Ciselnik as CiselnikRZStredisko;
			}
		}

		/// <summary>
		/// Stored as the "nenastavovatViditelnost" flag, so later Modul changes can overwrite it.
		/// </summary>
		public bool Vsechny
		{
			get
			{
				return ciselnikStredisko.Vsechny;
			}
			set
			{
				ciselnikStredisko.Vsechny = value;
			}
		}

		/// <summary>
		/// Handlers attach directly to the hosted control, so detaching must also go through this
		/// property.
		/// </summary>
		public event KeyChangeCancelEventHandler BeforeKeyChangeEvent
		{
			add
			{
				Ciselnik.CYVETOBeforeKeyChangeEvent += value;
			}
			remove
			{
				Ciselnik.CYVETOBeforeKeyChangeEvent -= value;
			}
		}

		public ZpusobNacteniEnum ZpusobNacteni
		{
			get
			{
				return Ciselnik.ZpusobNacteni;
			}
			set
			{
				Ciselnik.ZpusobNacteni = value;
			}
		}

		[Obsolete("Raději použij CYVETOHighlight.")]
		public bool Zvyraznit
		{
			get
			{
				return CYVETOHighlight;
			}
			set
			{
				CYVETOHighlight = value;
			}
		}
		/// <summary>
		/// Both the getter and the setter require a CYVETOTextBox host, because the as-cast gives
		/// null otherwise.
		/// </summary>
		public bool CYVETOHighlight
		{
			get
			{
				return (Ciselnik as CYVETOTextBox).CYVETOHighlight;
			}
			set
			{
				(Ciselnik as CYVETOTextBox).CYVETOHighlight = value;
			}
		}


		public string IDParentTreeView
		{
			get
			{
				return Ciselnik.IDParentTreeView;
			}
			set
			{
				Ciselnik.IDParentTreeView = value;
			}
		}
		public string DisplayFieldTreeView
		{
			get
			{
				return Ciselnik.DisplayFieldTreeView;
			}
			set
			{
				Ciselnik.DisplayFieldTreeView = value;
			}
		}

		public string ImageIndexField
		{
			get
			{
				return Ciselnik.ImageIndexField;
			}
			set
			{
				Ciselnik.ImageIndexField = value;
			}
		}
		public ZpusobZobrazeniEnum ZpusobZobrazeni
		{
			get
			{
				return Ciselnik.ZpusobZobrazeni;
			}
			set
			{
				Ciselnik.ZpusobZobrazeni = value;
			}
		}


		public event MileRio.CYVETOTextChangedEventHandler CYVETOTextChanged
		{
			add
			{
				(Ciselnik as CYVETOTextBox).CYVETOTextChanged += value;
			}
			remove
			{
				(Ciselnik as CYVETOTextBox).CYVETOTextChanged -= value;
			}
		}

		public DataTable GetCacheNew()
		{
			return Ciselnik.GetCacheNew();
		}

		public string[] DataSetNames
		{
			get
			{
				return Ciselnik.DataSetNames;
			}
		}

		public string GuidProXML
		{
			get
			{
				return Ciselnik.GuidProXML;
			}
		}
		public string HodnotaKPredvyplneni
		{
			get
			{
				return Ciselnik.HodnotaKPredvyplneni;
			}
		}
		public bool NewWindow
		{
			get
			{
				return Ciselnik.NewWindow;
			}
		}

		public VyplneneHodnoty ObjektVyplneneHodnoty
		{
			get
			{
				return Ciselnik.ObjektVyplneneHodnoty;
			}
			set
			{
				Ciselnik.ObjektVyplneneHodnoty = value;
			}
		}

		public string[] PovoleneOperatory
		{
			get
			{
				return Ciselnik.PovoleneOperatory;
			}
		}
		public string PrednastavitOperator
		{
			get
			{
				return Ciselnik.PrednastavitOperator;
			}
		}
		public string[] PublicNames
		{
			get
			{
				return Ciselnik.PublicNames;
			}
		}
		public void ZpracujZmenuPriZadani()
		{
			Ciselnik.ZpracujZmenuPriZadani();
		}

		public string Display
		{
			get
			{
				return Ciselnik.Display;
			}
			set
			{
				Ciselnik.Display = value;
			}
		}
		public string DisplayDetail
		{
			get
			{
				// Returns null when there is no current row. The row still has to contain
				// DetailField.
				return Ciselnik.CurrentDataRow?[DetailField].ToString();
			}
		}
		public bool FillText
		{
			get
			{
				return Ciselnik.FillText;
			}
			set
			{
				Ciselnik.FillText = value;
			}
		}

		public bool JsemVeFiltru
		{
			get
			{
				return Ciselnik.JsemVeFiltru;
			}
			set
			{
				Ciselnik.JsemVeFiltru = value;
			}
		}
		public int MaxLength
		{
			get
			{
				// Uses a direct cast, so a host of another type throws InvalidCastException rather
				// than NullReferenceException.
				return ((CYVETOTextBox)Ciselnik).MaxLength;
			}
			set
			{
				((CYVETOTextBox)Ciselnik).MaxLength = value;
			}
		}

		public bool ModAddParams
		{
			get
			{
				return Ciselnik.ModAddParams;
			}
			set
			{
				Ciselnik.ModAddParams = value;
			}
		}

		public string DalsiWhere
		{
			get
			{
				return Ciselnik.DalsiWhere;
			}
			set
			{
				Ciselnik.DalsiWhere = value;
			}
		}

		[Obsolete("Není to implementováno. A nevím, jestli někdy bude.")]
		public bool NevyvolavejKeyChangeOkamzite
		{
			set
			{
			}
		}

		public bool VsechnyVyrazy
		{
			get
			{
				return Ciselnik.VsechnyVyrazy;
			}
			set
			{
				Ciselnik.VsechnyVyrazy = value;
			}
		}


		public void LoadSeznam(DataTable tabulka)
		{
			Ciselnik.LoadSeznam(tabulka);
		}
		public void CYVETOFocus()
		{
			(Ciselnik as CYVETOUserControl).CYVETOFocus();
		}


		/// <summary>
		/// Returns the hosted text box's own result and, like the events, requires that cast to
		/// succeed.
		/// </summary>
		public bool NastavSiNahodnouHodnotu()
		{
			return (Ciselnik as CYVETOTextBox).NastavSiNahodnouHodnotu();
		}




		public void  SetCacheNew(DataTable table)
		{
			Ciselnik.SetCacheNew(table);
		} 
		/// <summary>
		/// Subscriptions go to the hosted control, so handlers run only after that control finishes
		/// loading.
		/// </summary>
		public event Action CYVETOAfterCiselnikNacten
		{
			add
			{
				Ciselnik.CYVETOAfterCiselnikNacten += value;
			}
			remove
			{
				Ciselnik.CYVETOAfterCiselnikNacten -= value;
			}
		}



		/// <summary>
		/// Parameters written earlier by Modul, UzlovaStrediska or the tree setup are held in the
		/// same collection. Their setters write again only when the value changes.
		/// </summary>
		public void SmazVsechnyAdditionalParms()
		{
             Ciselnik.SmazVsechnyAdditionalParms();
		}
	};



}
