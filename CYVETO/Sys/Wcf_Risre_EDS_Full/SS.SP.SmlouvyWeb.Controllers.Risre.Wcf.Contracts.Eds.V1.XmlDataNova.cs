namespace CYVETO.Sys.Wcf_Risre_EDS_Full {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:Eds:v1")]
    public class DataNovaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PriznakType polozkaUzavreniPriznakField;
        
        private RezervaceViceletaIdentifikaceZmena1Type referenceRezervaceViceletaField;
        
        private SplatnostDatumType splatnostDatumField;
        
        private CastkaType castkaField;
        
        private MistoFinancniType mistoFinancniField;
        
        private ZdrojType zdrojField;
        
        private ParagrafType paragrafField;
        
        private PolozkaRozpoctovaType polozkaRozpoctovaField;
        
        private EdsSmvsAkce1Type edsSmvsAkceField;
        
        private EdsSmvsDokladCislo1Type edsSmvsDokladCisloField;
        
        private StrukturaPrijmovaVydajovaType strukturaPrijmovaVydajovaField;
        
        private Ucel1Type ucelField;
        
        private JednotkaZaznamova1Type jednotkaZaznamovaField;
        
        private JednotkaUzemni1Type jednotkaUzemniField;
        
        private ZnakUcelovy1Type znakUcelovyField;
        
        private PriznakType polozkaVymazPriznakField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PriznakType PolozkaUzavreniPriznak {
            get {
                return this.polozkaUzavreniPriznakField;
            }
            set {
                this.polozkaUzavreniPriznakField = value;
                this.RaisePropertyChanged("PolozkaUzavreniPriznak");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RezervaceViceletaIdentifikaceZmena1Type ReferenceRezervaceViceleta {
            get {
                return this.referenceRezervaceViceletaField;
            }
            set {
                this.referenceRezervaceViceletaField = value;
                this.RaisePropertyChanged("ReferenceRezervaceViceleta");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SplatnostDatumType SplatnostDatum {
            get {
                return this.splatnostDatumField;
            }
            set {
                this.splatnostDatumField = value;
                this.RaisePropertyChanged("SplatnostDatum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public EdsSmvsDokladCislo1Type EdsSmvsDokladCislo {
            get {
                return this.edsSmvsDokladCisloField;
            }
            set {
                this.edsSmvsDokladCisloField = value;
                this.RaisePropertyChanged("EdsSmvsDokladCislo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public JednotkaZaznamova1Type JednotkaZaznamova {
            get {
                return this.jednotkaZaznamovaField;
            }
            set {
                this.jednotkaZaznamovaField = value;
                this.RaisePropertyChanged("JednotkaZaznamova");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public JednotkaUzemni1Type JednotkaUzemni {
            get {
                return this.jednotkaUzemniField;
            }
            set {
                this.jednotkaUzemniField = value;
                this.RaisePropertyChanged("JednotkaUzemni");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public ZnakUcelovy1Type ZnakUcelovy {
            get {
                return this.znakUcelovyField;
            }
            set {
                this.znakUcelovyField = value;
                this.RaisePropertyChanged("ZnakUcelovy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public PriznakType PolozkaVymazPriznak {
            get {
                return this.polozkaVymazPriznakField;
            }
            set {
                this.polozkaVymazPriznakField = value;
                this.RaisePropertyChanged("PolozkaVymazPriznak");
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
