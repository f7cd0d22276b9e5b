using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Custom;
using CYVETO.MileRio;
using Microsoft.Win32;
using CYVETO.MileRio.Exceptions;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.EDS.Akce
{
    #region using

    #endregion using

    ///<summary>
    /// Detail přílohy.
    ///</summary>
    
    [GeneratedCode("PresentationBuildTasks","4.0.0.0")]
    public class frmPriloha : CYVETOFormUlozAPridej<cPriloha>, IDetailForm, System.Windows.Markup.IComponentConnector
    {
        private DBGuid EProjekt_id;
        internal CYVETOGrid mainGrid;
        
        internal ColumnDefinition colAuto0;
        
        internal ColumnDefinition colAuto1;

        internal CYVETOLabel lblCisloPriloha;

        internal CYVETOTextBoxInt txtCisloPriloha;

        internal CYVETOLabel lblNazevSouboru;

        internal CYVETOTextBoxFileOpenDialog txtNazevSouboru;

        internal CYVETOGrid txt;

        internal CYVETOButton btnZobrazit;

        internal CYVETOButton btnUlozit;

        internal CYVETOLabel lblPopisDokumentu;

        internal CYVETOTextBoxMultiLine txtPopisDokumentu;

        internal CYVETOLabel lblAnotaceDokumentu;

        internal CYVETOTextBoxMultiLine txtAnotaceDokumentu;

        internal CYVETOLabel lblDatumZverejneniPrilohy;

        internal CYVETOTextBoxDate txtDatumZverejneniPrilohy;

        internal CYVETOLabel lblDatumPodpisu;

        internal CYVETOTextBoxDate txtDatumPodpisu;

        internal CYVETOLabel lblDatumUcinnosti;

        internal CYVETOTextBoxDate txtDatumUcinnosti;
     
        internal CYVETOLabel lblDatumUkonceniPlatnosti;
        
        internal CYVETOTextBoxDate txtDatumUkonceniPlatnosti;

        internal CYVETOLabel lblOdkaz;

        internal CYVETOTextBox txtOdkaz;

        private bool _contentLoaded;

        /// <summary>
        /// Určuje zda se má dle práp ve vazbě na dotaci nastavit vytvoření přílohy pouze přes odkaz nebo pouze přes soubor. Pokud ano funkce AfterDataDoFormu nastaví zda lze vyplnit soubor nebo odkaz
        /// </summary>
        bool jeMoznoPriraditSouborNeboOdkaz = false;

        /// <summary>
        /// Proměnná pro uložení dokumentu ze záznamu v databázi
        /// </summary>
        cPrilohaDokument dokumentProUlozeniNeboZobrazeni = null;

        /// <summary>
        /// Konstruktor pro dialogové okno s definicí agendy.
        /// </summary>
        /// <param name="agenda">Definice agendy</param>
        public frmPriloha(CYVETO.MileRio.PraAgenda agenda) : base(agenda)
        {
            this.InitializeComponent();
            this.ReadLookups();
        }
        #region AdjustControls
        /// <summary>
        /// Určuje, které prvky zadávání bude vypadat jinak než v ostatních agendách.
        /// </summary>
        protected override void AdjustControls()
        {
            if (JsemVDetailu)
                mainGrid.CYVETOSuppressRow(txt);            
        }       
        #endregion AdjustControls

        #region AfterDataDoFormu
        /// <summary>
        /// Zajišťuje specifické úkoly nad daty po jejich načtení do karty
        /// </summary>
        protected override void AfterDataDoFormu(DataDoFormuPoAkciEnum jak)
        {
            base.AfterDataDoFormu(jak);
            //vrací hodnotu parametru EProjekt_id z agendy, v které je formulář volán
            if (Agenda is CYVETO.EDS.Akce.AgendaPriloha)
                if (!((AgendaPriloha)Agenda).EProjekt_id.IsNull) EProjekt_id = ((AgendaPriloha)Agenda).EProjekt_id;
            //pokud je objekt nový, nastaví se hodnoty EProjekt_id a DatumZverejneniPrilohy
            if (BusObject.JeToNovyObjekt)
            {
                BusObject.EProjekt_id = EProjekt_id;
                txtDatumZverejneniPrilohy.Datum = Enviroment.ServerInfo.Now;
            }
            //nastavení práv pro tlačítka a vstupy ve vazbě na dokument a odkaz, pokud je na formuláři již vyplněn název souboru nebo odkaz zakáže se možnost importu
            if (string.IsNullOrEmpty(txtNazevSouboru.Text) && string.IsNullOrEmpty(txtOdkaz.Text))
                jeMoznoPriraditSouborNeboOdkaz = true;
            else {
                txtNazevSouboru.Enabled = false;
                txtOdkaz.Enabled = false;
            }
            //pokud není v poli NazevSouboru nic vyplněno nastaví se práva na tlačítka
            if (string.IsNullOrEmpty(txtNazevSouboru.Text)) { 
                btnUlozit.Enabled = false;
                btnZobrazit.Enabled = false;
            }
        }
        #endregion AfterDataDoFormu

        #region InitializeAll
        /// <summary>
        /// Inicializuje dynamické součásti okna jako jsou například data v políčkách se seznamem.
        /// </summary>                
        protected override void initializeAll()
        {
            base.initializeAll();
        }
        #endregion InitializeAll

        #region AddEventsToControls
        /// <summary>
        /// Metoda pro přidání uživatelských událostí
        /// </summary>
        protected override void AddEventsToControls()
        {
            base.AddEventsToControls();
            //definice událostí, které budou vykonány pro objekty na formuláři
            txtNazevSouboru.CYVETOTextChanged += new CYVETOTextChangedEventHandler(txtNazevSouboru_CYVETOTextChanged);
            btnUlozit.Click += new EventHandler(btnUlozit_Click);
            btnZobrazit.Click += new EventHandler(btnZobrazit_Click);
        }
        #endregion AddEventsToControls

        #region Click
        /// <summary>
        /// Událost pro tlačítko Uložit
        /// </summary>
        private void btnUlozit_Click(object sender, EventArgs e)
        {
            try
            {
                //načtení obsahu přílohy
                nactiSouborZDB();                
                //Předinicializování dialogu pro uložení souboru
                SaveFileDialog dlg = new SaveFileDialog();
                //Předinicializování názvu dialogu
                dlg.Title = "Uložení přílohy";
                //Předinicializování jména souboru
                dlg.FileName = txtNazevSouboru.Text;
                //obnovení původní složky po zavření dialogu
                dlg.RestoreDirectory = true;
                //zobrazení dialogu pro uložení souboru a kontrola zda jím klient prošel až úspěšným zakončením
                bool? vysledek = dlg.ShowDialog();
                if (vysledek.HasValue && vysledek.Value)
                {
                    //zkopírování dat ze streamu do zadaného souboru
                    string fileName = dlg.FileName;
                    //pokud soubor existuje smaže jej 
                    if (File.Exists(fileName)) File.Delete(fileName);
                    File.WriteAllBytes(fileName, dokumentProUlozeniNeboZobrazeni.Dokument);
                }
            }
            catch (Exception ex)
            {
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, CYVETO.MileRio.Session.Current.ID, CYVETO.MileRio.Session.Current.LoginName);
            }
        }
        /// <summary>
        /// Událost pro tlačítko Zobrazit
        /// </summary>
        private void btnZobrazit_Click(object sender, EventArgs e)
        {
            try {
                //načtení obsahu přílohy
                nactiSouborZDB();
                //nalezení složky pro uložení přílohy
                string pathTemp = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "CYVETOTemp");
                //kontrola zda složka existuje pokud ne je vytvořena
                if (!Directory.Exists(pathTemp)) Directory.CreateDirectory(pathTemp);
                //nalezení cesty pro soubor s jménem ze záznamu v informačním systému
                string filePath = Path.GetFullPath(Path.Combine(pathTemp, Path.GetFileName(txtNazevSouboru.Text)));
                if (!string.Equals(Path.GetDirectoryName(filePath), Path.GetFullPath(pathTemp).TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
                    throw new OnlyMessageBoxException("Neplatný název souboru");
                //pokud soubor na disku existuje je smazán
                if (File.Exists(filePath)) File.Delete(filePath);
                File.WriteAllBytes(filePath, dokumentProUlozeniNeboZobrazeni.Dokument);
                //spuštění programu pro zobrazení souboru
                System.Diagnostics.Process.Start(filePath);
            }
            catch (Exception ex)
            {
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, CYVETO.MileRio.Session.Current.ID, CYVETO.MileRio.Session.Current.LoginName);
            }
        }
        /// <summary>
        /// načte dokument dle zvolené přílohy z databáze
        /// </summary>
        private void nactiSouborZDB()
        {
            //pokud BusObject nemá naplněný dokument (nebyl nahrán ze souboru) a zároveň nemá naplněný ID agendy dokument ve vazbě na přílohu se nenačte a vyvolá se výjimka
            if (BusObject.Dokument == null && BusObject.EPrilohaDokument_id.IsNull)
                throw new OnlyMessageBoxException("Soubor není přiložen");
            //pokud je zobrazovaný formulář informací o příloze (ne formulář pro přidání přílohy) a zároveň je v agendě IDEPrilohaDokument je načten dokument z databáze
            if (dokumentProUlozeniNeboZobrazeni == null && BusObject.Dokument == null)
            {
                dokumentProUlozeniNeboZobrazeni = new cPrilohaDokument(Session.Current.ID);
                dokumentProUlozeniNeboZobrazeni = (cPrilohaDokument)dokumentProUlozeniNeboZobrazeni.ClientLoad(BusObject.EPrilohaDokument_id.ToString());
            }
            //pokud je načten z detailu formuláře tento nastavím jako dokument pro uložení (převzato)
            if (dokumentProUlozeniNeboZobrazeni == null) dokumentProUlozeniNeboZobrazeni = BusObject.Dokument;
        }
        #endregion Click
       
        #region AfterDataZFormu
        /// <summary>
        /// Zajišťuje specifické úkoly nad daty před jejich uložením
        /// </summary>
        protected override void AfterDataZFormu()
        {
            base.AfterDataZFormu();
        }

        #endregion AfterDataZFormu
        #region ControlEvent
        /// <summary>
        /// událost pro vyplnění názvu souboru, pokud je textové políčko prázdné je vždy povolen import souboru
        /// </summary>
        protected void txtNazevSouboru_CYVETOTextChanged(object sender, CYVETOTextChangedEventArgs e)
        {
            int maxVelikostPrilohy = 0;
            //Pokud byl vyplněn název souboru je načten soubor a vyplněn do BusObject.Dokument
            if (jeMoznoPriraditSouborNeboOdkaz)
                if (!JsemVDetailu)
                    if (File.Exists(txtNazevSouboru.Text))
                    {
                        maxVelikostPrilohy = Convert.ToInt32(cParametry.DejHodnotu("MaxVelikostPrilohy", CYVETO.MileRio.Session.Current.ID, "EDS"));
                        string zakazanePrilohy = cParametry.DejHodnotu("ZakazanePrilohy", CYVETO.MileRio.Session.Current.ID, "EDS");                        
                        FileInfo info = new FileInfo(txtNazevSouboru.Text);
                        if (maxVelikostPrilohy != -1 && info.Length > maxVelikostPrilohy * 1024)
                        {
                            txtNazevSouboru.Text = string.Empty;
                            throw new OnlyMessageBoxException(string.Format("Velikost přílohy {0}kB překročila maximální povolený limit {1}kB.",
                            (info.Length / 1024).ToString("N0"), maxVelikostPrilohy.ToString("N0")));
                        }
                        if (info.Extension.Length > 1 && zakazanePrilohy.ToUpper().Contains(info.Extension.ToUpper().Substring(1)))
                        {
                            txtNazevSouboru.Text = string.Empty;
                            throw new OnlyMessageBoxException("Soubory těchto typů nelze uložit: " + zakazanePrilohy);
                        }
                        BusObject.Dokument = new cPrilohaDokument(BusObject.SessionId);
                        BusObject.Dokument.Dokument = File.ReadAllBytes(txtNazevSouboru.Text);
                        txtNazevSouboru.Text = info.Name;
                        btnUlozit.Enabled = true;
                        btnZobrazit.Enabled = true;
                        dokumentProUlozeniNeboZobrazeni = null;
                    }
        }
        /// <summary>
        /// Nastavení id agendy v situaci, kdy je formulář volán z jiné agendy než z modulu Akce
        /// </summary>
        /// <param name="cDODotace_id">ID agendy, do které je příloha připojována</param>
        public void Nastav(DBGuid cDODotace_id)
        {
            EProjekt_id = cDODotace_id;
            this.BeforeDataDoFormu(this.DataDoFormuPoAkci_);
            this.DataDoFormu();
            this.AfterDataDoFormu(this.DataDoFormuPoAkci_);
        }
       #endregion ControlEvent

        #region setVisibleButtons
        /// <summary>
        /// Nastavení viditelnosti tlačítek formuláře, tlačítka zůstávají beze změny.
        /// </summary>
        protected override void setVisibleButtons()
        {
        }
        #endregion setVisibleButtons

        #region DataDoFormu
        /// <summary>
        /// Metoda slouží k přenosu dat z business objektu do formuláře.
        /// Informace o položkách potřebných v načtených datech se nachází v SQL v proceduře 
        /// definované v poli ProceduraProNacteni agendy.
        /// </summary>
        protected override void DataDoFormu()
        {
            this.txtCisloPriloha.Hodnota = BusObject.CisloPriloha.ToString();
            this.txtNazevSouboru.Text = BusObject.NazevSouboru.ToString();
            this.txtPopisDokumentu.Text = BusObject.PopisDokumentu.ToString();
            this.txtAnotaceDokumentu.Text = BusObject.AnotaceDokumentu.ToString();
            this.txtDatumZverejneniPrilohy.Datum = BusObject.DatumZverejneniPrilohy.ToString();
            this.txtDatumPodpisu.Datum = BusObject.DatumPodpisu.ToString();
            this.txtDatumUcinnosti.Datum = BusObject.DatumUcinnosti.ToString();
            this.txtDatumUkonceniPlatnosti.Datum = BusObject.DatumUkonceniPlatnosti.ToString();
            this.txtOdkaz.Text = BusObject.Odkaz.ToString();
        }
        #endregion DataDoFormu
              
        #region DataZFormu
        /// <summary>
        /// Metoda slouží k přenosu dat z formuláře do business objektu.
        /// </summary>
        protected override void DataZFormu()
        {
            BusObject.CisloPriloha = this.txtCisloPriloha.Hodnota;
            BusObject.NazevSouboru = this.txtNazevSouboru.Text;
            BusObject.PopisDokumentu = this.txtPopisDokumentu.Text;
            BusObject.AnotaceDokumentu = this.txtAnotaceDokumentu.Text;
            BusObject.DatumZverejneniPrilohy = this.txtDatumZverejneniPrilohy.Datum;
            BusObject.DatumPodpisu = this.txtDatumPodpisu.Datum;
            BusObject.DatumUcinnosti = this.txtDatumUcinnosti.Datum;
            BusObject.DatumUkonceniPlatnosti = this.txtDatumUkonceniPlatnosti.Datum;
            BusObject.Odkaz = this.txtOdkaz.Text;
        }
        #endregion DataZFormu

        #region initRights
        /// <summary>
        /// Metoda, ve které se přiřazují identifikátory prvkům definujícím práva.
        /// </summary>
        protected override void initRights()
        {
            this.txtCisloPriloha.GuidProPravo = "isp_ePriloha_cisloPriloha";
            this.txtNazevSouboru.GuidProPravo = "isp_ePriloha_nazevSouboru";
            this.txtPopisDokumentu.GuidProPravo = "isp_ePriloha_popisDokumentu";
            this.txtAnotaceDokumentu.GuidProPravo = "isp_ePriloha_anotaceDokumentu";
            this.txtDatumZverejneniPrilohy.GuidProPravo = "isp_ePriloha_datumZverejneniPrilohy";
            this.txtDatumPodpisu.GuidProPravo = "isp_ePriloha_datumPodpisu";
            this.txtDatumUcinnosti.GuidProPravo = "isp_ePriloha_datumUcinnosti";
            this.txtDatumUkonceniPlatnosti.GuidProPravo = "isp_ePriloha_datumUkonceniPlatnosti";
            this.txtOdkaz.GuidProPravo = "isp_ePriloha_odkaz";
        }
        #endregion initRights
        #region adjustControlsMDA
        /// <summary>
        /// Metoda, ve které se nastavují vlastnosti sloupců DirtyDataGridViev.
        /// </summary>
        protected override void adjustControlsMDA()
        {
            
        }
        #endregion adjustControlsMDA

        #region InitializeComponent
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [DebuggerNonUserCode()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/caEDSForm;component/frmpriloha.gen_cyveto.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        [DebuggerNonUserCode()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.mainGrid = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
                    return;
                case 2:
                    this.colAuto0 = ((System.Windows.Controls.ColumnDefinition)(target));
                    return;
                case 3:
                    this.colAuto1 = ((System.Windows.Controls.ColumnDefinition)(target));
                    return;
                case 4:
                    this.lblCisloPriloha = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 5:
                    this.txtCisloPriloha = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxInt)(target));
                    return;
                case 6:
                    this.lblNazevSouboru = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 7:
                    this.txtNazevSouboru = ((CYVETO.XAMLControls.Custom.CYVETOTextBoxFileOpenDialog)(target));
                    return;
                case 8:
                    this.txt = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
                    return;
                case 9:
                    this.btnZobrazit = ((CYVETO.XAMLControls.Basic.CYVETOButton)(target));
                    return;
                case 10:
                    this.btnUlozit = ((CYVETO.XAMLControls.Basic.CYVETOButton)(target));
                    return;
                case 11:
                    this.lblPopisDokumentu = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 12:
                    this.txtPopisDokumentu = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxMultiLine)(target));
                    return;
                case 13:
                    this.lblAnotaceDokumentu = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 14:
                    this.txtAnotaceDokumentu = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxMultiLine)(target));
                    return;
                case 15:
                    this.lblDatumZverejneniPrilohy = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 16:
                    this.txtDatumZverejneniPrilohy = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxDate)(target));
                    return;
                case 17:
                    this.lblDatumPodpisu = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 18:
                    this.txtDatumPodpisu = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxDate)(target));
                    return;
                case 19:
                    this.lblDatumUcinnosti = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 20:
                    this.txtDatumUcinnosti = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxDate)(target));
                    return;
                case 21:
                    this.lblDatumUkonceniPlatnosti = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 22:
                    this.txtDatumUkonceniPlatnosti = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxDate)(target));
                    return;
                case 23:
                    this.lblOdkaz = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 24:
                    this.txtOdkaz = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
            }
            this._contentLoaded = true;
        }
        #endregion InitializeComponent
    }
}
