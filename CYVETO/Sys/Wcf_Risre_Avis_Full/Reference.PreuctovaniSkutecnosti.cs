namespace CYVETO.Sys.Wcf_Risre_Avis_Full {
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DavkaPolozkaPreuctovaniSkutecnostiVysledekType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PreuctovaniSkutecnostiOdpovedType preuctovaniSkutecnostiVysledekField;
        
        private string cisloField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PreuctovaniSkutecnostiOdpovedType PreuctovaniSkutecnostiVysledek {
            get {
                return this.preuctovaniSkutecnostiVysledekField;
            }
            set {
                this.preuctovaniSkutecnostiVysledekField = value;
                this.RaisePropertyChanged("PreuctovaniSkutecnostiVysledek");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string Cislo {
            get {
                return this.cisloField;
            }
            set {
                this.cisloField = value;
                this.RaisePropertyChanged("Cislo");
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
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    public class PreuctovaniSkutecnostiOdpovedType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PreuctovaniSkutecnostiIdentifikaceType preuctovaniSkutecnostiIdentifikaceField;
        
        private ZpracovaniHlaseniType zpracovaniVysledekField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PreuctovaniSkutecnostiIdentifikaceType PreuctovaniSkutecnostiIdentifikace {
            get {
                return this.preuctovaniSkutecnostiIdentifikaceField;
            }
            set {
                this.preuctovaniSkutecnostiIdentifikaceField = value;
                this.RaisePropertyChanged("PreuctovaniSkutecnostiIdentifikace");
            }
        }
        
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
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PreuctovaniSkutecnostiIdentifikaceType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PreuctovaniSkutecnostiDokladCisloType dokladCisloField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PreuctovaniSkutecnostiDokladCisloType DokladCislo {
            get {
                return this.dokladCisloField;
            }
            set {
                this.dokladCisloField = value;
                this.RaisePropertyChanged("DokladCislo");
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
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    public class DavkaPolozkaPreuctovaniSkutecnostiType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PreuctovaniSkutecnostiType preuctovaniSkutecnostiField;
        
        private string cisloField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PreuctovaniSkutecnostiType PreuctovaniSkutecnosti {
            get {
                return this.preuctovaniSkutecnostiField;
            }
            set {
                this.preuctovaniSkutecnostiField = value;
                this.RaisePropertyChanged("PreuctovaniSkutecnosti");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string Cislo {
            get {
                return this.cisloField;
            }
            set {
                this.cisloField = value;
                this.RaisePropertyChanged("Cislo");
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
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PreuctovaniSkutecnostiType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PreuctovaniSkutecnostiDruhType druhField;
        
        private PreuctovaniSkutecnostiIdentifikatorExterniType identifikatorExterniField;
        
        private Poznamka1Type poznamkaField;
        
        private DatumType1 datumField;
        
        private PreuctovaniSkutecnostiPolozkaType[] polozkaField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PreuctovaniSkutecnostiDruhType Druh {
            get {
                return this.druhField;
            }
            set {
                this.druhField = value;
                this.RaisePropertyChanged("Druh");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PreuctovaniSkutecnostiIdentifikatorExterniType IdentifikatorExterni {
            get {
                return this.identifikatorExterniField;
            }
            set {
                this.identifikatorExterniField = value;
                this.RaisePropertyChanged("IdentifikatorExterni");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Poznamka1Type Poznamka {
            get {
                return this.poznamkaField;
            }
            set {
                this.poznamkaField = value;
                this.RaisePropertyChanged("Poznamka");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DatumType1 Datum {
            get {
                return this.datumField;
            }
            set {
                this.datumField = value;
                this.RaisePropertyChanged("Datum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Polozka", Order=4)]
        public PreuctovaniSkutecnostiPolozkaType[] Polozka {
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
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PreuctovaniSkutecnostiPolozkaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PreuctovaniSkutecnostiPolozkaCisloType cisloField;
        
        private PriznakType odesilatelField;

        private PriznakType prijemceField;

        private CastkaType castkaField;

        private PreuctovaniSkutecnostiPolozkaTextType textField;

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

        private RezervaceCislo1Type rezervaceCisloField;
        
        private RezervacePolozkaCisloType rezervacePolozkaCisloField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PreuctovaniSkutecnostiPolozkaCisloType Cislo {
            get {
                return this.cisloField;
            }
            set {
                this.cisloField = value;
                this.RaisePropertyChanged("Cislo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PriznakType Odesilatel {
            get {
                return this.odesilatelField;
            }
            set {
                this.odesilatelField = value;
                this.RaisePropertyChanged("Odesilatel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PriznakType Prijemce {
            get {
                return this.prijemceField;
            }
            set {
                this.prijemceField = value;
                this.RaisePropertyChanged("Prijemce");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public PreuctovaniSkutecnostiPolozkaTextType Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.RaisePropertyChanged("Text");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public MistoFinancniType MistoFinancni {
            get {
                return this.mistoFinancniField;
            }
            set {
                this.mistoFinancniField = value;
                this.RaisePropertyChanged("MistoFinancni");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ZdrojType Zdroj {
            get {
                return this.zdrojField;
            }
            set {
                this.zdrojField = value;
                this.RaisePropertyChanged("Zdroj");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public PolozkaRozpoctovaType PolozkaRozpoctova {
            get {
                return this.polozkaRozpoctovaField;
            }
            set {
                this.polozkaRozpoctovaField = value;
                this.RaisePropertyChanged("PolozkaRozpoctova");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public EdsSmvsAkce1Type EdsSmvsAkce {
            get {
                return this.edsSmvsAkceField;
            }
            set {
                this.edsSmvsAkceField = value;
                this.RaisePropertyChanged("EdsSmvsAkce");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public RezervaceCislo1Type RezervaceCislo {
            get {
                return this.rezervaceCisloField;
            }
            set {
                this.rezervaceCisloField = value;
                this.RaisePropertyChanged("RezervaceCislo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public RezervacePolozkaCisloType RezervacePolozkaCislo {
            get {
                return this.rezervacePolozkaCisloField;
            }
            set {
                this.rezervacePolozkaCisloField = value;
                this.RaisePropertyChanged("RezervacePolozkaCislo");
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
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DavkaPreuctovaniSkutecnostiType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DavkaIdExterniType davkaIdExterniField;
        
        private DavkaPolozkaPreuctovaniSkutecnostiType[] polozkaField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DavkaIdExterniType DavkaIdExterni {
            get {
                return this.davkaIdExterniField;
            }
            set {
                this.davkaIdExterniField = value;
                this.RaisePropertyChanged("DavkaIdExterni");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Polozka", Order=1)]
        public DavkaPolozkaPreuctovaniSkutecnostiType[] Polozka {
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
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RezervaceStavType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RezervaceCislo1Type rezervaceCisloField;
        
        private RozpocetAktualizaceDatumType rozpocetAktualizaceDatumField;
        
        private DatumCasType1 zalozeniDatumCasField;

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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RozpocetAktualizaceDatumType RozpocetAktualizaceDatum {
            get {
                return this.rozpocetAktualizaceDatumField;
            }
            set {
                this.rozpocetAktualizaceDatumField = value;
                this.RaisePropertyChanged("RozpocetAktualizaceDatum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DatumCasType1 ZalozeniDatumCas {
            get {
                return this.zalozeniDatumCasField;
            }
            set {
                this.zalozeniDatumCasField = value;
                this.RaisePropertyChanged("ZalozeniDatumCas");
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
