namespace CYVETO.Sys.Wcf_Risre_Avis_Full {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    public partial class DokladRozpoctovyStavType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private KapitolaType kapitolaField;
        
        private RokType rokField;
        
        private RozpoctoveOpatreniCisloType rozpoctoveOpatreniCisloField;
        
        private DokladDatumType dokladDatumField;
        
        private DokladStatusType dokladStatusField;
        
        private DokladDruhType dokladDruhField;
        
        private RozpoctoveOpatreniCisloType rozpoctoveOpatreniCisloKapitolaField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DokladDatumType DokladDatum {
            get {
                return this.dokladDatumField;
            }
            set {
                this.dokladDatumField = value;
                this.RaisePropertyChanged("DokladDatum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public DokladStatusType DokladStatus {
            get {
                return this.dokladStatusField;
            }
            set {
                this.dokladStatusField = value;
                this.RaisePropertyChanged("DokladStatus");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public DokladDruhType DokladDruh {
            get {
                return this.dokladDruhField;
            }
            set {
                this.dokladDruhField = value;
                this.RaisePropertyChanged("DokladDruh");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public RozpoctoveOpatreniCisloType RozpoctoveOpatreniCisloKapitola {
            get {
                return this.rozpoctoveOpatreniCisloKapitolaField;
            }
            set {
                this.rozpoctoveOpatreniCisloKapitolaField = value;
                this.RaisePropertyChanged("RozpoctoveOpatreniCisloKapitola");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    public partial class RozpoctoveOpatreniOdpovedType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DokladRozpoctovyStavType dokladRozpoctovyStavField;
        
        private ZpracovaniHlaseniType zpracovaniVysledekField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DokladRozpoctovyStavType DokladRozpoctovyStav {
            get {
                return this.dokladRozpoctovyStavField;
            }
            set {
                this.dokladRozpoctovyStavField = value;
                this.RaisePropertyChanged("DokladRozpoctovyStav");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    public partial class RozpoctoveOpatreniType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private KapitolaType kapitolaField;
        
        private RokType rokField;
        
        private DokladPuvodniCislo1Type dokladPuvodniCisloField;
        
        private DokladDatumType dokladPuvodniDatumField;
        
        private DokladDatumType dokladDatumZaneseniEvidenceChronologickaField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DokladDatumType DokladPuvodniDatum {
            get {
                return this.dokladPuvodniDatumField;
            }
            set {
                this.dokladPuvodniDatumField = value;
                this.RaisePropertyChanged("DokladPuvodniDatum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public DokladDatumType DokladDatumZaneseniEvidenceChronologicka {
            get {
                return this.dokladDatumZaneseniEvidenceChronologickaField;
            }
            set {
                this.dokladDatumZaneseniEvidenceChronologickaField = value;
                this.RaisePropertyChanged("DokladDatumZaneseniEvidenceChronologicka");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public OperaceTypType OperaceTyp {
            get {
                return this.operaceTypField;
            }
            set {
                this.operaceTypField = value;
                this.RaisePropertyChanged("OperaceTyp");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CisloJednaciType CisloJednaciOrganizacniSlozkaStatu {
            get {
                return this.cisloJednaciOrganizacniSlozkaStatuField;
            }
            set {
                this.cisloJednaciOrganizacniSlozkaStatuField = value;
                this.RaisePropertyChanged("CisloJednaciOrganizacniSlozkaStatu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public CisloJednaciType CisloJednaciKapitola {
            get {
                return this.cisloJednaciKapitolaField;
            }
            set {
                this.cisloJednaciKapitolaField = value;
                this.RaisePropertyChanged("CisloJednaciKapitola");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public PracovnikOrganizacniSlozkaStatuType PracovnikOrganizacniSlozkaStatu {
            get {
                return this.pracovnikOrganizacniSlozkaStatuField;
            }
            set {
                this.pracovnikOrganizacniSlozkaStatuField = value;
                this.RaisePropertyChanged("PracovnikOrganizacniSlozkaStatu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public PracovnikKapitolaType PracovnikKapitola {
            get {
                return this.pracovnikKapitolaField;
            }
            set {
                this.pracovnikKapitolaField = value;
                this.RaisePropertyChanged("PracovnikKapitola");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public DokladTextType DokladText {
            get {
                return this.dokladTextField;
            }
            set {
                this.dokladTextField = value;
                this.RaisePropertyChanged("DokladText");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public TextDoprovodnyType TextDoprovodny {
            get {
                return this.textDoprovodnyField;
            }
            set {
                this.textDoprovodnyField = value;
                this.RaisePropertyChanged("TextDoprovodny");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public AplikaceHlavickaCisloType AplikaceHlavickaCislo {
            get {
                return this.aplikaceHlavickaCisloField;
            }
            set {
                this.aplikaceHlavickaCisloField = value;
                this.RaisePropertyChanged("AplikaceHlavickaCislo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public AplikaceHlavickaRokType AplikaceHlavickaRok {
            get {
                return this.aplikaceHlavickaRokField;
            }
            set {
                this.aplikaceHlavickaRokField = value;
                this.RaisePropertyChanged("AplikaceHlavickaRok");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public DokladOpravnyCisloType DokladOpravnyCislo {
            get {
                return this.dokladOpravnyCisloField;
            }
            set {
                this.dokladOpravnyCisloField = value;
                this.RaisePropertyChanged("DokladOpravnyCislo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Polozka", Order=15)]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:v1")]
    public partial class RisreZpravaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("RezervaceVypis", typeof(RezervaceVypisType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RezervaceOdpoved", typeof(RezervaceOdpovedType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RezervaceZmena", typeof(RezervaceZmenaType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RozpocetCerpaniStavPozadavek", typeof(RozpocetCerpaniStavPozadavekType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RozpocetStavPozadavek", typeof(RozpocetStavPozadavekType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RozpocetCerpaniStavOdpoved", typeof(RozpocetCerpaniStavOdpovedType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ZpracovaniChyba", typeof(ZpracovaniHlaseniType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RozpoctoveOpatreniOdpoved", typeof(RozpoctoveOpatreniOdpovedType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RezervaceZmenaOdpoved", typeof(RezervaceZmenaOdpovedType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RozpoctoveOpatreniDotaz", typeof(RozpoctoveOpatreniIdentifikaceType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RozpoctoveOpatreni", typeof(RozpoctoveOpatreniType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RozpoctoveOpatreniVypis", typeof(RozpoctoveOpatreniVypisType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RozpocetStavOdpoved", typeof(RozpocetStavOdpovedType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("DavkaDotaz", typeof(DavkaDotazType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("DavkaOdpoved", typeof(DavkaOdpovedType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("DavkaPreuctovaniSkutecnosti", typeof(DavkaPreuctovaniSkutecnostiType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("DavkaPreuctovaniSkutecnostiVysledek", typeof(DavkaPreuctovaniSkutecnostiVysledekType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PreuctovaniSkutecnosti", typeof(PreuctovaniSkutecnostiType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PreuctovaniSkutecnostiOdpoved", typeof(PreuctovaniSkutecnostiOdpovedType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Rezervace", typeof(RezervaceType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RezervaceDotaz", typeof(RezervaceDotazType), Order=0)]
        public object Item {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Messaging:v1")]
    public partial class SequenceType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private MessageIdType sequenceIdField;
        
        private string partNumberField;
        
        private string partCountField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MessageIdType SequenceId {
            get {
                return this.sequenceIdField;
            }
            set {
                this.sequenceIdField = value;
                this.RaisePropertyChanged("SequenceId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=1)]
        public string PartNumber {
            get {
                return this.partNumberField;
            }
            set {
                this.partNumberField = value;
                this.RaisePropertyChanged("PartNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=2)]
        public string PartCount {
            get {
                return this.partCountField;
            }
            set {
                this.partCountField = value;
                this.RaisePropertyChanged("PartCount");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Messaging:v1")]
    public partial class AuthenticationType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TextType1 identificationField;
        
        private TextType1 passwordField;
        
        private TextType1 methodField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TextType1 Identification {
            get {
                return this.identificationField;
            }
            set {
                this.identificationField = value;
                this.RaisePropertyChanged("Identification");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TextType1 Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TextType1 Method {
            get {
                return this.methodField;
            }
            set {
                this.methodField = value;
                this.RaisePropertyChanged("Method");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Messaging:v1")]
    public partial class RecipientSubjectType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private IdentifikatorType itemField;
        
        private SubjectUnitIdType subjectUnitIdField;
        
        private TextType subjectNameField;
        
        private ModuleType moduleField;
        
        private PersonType responsiblePersonField;
        
        [System.Xml.Serialization.XmlElementAttribute("IC", typeof(SubjektICOType), Order=0, Namespace="urn:cz:mfcr:iissp:schemas:Common:v1")]
        [System.Xml.Serialization.XmlElementAttribute("SubjectId", typeof(SubjectIdType), Order=0, Namespace="urn:cz:mfcr:iissp:schemas:Common:v1")]
        public IdentifikatorType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Namespace="urn:cz:mfcr:iissp:schemas:Common:v1")]
        public SubjectUnitIdType SubjectUnitId {
            get {
                return this.subjectUnitIdField;
            }
            set {
                this.subjectUnitIdField = value;
                this.RaisePropertyChanged("SubjectUnitId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Namespace="urn:cz:mfcr:iissp:schemas:Common:v1")]
        public TextType SubjectName {
            get {
                return this.subjectNameField;
            }
            set {
                this.subjectNameField = value;
                this.RaisePropertyChanged("SubjectName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3, Namespace="urn:cz:mfcr:iissp:schemas:Common:v1")]
        public ModuleType Module {
            get {
                return this.moduleField;
            }
            set {
                this.moduleField = value;
                this.RaisePropertyChanged("Module");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4, Namespace="urn:cz:mfcr:iissp:schemas:Common:v1")]
        public PersonType ResponsiblePerson {
            get {
                return this.responsiblePersonField;
            }
            set {
                this.responsiblePersonField = value;
                this.RaisePropertyChanged("ResponsiblePerson");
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
