using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.XAMLControls.Agendy;

namespace CYVETO.Client
{
	/// <summary>
	/// Okno a ovládací prvky hlavního okna: menu, plocha pro agendy s obrázkem na pozadí, stavový řádek
	/// a seznam spuštěných agend z přizpůsobení (HlavniTrida.Instance). Po otevření načte seznam agend
	/// aplikace (Client.Agendy) a spustí hlavní agendu, tj. první agendu seznamu.
	/// </summary>
	public partial class MainMdiContainer
	{
		private System.ComponentModel.IContainer components = null;
		private MainMenu hlavniMenu;
		private MenuItem mnuAgenda;
		private MenuItem mnuZavritAgendu;
		private MenuItem mnuKonec;
		private Panel panelProAgendy;
		private PictureBox pictureDoPozadi;
		private Label aClock;
		private StatusStrip statusBar;
		private ToolStripStatusLabel ConnectionForStatusBar;
		private HelpProvider mainHelpProvider;

		/// <summary>Seznam spuštěných agend (z přizpůsobení aplikace).</summary>
		private ISeznamSpustenychAgend SpusteneAgendy;
		/// <summary>Rámy agend (AvFramesSeznamDetail) podle ID agendy + "SD".</summary>
		private Hashtable tabulkaObjektu = new Hashtable();
		private DockStyle stylDockovaniPodagend = DockStyle.Left;
		private bool roztahnoutPresCele = false;

		private DateTime posledniZalogujPerformanceTips = DateTime.Now;
		private DateTime lastActiveUserRevival = DateTime.Now;
		private bool activeUserRevival_isRunning = false;
		private DateTime lastUlozNastaveniPrubezne = DateTime.Now;
		private DateTime lastRefreshUcetniObdobiStatusBar = DateTime.MinValue;

		/// <summary>1 = běží kontrola verzí, 2 = diagnostika databáze, 3 = obojí.</summary>
		private int probihaKontrolaVerziADBDiag = 0;
		private string prubehAutomatuProNadpisHLOkna = "";
		/// <summary>Kolikrát automat aplikaci restartoval a kolikátá je to instance.</summary>
		private int NTaRestartApp = 0;
		private int NTaSpustenaInstanceApp = 0;

		/// <summary>Hlavní okno běžící aplikace (nastaví je jeho konstruktor); přihlašovací dialog se k němu váže.</summary>
		public static MainMdiContainer hlavniOknoAplikace;

		public MainMdiContainer()
		{
			hlavniOknoAplikace = this;
			InitializeComponent();
			InitHelpEngine();

			this.SpusteneAgendy = HlavniTrida.Instance.VratSeznamSpustenychAgend();
			this.SpusteneAgendy.ZapojSeDoObehu(this);

			this.Load += new EventHandler(MainMdiContainer_Load);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.hlavniMenu = new MainMenu(this.components);
			this.mnuAgenda = new MenuItem();
			this.mnuZavritAgendu = new MenuItem();
			this.mnuKonec = new MenuItem();
			this.panelProAgendy = new Panel();
			this.pictureDoPozadi = new PictureBox();
			this.aClock = new Label();
			this.statusBar = new StatusStrip();
			this.ConnectionForStatusBar = new ToolStripStatusLabel();
			this.SuspendLayout();

			this.mnuZavritAgendu.Text = "&Zavřít agendu";
			this.mnuZavritAgendu.Enabled = false;
			this.mnuZavritAgendu.Click += new EventHandler(mnuZavritAgendu_Click);
			this.mnuKonec.Text = "&Konec";
			this.mnuKonec.Click += new EventHandler(mnuKonec_Click);
			this.mnuAgenda.Text = "&Agenda";
			this.mnuAgenda.MenuItems.AddRange(new MenuItem[] { this.mnuZavritAgendu, this.mnuKonec });
			this.hlavniMenu.MenuItems.Add(this.mnuAgenda);

			this.aClock.Name = "aClock";
			this.aClock.BackColor = Color.Transparent;
			this.pictureDoPozadi.Name = "pictureDoPozadi";
			this.pictureDoPozadi.Dock = DockStyle.Fill;
			this.pictureDoPozadi.SizeMode = PictureBoxSizeMode.CenterImage;
			this.pictureDoPozadi.Controls.Add(this.aClock);
			this.pictureDoPozadi.Resize += delegate(object sender, EventArgs e) { nastavVelikostAPoziciHodin(); };

			this.panelProAgendy.Name = "panelProAgendy";
			this.panelProAgendy.Dock = DockStyle.Fill;
			this.panelProAgendy.Controls.Add(this.pictureDoPozadi);

			this.ConnectionForStatusBar.Name = "ConnectionForStatusBar";
			this.ConnectionForStatusBar.Spring = true;
			this.ConnectionForStatusBar.TextAlign = ContentAlignment.MiddleLeft;
			this.statusBar.Name = "statusBar";
			this.statusBar.Items.Add(this.ConnectionForStatusBar);

			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1016, 734);
			this.Controls.Add(this.panelProAgendy);
			this.Controls.Add(this.statusBar);
			this.Menu = this.hlavniMenu;
			this.Name = "MainMdiContainer";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = JmenoAplikace;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Načte seznam agend aplikace a spustí hlavní agendu (první agendu seznamu), pokud je její třída k dispozici.
		/// </summary>
		private void MainMdiContainer_Load(object sender, EventArgs e)
		{
			Agendy.NactiSeznamAgend(Session.Current.ID);
			XmlDocument seznam = Agendy.GetAgendyXMLFileZCache(Session.Current.ID);
			XmlElement hlavni = seznam == null ? null : seznam.SelectSingleNode("/ROOT/MODUL/AGENDA") as XmlElement;
			if (hlavni == null)
				return;

			IDefiniceAgendy definice = CYVETOSeznamDefinovanychAgend.VratDefiniciAgendy(Session.Current.ID, hlavni.GetAttribute("Guid"), seznam);
			if (Type.GetType(definice.ClassName + ", " + definice.AssemblyName) == null)
			{
				AvTrace.WriteToTrace("Hlavní agenda " + definice.ClassName + " není v sestavení " + definice.AssemblyName, this, AvTrace.TraceType.Warning);
				return;
			}
			Agendy.SpustAgendu(definice, this);
		}

