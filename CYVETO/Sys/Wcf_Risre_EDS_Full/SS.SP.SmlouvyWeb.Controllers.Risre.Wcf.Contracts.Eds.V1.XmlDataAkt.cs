namespace CYVETO.Sys.Wcf_Risre_EDS_Full {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:Eds:v1")]
    public class RezervaceDataAktPolozkaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RezervacePolozkaCisloType cisloField;
        
        private DataNovaType dataNovaField;
        
        private DataPuvodniType dataPuvodniField;
        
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
        public DataNovaType DataNova {
            get {
                return this.dataNovaField;
            }
            set {
                this.dataNovaField = value;
                this.RaisePropertyChanged("DataNova");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DataPuvodniType DataPuvodni {
            get {
                return this.dataPuvodniField;
            }
            set {
                this.dataPuvodniField = value;
                this.RaisePropertyChanged("DataPuvodni");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:mfcr:iissp:schemas:Risre:Eds:v1")]
    public class RezervaceDataAktType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RezervaceCislo1Type rezervaceCisloField;
        
        private DokladDatumType dokladDatumField;
        
        private RezervaceTypType rezervaceTypField;
        
        private RezervaceDataAktPolozkaType[] polozkaField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute("Polozka", Order=3)]
        public RezervaceDataAktPolozkaType[] Polozka {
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
