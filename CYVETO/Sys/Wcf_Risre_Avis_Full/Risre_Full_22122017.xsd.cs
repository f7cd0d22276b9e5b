namespace CYVETO.Sys.Wcf_Risre_Avis_Full {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    public partial class RezervaceDokladPolozkaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RezervacePolozkaCisloType cisloField;
        
        private RezervaceViceletaIdentifikaceType referenceRezervaceViceletaField;
        
        private PriznakType uzavreniPriznakField;
        
        private SplatnostDatumType splatnostDatumField;
        
        private CastkaType castkaField;
        
        private CastkaType cerpaniCastkaField;
        
        private RezervacePolozkaText1Type textField;
        
        private MistoFinancniType mistoFinancniField;
        
        private ZdrojType zdrojField;
        
        private ParagrafType paragrafField;
        
        private PolozkaRozpoctovaType polozkaRozpoctovaField;
        
        private EdsSmvsAkce1Type edsSmvsAkceField;
        
        private StrukturaPrijmovaVydajovaType strukturaPrijmovaVydajovaField;
        
        private Ucel1Type ucelField;
        
        private JednotkaZaznamova1Type jednotkaZaznamovaField;
        
        private JednotkaUzemni1Type jednotkaUzemniField;
        
        private ZnakUcelovy1Type znakUcelovyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RezervacePolozkaCisloType Cislo {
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
        public RezervaceViceletaIdentifikaceType ReferenceRezervaceViceleta {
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
        public PriznakType UzavreniPriznak {
            get {
                return this.uzavreniPriznakField;
            }
            set {
                this.uzavreniPriznakField = value;
                this.RaisePropertyChanged("UzavreniPriznak");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public CastkaType CerpaniCastka {
            get {
                return this.cerpaniCastkaField;
            }
            set {
                this.cerpaniCastkaField = value;
                this.RaisePropertyChanged("CerpaniCastka");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public RezervacePolozkaText1Type Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.RaisePropertyChanged("Text");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public ZnakUcelovy1Type ZnakUcelovy {
            get {
                return this.znakUcelovyField;
            }
            set {
                this.znakUcelovyField = value;
                this.RaisePropertyChanged("ZnakUcelovy");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    public partial class RezervaceViceletaIdentifikaceType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RezervaceCislo1Type cisloField;
        
        private RezervacePolozkaCisloType polozkaCisloField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RezervaceCislo1Type Cislo {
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
        public RezervacePolozkaCisloType PolozkaCislo {
            get {
                return this.polozkaCisloField;
            }
            set {
                this.polozkaCisloField = value;
                this.RaisePropertyChanged("PolozkaCislo");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    public partial class RezervaceDokladType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RezervaceCislo1Type rezervaceCisloField;
        
        private RezervaceTypType rezervaceTypField;
        
        private RezervaceDruhType rezervaceDruhField;
        
        private PriznakType uzavreniPriznakField;
        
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
        
        private RezervaceDokladPolozkaType[] polozkaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RezervaceCislo1Type RezervaceCislo {
            get {
                return this.rezervaceCisloField;
            }
            set {
                this.rezervaceCisloField = value;
                this.RaisePropertyChanged("RezervaceCislo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public PriznakType UzavreniPriznak {
            get {
                return this.uzavreniPriznakField;
            }
            set {
                this.uzavreniPriznakField = value;
                this.RaisePropertyChanged("UzavreniPriznak");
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
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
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
        [System.Xml.Serialization.XmlElementAttribute("Polozka", Order=16)]
        public RezervaceDokladPolozkaType[] Polozka {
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    public partial class RezervaceVypisType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RezervaceDokladType rezervaceDokladField;
        
        private RezervaceStavType[] seznamRezervaceStavField;
        
        private ZpracovaniHlaseniType zpracovaniVysledekField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RezervaceDokladType RezervaceDoklad {
            get {
                return this.rezervaceDokladField;
            }
            set {
                this.rezervaceDokladField = value;
                this.RaisePropertyChanged("RezervaceDoklad");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("RezervaceStav", IsNullable=false)]
        public RezervaceStavType[] SeznamRezervaceStav {
            get {
                return this.seznamRezervaceStavField;
            }
            set {
                this.seznamRezervaceStavField = value;
                this.RaisePropertyChanged("SeznamRezervaceStav");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    public partial class RezervaceDotazType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TextType[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DokladPuvodniCislo", typeof(DokladPuvodniCislo1Type), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("MistoFinancni", typeof(MistoFinancniType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RezervaceCislo", typeof(RezervaceCislo1Type), Order=0)]
        public TextType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.RaisePropertyChanged("Items");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    public partial class RezervaceZmenaOdpovedType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PriznakType rezervaceAktualizovanaPriznakField;
        
        private ZpracovaniHlaseniType zpracovaniVysledekField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PriznakType RezervaceAktualizovanaPriznak {
            get {
                return this.rezervaceAktualizovanaPriznakField;
            }
            set {
                this.rezervaceAktualizovanaPriznakField = value;
                this.RaisePropertyChanged("RezervaceAktualizovanaPriznak");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    public partial class RezervaceViceletaIdentifikaceZmenaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RezervaceCisloType cisloField;
        
        private RezervacePolozkaCisloType polozkaCisloField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RezervaceCisloType Cislo {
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
        public RezervacePolozkaCisloType PolozkaCislo {
            get {
                return this.polozkaCisloField;
            }
            set {
                this.polozkaCisloField = value;
                this.RaisePropertyChanged("PolozkaCislo");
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