		/// <summary>
		/// Schová čekací okno, které přihlášení nahodilo (CekaciOkno.NahodOkno); už schované klíče nevadí.
		/// </summary>
		public static void HideFrmWorkingForLogin(string klic)
		{
			CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(klic);
		}

		/// <summary>
		/// Skryje celé menu hlavního okna (formulář EDS/SMVS pracuje jen s menu své agendy).
		/// </summary>
		public void SkryjCeleMenu()
		{
			this.Menu = null;
		}

		public void UpdateStatusBar()
		{
			AvInvoke(new Action(delegate()
			{
				this.statusBar.Refresh();
			}));
		}

		private void nastavMenuItemEnabled(MenuItem mi, bool enabled)
		{
			AvInvoke(new Action(delegate()
			{
				mi.Enabled = enabled;
			}));
		}

		private AvFramesSeznamDetail VratFramesSeznamDetailAgendy(string uid)
		{
			return (AvFramesSeznamDetail)this.tabulkaObjektu[uid + "SD"];
		}

		private void mnuZavritAgendu_Click(object sender, EventArgs e)
		{
			if (Agendy.AktualniAgenda != null)
				ZavriAgenduSeVsimVsudy(Agendy.AktualniAgenda.ID);
		}

		private void mnuKonec_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Zavře agendu (uloží její nastavení a odpojí ji z hlavního okna) tlačítkem jejího rámu nebo z menu.
		/// </summary>
		private void ZavriAgenduSeVsimVsudy(string uid)
		{
			PraAgenda agenda = Agendy.SpusteneAgendy[uid];
			if (agenda != null)
				Agendy.ZavriAgendu(agenda, this);
		}

		#region IFormProAgendu, IMainMdiContainer, IMemoryTestFormProAgendu

		/// <summary>
		/// Odpojí rám zavřené agendy z plochy a ze seznamu spuštěných agend.
		/// </summary>
		public void ZavriAgendu(string uid)
		{
			AvFramesSeznamDetail fsd = VratFramesSeznamDetailAgendy(uid);
			this.tabulkaObjektu.Remove(uid + "SD");
			this.SpusteneAgendy.RemoveItem(uid);
			if (fsd != null)
			{
				this.panelProAgendy.Controls.Remove(fsd);
				fsd.Dispose();
			}
			nastavMenuItemEnabled(this.mnuZavritAgendu, Agendy.SpusteneAgendy.Count > 0);
		}

		public void MTZavriAgendu(string idAgendy)
		{
			ZavriAgenduSeVsimVsudy(idAgendy);
		}

		public void SaveOptionToXML(string uid)
		{
			AvFramesSeznamDetail fsd = VratFramesSeznamDetailAgendy(uid);
			if (fsd != null)
				fsd.SaveOptionToXML();
		}

		public void ReadOptionFromXML(string uid)
		{
		}

		public void PrihodItemDoMenu(object mi)
		{
			this.hlavniMenu.MenuItems.Add((MenuItem)mi);
		}

		public void OdeberItemZMenu(object mi)
		{
			this.hlavniMenu.MenuItems.Remove((MenuItem)mi);
		}

		/// <summary>
		/// Umístí seznam spuštěných agend (ovládací prvek) do hlavního okna vedle plochy agend.
		/// </summary>
		public void UmistiDoCtrlProSpusteneAgendy(Control ctrl)
		{
			this.Controls.Add(ctrl);
			this.panelProAgendy.BringToFront();
		}

		public Hashtable VratZavisleFormyAgend()
		{
			return new Hashtable();
		}

		#endregion
	}
}
