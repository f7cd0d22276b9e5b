#pragma warning disable 1591

namespace CYVETO.Sys.Wcf_Risre_EDS_Full {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:Eds:v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class RozpocetCerpaniType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RozpocetCerpaniIdType idField;
        
        private DatumType1 zpracovaniDatumField;
        
        private DatumType1 cerpaniDatumField;
        
        private DatumType1 vypisDatumField;
        
        private MistoFinancniType mistoFinancniField;
        
        private ZdrojType zdrojField;
        
        private ParagrafType paragrafField;
        
        private PolozkaRozpoctovaType polozkaRozpoctovaField;
        
        private StrukturaPrijmovaVydajovaType strukturaPrijmovaVydajovaField;
        
        private EdsSmvsAkce1Type edsSmvsAkceField;
        
        private Ucel1Type ucelField;
        
        private JednotkaZaznamova1Type jednotkaZaznamovaField;
        
        private JednotkaUzemni1Type jednotkaUzemniField;
        
        private ZnakUcelovy1Type znakUcelovyField;
        
        private CastkaType castkaField;
        
        private RezervacePolozkaOdkazType rezervaceField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RozpocetCerpaniIdType Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DatumType1 ZpracovaniDatum {
            get {
                return this.zpracovaniDatumField;
            }
            set {
                this.zpracovaniDatumField = value;
                this.RaisePropertyChanged("ZpracovaniDatum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DatumType1 CerpaniDatum {
            get {
                return this.cerpaniDatumField;
            }
            set {
                this.cerpaniDatumField = value;
                this.RaisePropertyChanged("CerpaniDatum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DatumType1 VypisDatum {
            get {
                return this.vypisDatumField;
            }
            set {
                this.vypisDatumField = value;
                this.RaisePropertyChanged("VypisDatum");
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public RezervacePolozkaOdkazType Rezervace {
            get {
                return this.rezervaceField;
            }
            set {
                this.rezervaceField = value;
                this.RaisePropertyChanged("Rezervace");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:Eds:v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThrough()]
    public partial class RozpocetCerpaniDataType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DatumCasType1 exportDatumCasField;
        
        private RozpocetCerpaniType[] polozkaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DatumCasType1 ExportDatumCas {
            get {
                return this.exportDatumCasField;
            }
            set {
                this.exportDatumCasField = value;
                this.RaisePropertyChanged("ExportDatumCas");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Polozka", Order=1)]
        public RozpocetCerpaniType[] Polozka {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:Rkd:v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DataKmenovaRozpoctovaUkazatelZavaznyCiselnikType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PolozkaUkazatelZavaznyType[] polozkaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Polozka", Order=0)]
        public PolozkaUkazatelZavaznyType[] Polozka {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:Rkd:v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PolozkaUkazatelZavaznyType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private KapitolaType kapitolaField;
        
        private UkazatelZavaznyType ukazatelZavaznyField;
        
        private UkazatelZavaznyTypType typField;
        
        private UkazatelZavaznyType nadrizenyField;
        
        private RadkaFinancniType radkaFinancniField;
        
        private KlicTridiciType klicTridiciField;
        
        private TextType2[] textField;
        
        private DatumPlatnostiType datumPlatnostiOdField;
        
        private DatumPlatnostiType datumPlatnostiDoField;
        
        private DatumCasUdrzbaPosledniType datumCasUdrzbaPosledniField;
        
        private UkazatelZavaznyAlgoritmusPolozkaType[] algoritmusField;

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
        public UkazatelZavaznyType UkazatelZavazny {
            get {
                return this.ukazatelZavaznyField;
            }
            set {
                this.ukazatelZavaznyField = value;
                this.RaisePropertyChanged("UkazatelZavazny");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public UkazatelZavaznyTypType Typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
                this.RaisePropertyChanged("Typ");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public UkazatelZavaznyType Nadrizeny {
            get {
                return this.nadrizenyField;
            }
            set {
                this.nadrizenyField = value;
                this.RaisePropertyChanged("Nadrizeny");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public RadkaFinancniType RadkaFinancni {
            get {
                return this.radkaFinancniField;
            }
            set {
                this.radkaFinancniField = value;
                this.RaisePropertyChanged("RadkaFinancni");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public KlicTridiciType KlicTridici {
            get {
                return this.klicTridiciField;
            }
            set {
                this.klicTridiciField = value;
                this.RaisePropertyChanged("KlicTridici");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Text", Order=6)]
        public TextType2[] Text {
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
        public DatumPlatnostiType DatumPlatnostiOd {
            get {
                return this.datumPlatnostiOdField;
            }
            set {
                this.datumPlatnostiOdField = value;
                this.RaisePropertyChanged("DatumPlatnostiOd");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public DatumPlatnostiType DatumPlatnostiDo {
            get {
                return this.datumPlatnostiDoField;
            }
            set {
                this.datumPlatnostiDoField = value;
                this.RaisePropertyChanged("DatumPlatnostiDo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public DatumCasUdrzbaPosledniType DatumCasUdrzbaPosledni {
            get {
                return this.datumCasUdrzbaPosledniField;
            }
            set {
                this.datumCasUdrzbaPosledniField = value;
                this.RaisePropertyChanged("DatumCasUdrzbaPosledni");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Algoritmus", Order=10)]
        public UkazatelZavaznyAlgoritmusPolozkaType[] Algoritmus {
            get {
                return this.algoritmusField;
            }
            set {
                this.algoritmusField = value;
                this.RaisePropertyChanged("Algoritmus");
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TextType", Namespace="urn:cz:mfcr:iissp:schemas:Risre:Rkd:v1")]
    public partial class TextType2 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DataKmenovaRozpoctovaNazev20Type nazevField;
        
        private DataKmenovaRozpoctovaPopis60Type popisField;
        
        private DataKmenovaRozpoctovaPopis255Type popisDlouhyField;
        
        private System.DateTime datumPlatnostiOdField;
        
        private System.DateTime datumPlatnostiDoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DataKmenovaRozpoctovaNazev20Type Nazev {
            get {
                return this.nazevField;
            }
            set {
                this.nazevField = value;
                this.RaisePropertyChanged("Nazev");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DataKmenovaRozpoctovaPopis60Type Popis {
            get {
                return this.popisField;
            }
            set {
                this.popisField = value;
                this.RaisePropertyChanged("Popis");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DataKmenovaRozpoctovaPopis255Type PopisDlouhy {
            get {
                return this.popisDlouhyField;
            }
            set {
                this.popisDlouhyField = value;
                this.RaisePropertyChanged("PopisDlouhy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime DatumPlatnostiOd {
            get {
                return this.datumPlatnostiOdField;
            }
            set {
                this.datumPlatnostiOdField = value;
                this.RaisePropertyChanged("DatumPlatnostiOd");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime DatumPlatnostiDo {
            get {
                return this.datumPlatnostiDoField;
            }
            set {
                this.datumPlatnostiDoField = value;
                this.RaisePropertyChanged("DatumPlatnostiDo");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:Rkd:v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UkazatelZavaznyAlgoritmusPolozkaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ZnamenkoType znamenkoField;
        
        private PolozkaRozpoctovaType polozkaRozpoctovaField;
        
        private MistoFinancniType mistoFinancniField;
        
        private ZdrojType zdrojField;
        
        private ParagrafType paragrafField;
        
        private EdsSmvsAkceType edsSmvsAkceField;
        
        private StrukturaPrijmovaVydajovaType strukturaPrijmovaVydajovaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ZnamenkoType Znamenko {
            get {
                return this.znamenkoField;
            }
            set {
                this.znamenkoField = value;
                this.RaisePropertyChanged("Znamenko");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public EdsSmvsAkceType EdsSmvsAkce {
            get {
                return this.edsSmvsAkceField;
            }
            set {
                this.edsSmvsAkceField = value;
                this.RaisePropertyChanged("EdsSmvsAkce");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public StrukturaPrijmovaVydajovaType StrukturaPrijmovaVydajova {
            get {
                return this.strukturaPrijmovaVydajovaField;
            }
            set {
                this.strukturaPrijmovaVydajovaField = value;
                this.RaisePropertyChanged("StrukturaPrijmovaVydajova");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:Rkd:v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DataKmenovaRozpoctovaJednotkaZaznamovaCiselnikType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PolozkaJednotkaZaznamovaType[] polozkaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Polozka", Order=0)]
        public PolozkaJednotkaZaznamovaType[] Polozka {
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

#pragma warning restore 1591
