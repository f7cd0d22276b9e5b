namespace CYVETO.Sys.Wcf_Risre_EDS_Full {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Messaging:v1")]
    public partial class SenderSubjectType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private IdentifikatorType itemField;
        
        private SubjectUnitIdType subjectUnitIdField;
        
        private TextType subjectNameField;
        
        private ModuleType moduleField;
        
        private PersonType responsiblePersonField;
        
        [System.Xml.Serialization.XmlElementAttribute("IC", typeof(SubjektICOType), Namespace="urn:cz:mfcr:iissp:schemas:Common:v1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("SubjectId", typeof(SubjectIdType), Namespace="urn:cz:mfcr:iissp:schemas:Common:v1", Order=0)]
        public IdentifikatorType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Common:v1", Order=1)]
        public SubjectUnitIdType SubjectUnitId {
            get {
                return this.subjectUnitIdField;
            }
            set {
                this.subjectUnitIdField = value;
                this.RaisePropertyChanged("SubjectUnitId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Common:v1", Order=2)]
        public TextType SubjectName {
            get {
                return this.subjectNameField;
            }
            set {
                this.subjectNameField = value;
                this.RaisePropertyChanged("SubjectName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Common:v1", Order=3)]
        public ModuleType Module {
            get {
                return this.moduleField;
            }
            set {
                this.moduleField = value;
                this.RaisePropertyChanged("Module");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Common:v1", Order=4)]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Messaging:v1")]
    public partial class EnvelopeHeaderType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private MessageIdType transactionIdField;
        
        private MessageIdType referenceTransactionIdField;
        
        private DatumCasType dateTimeCreatedField;
        
        private SenderSubjectType senderField;
        
        private RecipientSubjectType recipientField;
        
        private AuthenticationType authenticationField;
        
        private SequenceType sequenceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Common:v1", Order=0)]
        public MessageIdType TransactionId {
            get {
                return this.transactionIdField;
            }
            set {
                this.transactionIdField = value;
                this.RaisePropertyChanged("TransactionId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Common:v1", Order=1)]
        public MessageIdType ReferenceTransactionId {
            get {
                return this.referenceTransactionIdField;
            }
            set {
                this.referenceTransactionIdField = value;
                this.RaisePropertyChanged("ReferenceTransactionId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DatumCasType DateTimeCreated {
            get {
                return this.dateTimeCreatedField;
            }
            set {
                this.dateTimeCreatedField = value;
                this.RaisePropertyChanged("DateTimeCreated");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public SenderSubjectType Sender {
            get {
                return this.senderField;
            }
            set {
                this.senderField = value;
                this.RaisePropertyChanged("Sender");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public RecipientSubjectType Recipient {
            get {
                return this.recipientField;
            }
            set {
                this.recipientField = value;
                this.RaisePropertyChanged("Recipient");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public AuthenticationType Authentication {
            get {
                return this.authenticationField;
            }
            set {
                this.authenticationField = value;
                this.RaisePropertyChanged("Authentication");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public SequenceType Sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
                this.RaisePropertyChanged("Sequence");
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

namespace CYVETO.Sys.Wcf_Risre_EDS_Full {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SI_E11_INBOXRqst_OUTSyncRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Messaging:v1", Order=0)]
        public EnvelopeType Envelope;
        
        public SI_E11_INBOXRqst_OUTSyncRequest() {
        }
        
        public SI_E11_INBOXRqst_OUTSyncRequest(EnvelopeType Envelope) {
            this.Envelope = Envelope;
        }
    }
}
