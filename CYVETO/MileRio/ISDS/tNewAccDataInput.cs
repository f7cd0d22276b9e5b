namespace CYVETO.MileRio.ISDS {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tNewAccDataInput {
        private tDbOwnerInfo dbOwnerInfoField;
        private tDbUserInfo dbUserInfoField;
        private bool dbFeePaidField;
        private bool dbVirtualField;
        private bool dbVirtualFieldSpecified;
        private System.Nullable<bool> dbApprovedField;
        private bool dbApprovedFieldSpecified;
        private string dbExternRefNumberField;
        
        /// <remarks/>
        public tDbOwnerInfo dbOwnerInfo {
            get {
                return this.dbOwnerInfoField;
            }
            set {
                this.dbOwnerInfoField = value;
            }
        }
        
        /// <remarks/>
        public tDbUserInfo dbUserInfo {
            get {
                return this.dbUserInfoField;
            }
            set {
                this.dbUserInfoField = value;
            }
        }
        
        /// <remarks/>
        public bool dbFeePaid {
            get {
                return this.dbFeePaidField;
            }
            set {
                this.dbFeePaidField = value;
            }
        }
        
        /// <remarks/>
        public bool dbVirtual {
            get {
                return this.dbVirtualField;
            }
            set {
                this.dbVirtualField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dbVirtualSpecified {
            get {
                return this.dbVirtualFieldSpecified;
            }
            set {
                this.dbVirtualFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> dbApproved {
            get {
                return this.dbApprovedField;
            }
            set {
                this.dbApprovedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dbApprovedSpecified {
            get {
                return this.dbApprovedFieldSpecified;
            }
            set {
                this.dbApprovedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dbExternRefNumber {
            get {
                return this.dbExternRefNumberField;
            }
            set {
                this.dbExternRefNumberField = value;
            }
        }
    }
}
