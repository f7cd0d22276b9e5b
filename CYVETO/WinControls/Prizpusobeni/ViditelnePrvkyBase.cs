using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;

namespace CYVETO.WinControls.Prizpusobeni
{
	/// <summary>
	/// Default customization; every member is virtual, so a derived class overrides only what
	/// differs and inherits the plain defaults here.
	/// </summary>
	public class ViditelnePrvkyBase : IPrizpusobeni
	{

		#region Proměnné
		private bool lightMode = false;

		private bool bezimSWebovymRozhranim = false;
		#endregion

		#region Konstruktor
        public ViditelnePrvkyBase()
        { 
        }


        /// <summary>
        /// Konstruktor s parametrem lightMode
        /// </summary>
        /// <param name="lightMode">Poud je true, pak se po přihlášení uživatele nenačítají nové UIPLuginy. Aplikace tak jede ve verzi Light mode</param>
        public ViditelnePrvkyBase(bool lightMode)
		{
			// Stored once and only read afterwards: it drives both LightMode and
			// PouzitPrepsaneMenu, which stay opposite for the life of the object.
			this.lightMode = lightMode;
		}
		#endregion

		#region Metody IPrizpusobeni

		/// <summary>
		/// Přepsáním této metody se stanoví cudlíky, které se budou nacházet v seznamu nahoře napravo.
		/// </summary>
		/// <param name="agenda">Na pozadí spuštěná agenda</param>
		/// <returns>Interface na seznam, který obsahuje cudlíky nahoře.</returns>
		public virtual ISeznamSCudlySeVsemaVlastnostma VratSeznamSCudly(CYVETO.MileRio.PraAgenda agenda)
		{
			// A null list means no toolbar buttons are supplied, so callers must handle null
			// before using the result.
			return null;
		}

		/// <summary>
		/// Přepsáním této metody se stanoví cudlíky, které se budou nacházet v seznamu nahoře napravo.
		/// </summary>
		/// <returns>Interface na seznam, který obsahuje cudlíky nahoře.</returns>
		public virtual ISeznamSCudlySeVsemaVlastnostma VratSeznamSCudly()
		{
			return null;
		}


        /// <summary>
        /// Přepsáním této metody se stanoví cudlíky, které se budou nacházet v seznamu nahoře napravo.
        /// </summary>
        /// <param name="components">Komponenty spusteného formuláře. Služí pro staré windows formuláře.</param>
        /// <returns>Interface na seznam, který obsahuje cudlíky nahoře.</returns>
        public virtual ISeznamSCudlySeVsemaVlastnostma VratSeznamSCudly(IContainer components)
        {
            // Same null default as the other overloads; a derived class usually overrides just the
            // overload its form type calls.
            return null;
        }


        /// <summary>
        /// Vrací seznam spuštěných agend. Ve výchozí implementaci null.
        /// </summary>
        /// <returns></returns>
        public virtual ISeznamSpustenychAgend VratSeznamSpustenychAgend()
		{
			return null;
		}

		/// <summary>
		/// Property pouze pro čtení. Vrací true, pokud aplikace neběží v lightMode.
		/// </summary>
		public virtual bool PouzitPrepsaneMenu
		{
			get 
			{
				// The overridden menu is used exactly when the application is not in light mode.
				return !this.lightMode;
			}
		}


		/// <summary>
		/// Vrátí implementování interface IfrmReports s nastavenými patičkamy sestav. Ve výchozí implementaci null.
		/// </summary>		
        /// <returns></returns>
        public virtual IfrmReportsSeVsemaVlastnostma VratFrmReports()
		{
            return null;
		}

		/// <summary>
		/// Property, která určí prefix čísla u sestav.
		/// </summary>
		public virtual string PrefixProCisloSestavy
		{
		    get 
			{  
			    // This prefix is put in front of report numbers; changing it changes every report
			    // number shown.
			    return "AVME/";
			}
		}


        /// <summary>
        /// Vyřešení kompatibility pro staré sestavy. Může být funkční jen ve starých verzích.
        /// </summary>
        public virtual object ObjektProStareSestavy
        {
            get
            {
                // The getter returns null and the setter throws the value away, so nothing
                // assigned here is ever kept.
                return null;
            }
            set
            {
            }
        }

		/// <summary>
		/// Tato metoda vrací standartní nastavení pro ikony spuštěných agend. Jedná se o velikost ikon
		/// </summary>
        public virtual CYVETO.Prizpusobeni.CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum SeznamSpustenychAgendMaleIkonyDefault
		{			
			get 
			{
                return CYVETO.Prizpusobeni.CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum.velke;
			}
		}

