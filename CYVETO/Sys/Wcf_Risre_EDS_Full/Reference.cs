namespace CYVETO.Sys.Wcf_Risre_EDS_Full {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Messaging:v1")]
    [System.Xml.Serialization.XmlRootAttribute("EnvelopeBody")]
    public partial class EnvelopeBodyType : object, System.ComponentModel.INotifyPropertyChanged {
        private object itemField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Inbox", typeof(InboxType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ZpravaRisreEds", typeof(ZpravaRisreEdsType), Namespace="urn:cz:mfcr:iissp:schemas:Risre:Eds:v1", Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("ID");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Messaging:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Envelope")]
    public partial class EnvelopeType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private EnvelopeHeaderType envelopeHeaderField;
        
        private EnvelopeBodyType envelopeBodyField;
        
        private EnvelopeFooterType envelopeFooterField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EnvelopeHeaderType EnvelopeHeader {
            get {
                return this.envelopeHeaderField;
            }
            set {
                this.envelopeHeaderField = value;
                this.RaisePropertyChanged("EnvelopeHeader");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public EnvelopeBodyType EnvelopeBody {
            get {
                return this.envelopeBodyField;
            }
            set {
                this.envelopeBodyField = value;
                this.RaisePropertyChanged("EnvelopeBody");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public EnvelopeFooterType EnvelopeFooter {
            get {
                return this.envelopeFooterField;
            }
            set {
                this.envelopeFooterField = value;
                this.RaisePropertyChanged("EnvelopeFooter");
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
