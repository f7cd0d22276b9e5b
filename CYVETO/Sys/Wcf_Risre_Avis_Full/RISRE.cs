namespace CYVETO.Sys.Wcf_Risre_Avis_Full {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    public class RozpoctoveOpatreniVypisType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DokladRozpoctovyType dokladRozpoctovyField;
        
        private ZpracovaniHlaseniType zpracovaniVysledekField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DokladRozpoctovyType DokladRozpoctovy {
            get {
                return this.dokladRozpoctovyField;
            }
            set {
                this.dokladRozpoctovyField = value;
                this.RaisePropertyChanged("DokladRozpoctovy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ZpracovaniHlaseniType ZpracovaniVysledek {
            get {
                return this.zpracovaniVysledekField;
            }
            set {
                this.zpracovaniVysledekField = value;
                this.RaisePropertyChanged("ZpracovaniVysledek");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DokladRozpoctovyType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private KapitolaType kapitolaField;
        
        private RokType rokField;
        
        private RozpoctoveOpatreniCisloType rozpoctoveOpatreniCisloField;
        
        private RozpoctoveOpatreniCisloType rozpoctoveOpatreniCisloKapitolaField;
        
        private DokladPuvodniCislo1Type dokladPuvodniCisloField;
        
        private DokladDatumType dokladPuvodniDatumField;
        
        private DokladDatumType dokladDatumField;
        
        private DokladStatusType dokladStatusField;
        
        private DokladDruhType dokladDruhField;
        
        private OperaceTypType operaceTypField;
        
        private CisloJednaciType cisloJednaciOrganizacniSlozkaStatuField;
        
        private CisloJednaciType cisloJednaciKapitolaField;
        
        private PracovnikOrganizacniSlozkaStatuType pracovnikOrganizacniSlozkaStatuField;
        
        private PracovnikKapitolaType pracovnikKapitolaField;
        
        private DokladTextType dokladTextField;
        
        private TextDoprovodnyType textDoprovodnyField;
        
        private AplikaceHlavickaCisloType aplikaceHlavickaCisloField;
        
        private AplikaceHlavickaRokType aplikaceHlavickaRokField;
        
        private DokladOpravnyCisloType dokladOpravnyCisloField;
        
        private RozpoctoveOpatreniPolozkaType[] polozkaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public KapitolaType Kapitola {
            get {
                return this.kapitolaField;
            }
            set {
                this.kapitolaField = value;
                this.RaisePropertyChanged("Kapitola");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RokType Rok {
            get {
                return this.rokField;
            }
            set {
                this.rokField = value;
                this.RaisePropertyChanged("Rok");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public RozpoctoveOpatreniCisloType RozpoctoveOpatreniCislo {
            get {
                return this.rozpoctoveOpatreniCisloField;
            }
            set {
                this.rozpoctoveOpatreniCisloField = value;
                this.RaisePropertyChanged("RozpoctoveOpatreniCislo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public RozpoctoveOpatreniCisloType RozpoctoveOpatreniCisloKapitola {
            get {
                return this.rozpoctoveOpatreniCisloKapitolaField;
            }
            set {
                this.rozpoctoveOpatreniCisloKapitolaField = value;
                this.RaisePropertyChanged("RozpoctoveOpatreniCisloKapitola");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public DokladPuvodniCislo1Type DokladPuvodniCislo {
            get {
                return this.dokladPuvodniCisloField;
            }
            set {
                this.dokladPuvodniCisloField = value;
                this.RaisePropertyChanged("DokladPuvodniCislo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public DokladDatumType DokladPuvodniDatum {
            get {
                return this.dokladPuvodniDatumField;
            }
            set {
                this.dokladPuvodniDatumField = value;
                this.RaisePropertyChanged("DokladPuvodniDatum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public DokladDatumType DokladDatum {
            get {
                return this.dokladDatumField;
            }
            set {
                this.dokladDatumField = value;
                this.RaisePropertyChanged("DokladDatum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public DokladStatusType DokladStatus {
            get {
                return this.dokladStatusField;
            }
            set {
                this.dokladStatusField = value;
                this.RaisePropertyChanged("DokladStatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public DokladDruhType DokladDruh {
            get {
                return this.dokladDruhField;
            }
            set {
                this.dokladDruhField = value;
                this.RaisePropertyChanged("DokladDruh");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public OperaceTypType OperaceTyp {
            get {
                return this.operaceTypField;
            }
            set {
                this.operaceTypField = value;
                this.RaisePropertyChanged("OperaceTyp");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public CisloJednaciType CisloJednaciOrganizacniSlozkaStatu {
            get {
                return this.cisloJednaciOrganizacniSlozkaStatuField;
            }
            set {
                this.cisloJednaciOrganizacniSlozkaStatuField = value;
                this.RaisePropertyChanged("CisloJednaciOrganizacniSlozkaStatu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public CisloJednaciType CisloJednaciKapitola {
            get {
                return this.cisloJednaciKapitolaField;
            }
            set {
                this.cisloJednaciKapitolaField = value;
                this.RaisePropertyChanged("CisloJednaciKapitola");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public PracovnikOrganizacniSlozkaStatuType PracovnikOrganizacniSlozkaStatu {
            get {
                return this.pracovnikOrganizacniSlozkaStatuField;
            }
            set {
                this.pracovnikOrganizacniSlozkaStatuField = value;
                this.RaisePropertyChanged("PracovnikOrganizacniSlozkaStatu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public PracovnikKapitolaType PracovnikKapitola {
            get {
                return this.pracovnikKapitolaField;
            }
            set {
                this.pracovnikKapitolaField = value;
                this.RaisePropertyChanged("PracovnikKapitola");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public DokladTextType DokladText {
            get {
                return this.dokladTextField;
            }
            set {
                this.dokladTextField = value;
                this.RaisePropertyChanged("DokladText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public TextDoprovodnyType TextDoprovodny {
            get {
                return this.textDoprovodnyField;
            }
            set {
                this.textDoprovodnyField = value;
                this.RaisePropertyChanged("TextDoprovodny");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public AplikaceHlavickaCisloType AplikaceHlavickaCislo {
            get {
                return this.aplikaceHlavickaCisloField;
            }
            set {
                this.aplikaceHlavickaCisloField = value;
                this.RaisePropertyChanged("AplikaceHlavickaCislo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public AplikaceHlavickaRokType AplikaceHlavickaRok {
            get {
                return this.aplikaceHlavickaRokField;
            }
            set {
                this.aplikaceHlavickaRokField = value;
                this.RaisePropertyChanged("AplikaceHlavickaRok");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public DokladOpravnyCisloType DokladOpravnyCislo {
            get {
                return this.dokladOpravnyCisloField;
            }
            set {
                this.dokladOpravnyCisloField = value;
                this.RaisePropertyChanged("DokladOpravnyCislo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Polozka", Order=19)]
        public RozpoctoveOpatreniPolozkaType[] Polozka {
            get {
                return this.polozkaField;
            }
            set {
                this.polozkaField = value;
                this.RaisePropertyChanged("Polozka");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RozpoctoveOpatreniIdentifikaceType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private KapitolaType kapitolaField;
        
        private RokType rokField;
        
        private TextType itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public KapitolaType Kapitola {
            get {
                return this.kapitolaField;
            }
            set {
                this.kapitolaField = value;
                this.RaisePropertyChanged("Kapitola");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RokType Rok {
            get {
                return this.rokField;
            }
            set {
                this.rokField = value;
                this.RaisePropertyChanged("Rok");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DokladPuvodniCislo", typeof(DokladPuvodniCislo1Type), Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("RozpoctoveOpatreniCislo", typeof(RozpoctoveOpatreniCisloType), Order=2)]
        public TextType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RozpoctoveOpatreniPolozkaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RozpoctoveOpatreniPolozkaCisloType cisloField;
        
        private CastkaType castkaField;
        
        private PolozkaRozpoctovaType polozkaRozpoctovaField;
        
        private MistoFinancniType mistoFinancniField;
        
        private ZdrojType zdrojField;
        
        private Ucel1Type ucelField;
        
        private EdsSmvsAkce1Type edsSmvsAkceField;
        
        private ParagrafType paragrafField;
        
        private RozpocetDruhType rozpocetDruhField;
        
        private StrukturaPrijmovaVydajovaType strukturaPrijmovaVydajovaField;
        
        private RozpoctoveOpatreniPolozkaTextType textField;
        
        private NarokDruhType narokDruhField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RozpoctoveOpatreniPolozkaCisloType Cislo {
            get {
                return this.cisloField;
            }
            set {
                this.cisloField = value;
                this.RaisePropertyChanged("Cislo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CastkaType Castka {
            get {
                return this.castkaField;
            }
            set {
                this.castkaField = value;
                this.RaisePropertyChanged("Castka");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PolozkaRozpoctovaType PolozkaRozpoctova {
            get {
                return this.polozkaRozpoctovaField;
            }
            set {
                this.polozkaRozpoctovaField = value;
                this.RaisePropertyChanged("PolozkaRozpoctova");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public MistoFinancniType MistoFinancni {
            get {
                return this.mistoFinancniField;
            }
            set {
                this.mistoFinancniField = value;
                this.RaisePropertyChanged("MistoFinancni");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ZdrojType Zdroj {
            get {
                return this.zdrojField;
            }
            set {
                this.zdrojField = value;
                this.RaisePropertyChanged("Zdroj");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public Ucel1Type Ucel {
            get {
                return this.ucelField;
            }
            set {
                this.ucelField = value;
                this.RaisePropertyChanged("Ucel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public EdsSmvsAkce1Type EdsSmvsAkce {
            get {
                return this.edsSmvsAkceField;
            }
            set {
                this.edsSmvsAkceField = value;
                this.RaisePropertyChanged("EdsSmvsAkce");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public ParagrafType Paragraf {
            get {
                return this.paragrafField;
            }
            set {
                this.paragrafField = value;
                this.RaisePropertyChanged("Paragraf");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public RozpocetDruhType RozpocetDruh {
            get {
                return this.rozpocetDruhField;
            }
            set {
                this.rozpocetDruhField = value;
                this.RaisePropertyChanged("RozpocetDruh");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public StrukturaPrijmovaVydajovaType StrukturaPrijmovaVydajova {
            get {
                return this.strukturaPrijmovaVydajovaField;
            }
            set {
                this.strukturaPrijmovaVydajovaField = value;
                this.RaisePropertyChanged("StrukturaPrijmovaVydajova");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public RozpoctoveOpatreniPolozkaTextType Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.RaisePropertyChanged("Text");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public NarokDruhType NarokDruh {
            get {
                return this.narokDruhField;
            }
            set {
                this.narokDruhField = value;
                this.RaisePropertyChanged("NarokDruh");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RezervaceType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RezervaceTypType rezervaceTypField;

        private RezervaceDruhType rezervaceDruhField;

        private DokladPuvodniCislo1Type dokladPuvodniCisloField;

        private RozpocetAktualizaceDatumType rozpocetAktualizaceDatumField;

        private Poznamka1Type poznamkaField;

        private Popis1Type popisField;

        private ZakazkaVerejnaCisloEvidencni1Type zakazkaVerejnaCisloEvidencniField;

        private PriznakType kontrolaRidiciPriznakField;

        private PriznakType rezervaceInkasniPriznakField;

        private UcetBankovniInkasovanyCisloType ucetBankovniInkasovanyCisloField;

        private OrganizaceInkasujiciUcetBankovniCisloType organizaceInkasujiciUcetBankovniCisloField;

        private OrganizaceInkasujiciUcetBankaKodType organizaceInkasujiciUcetBankaKodField;

        private SymbolVariabilni1Type symbolVariabilniField;

        private SymbolSpecificky1Type symbolSpecifickyField;

        private RezervacePolozkaType[] polozkaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RezervaceTypType RezervaceTyp {
            get {
                return this.rezervaceTypField;
            }
            set {
                this.rezervaceTypField = value;
                this.RaisePropertyChanged("RezervaceTyp");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RezervaceDruhType RezervaceDruh {
            get {
                return this.rezervaceDruhField;
            }
            set {
                this.rezervaceDruhField = value;
                this.RaisePropertyChanged("RezervaceDruh");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DokladPuvodniCislo1Type DokladPuvodniCislo {
            get {
                return this.dokladPuvodniCisloField;
            }
            set {
                this.dokladPuvodniCisloField = value;
                this.RaisePropertyChanged("DokladPuvodniCislo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public RozpocetAktualizaceDatumType RozpocetAktualizaceDatum {
            get {
                return this.rozpocetAktualizaceDatumField;
            }
            set {
                this.rozpocetAktualizaceDatumField = value;
                this.RaisePropertyChanged("RozpocetAktualizaceDatum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public Poznamka1Type Poznamka {
            get {
                return this.poznamkaField;
            }
            set {
                this.poznamkaField = value;
                this.RaisePropertyChanged("Poznamka");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public Popis1Type Popis {
            get {
                return this.popisField;
            }
            set {
                this.popisField = value;
                this.RaisePropertyChanged("Popis");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ZakazkaVerejnaCisloEvidencni1Type ZakazkaVerejnaCisloEvidencni {
            get {
                return this.zakazkaVerejnaCisloEvidencniField;
            }
            set {
                this.zakazkaVerejnaCisloEvidencniField = value;
                this.RaisePropertyChanged("ZakazkaVerejnaCisloEvidencni");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public PriznakType KontrolaRidiciPriznak {
            get {
                return this.kontrolaRidiciPriznakField;
            }
            set {
                this.kontrolaRidiciPriznakField = value;
                this.RaisePropertyChanged("KontrolaRidiciPriznak");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public PriznakType RezervaceInkasniPriznak {
            get {
                return this.rezervaceInkasniPriznakField;
            }
            set {
                this.rezervaceInkasniPriznakField = value;
                this.RaisePropertyChanged("RezervaceInkasniPriznak");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public UcetBankovniInkasovanyCisloType UcetBankovniInkasovanyCislo {
            get {
                return this.ucetBankovniInkasovanyCisloField;
            }
            set {
                this.ucetBankovniInkasovanyCisloField = value;
                this.RaisePropertyChanged("UcetBankovniInkasovanyCislo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public OrganizaceInkasujiciUcetBankovniCisloType OrganizaceInkasujiciUcetBankovniCislo {
            get {
                return this.organizaceInkasujiciUcetBankovniCisloField;
            }
            set {
                this.organizaceInkasujiciUcetBankovniCisloField = value;
                this.RaisePropertyChanged("OrganizaceInkasujiciUcetBankovniCislo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public OrganizaceInkasujiciUcetBankaKodType OrganizaceInkasujiciUcetBankaKod {
            get {
                return this.organizaceInkasujiciUcetBankaKodField;
            }
            set {
                this.organizaceInkasujiciUcetBankaKodField = value;
                this.RaisePropertyChanged("OrganizaceInkasujiciUcetBankaKod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public SymbolVariabilni1Type SymbolVariabilni {
            get {
                return this.symbolVariabilniField;
            }
            set {
                this.symbolVariabilniField = value;
                this.RaisePropertyChanged("SymbolVariabilni");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public SymbolSpecificky1Type SymbolSpecificky {
            get {
                return this.symbolSpecifickyField;
            }
            set {
                this.symbolSpecifickyField = value;
                this.RaisePropertyChanged("SymbolSpecificky");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Polozka", Order=14)]
        public RezervacePolozkaType[] Polozka {
            get {
                return this.polozkaField;
            }
            set {
                this.polozkaField = value;
                this.RaisePropertyChanged("Polozka");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