		/// <summary>
		/// Tato metoda vrací standartní nastavení pro ikony spuštěných agend. Jedná se o pozici seznamu.
		/// </summary>
        public virtual CYVETO.Prizpusobeni.CYVETOAplication.CYVETOTopBottomRightLeftEnum SeznamSpustenychAgendUmisteniDefault
		{
			get 
			{
                return CYVETO.Prizpusobeni.CYVETOAplication.CYVETOTopBottomRightLeftEnum.left;
			}
		}




		/// <summary>
		/// Vrací identifikátor aplikace.
		/// </summary>
        public CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum ApplicationIdentifier
		{
			get 
			{
				// Not virtual: the identifier always comes from the shared application instance
				// and cannot be overridden here.
				return CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier;
			}
		}

		/// <summary>
		/// Postfix pro uložení nastavení do registrů. Ve výchozí implementaci prázdný.
		/// </summary>
        public virtual string PostfixProUlozeniNastaveniDoRegistru
		{
			get 
			{
                // An empty postfix keeps saved settings under the unsuffixed name; derived classes
                // add one to keep their settings apart.
                return "";
			}
		}

		/// <summary>
		/// Property které je pouze pro čtení a vrací jestli je spuštěn aplkace v lightMode.
		/// </summary>
		public bool LightMode
		{
			get {return this.lightMode;}
		}

		/// <summary>
		/// Metoda zjišťuje čas serveru a synchronizuje s ním čas aplikace.
		/// </summary>
		public virtual void GetServerInfo()
		{
			// Without a database there is no server to ask, so time sync is skipped entirely.
			if (!CYVETO.MileRio.Enviroment.BezimBezDatabaze)
			{
                CYVETO.MileRio.KumulativniServerInfo objSI = CYVETO.MileRio.cServerInfo_Proxy.VratServerInfo();
				// Only the server time from the returned info is used here; the rest of objSI is
				// ignored.
				CYVETO.MileRio.Enviroment.ServerInfo.SesynchronizujCasSeServerem(objSI.ServerTime);
			}
		}

		/// <summary>
		/// Proměnna rika jestli aplikace běží s webovým rozhraním.
		/// Pokud je nastavena na true, nastaví se aplikaci webové rozhraní.
		/// </summary>
		public bool BezimSWebovymRozhranim
		{
			get {return this.bezimSWebovymRozhranim;}
			set 
			{
				this.bezimSWebovymRozhranim = value;
				// Setting false changes only the flag; an interface already switched to web mode
				// is not switched back.
				if (this.bezimSWebovymRozhranim)
					CYVETO.Prizpusobeni.CYVETOAplication.Instance.CYVETORozhrani = CYVETO.Prizpusobeni.CYVETOAplication.CYVETOTypRozhrani.webove;
			}
		}

		/// <summary>
		/// Určuje, zda se po přihlášení přepnout do aktuálního účetního roku. Default false.
		/// </summary>
		public virtual bool PoPrihlaseniPrepnoutDoAktualUcRoku
		{
			get { return false; }
		}

		/// <summary>
		/// Pokud je přiizpůsobení výrobce plné (wpf, Silverlight), pak toto přiizpůsobení Naplní ikonu do aplikace libovolnou ikonou.
		/// </summary>
        public virtual System.Drawing.Icon GetMainIcon
		{
			get { return null; }
		}

		/// <summary>
		///  Pokud je přiizpůsobení výrobce plné (wpf, Silverlight), pak toto přiizpůsobení Naplní logo do aplikace libovolným obrázkem.
		/// </summary>
        public virtual System.Drawing.Image GetMainImage
		{
			get { return null; }
		}

		/// <summary>
		/// Název aplikace, který se vypíše do SplashScreenu.
		/// </summary>
		public virtual string NazevAplikaceDoSplashScreen
		{
			get 
			{
				return "AvisME - automatizovaný vnitřní informační systém nové generace.";	
			}
		}

		/// <summary>
		/// Obrázek, který se vypíše do SplashScreenu.
		/// </summary>
		public virtual string ObrazekDoSplashScreen
		{
			get 
			{
				return null;	
			}
		}

		/// <summary>
		/// Property jestli povolit či nepovolit nadpis nad agendou. Default true.
		/// </summary>
		public virtual bool NadpisNadAgendouPovolen
		{
			get 
			{
				return true;	
			}
		}

		/// <summary>
		/// Metoda volaná při odhlášení uživatele.
		/// Závislá na implemetaci.
		/// </summary>
		public virtual void UzivatelOdhlasen()
		{
			
		}

        /// <summary>
        /// Metoda vracející název Šablony (Theme), která se bude používat po startu aplikace.
        /// Závislá na implemetaci.
        /// </summary>
        public virtual CYVETO.XAMLControls.Utils.ThemeSettings.GlobalTheme GetAppTheme()
        {
            // Starting theme; derived classes override this to open in a different theme.
            return CYVETO.XAMLControls.Utils.ThemeSettings.GlobalTheme.OldSchool;
        }

		#endregion


	}
}
