namespace CYVETO.MileRio.ISDS {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tUpdateDBInput {
        private tDbOwnerInfo dbOldOwnerInfoField;
        private tDbOwnerInfo dbNewOwnerInfoField;
        private System.Nullable<bool> dbApprovedField;
        private bool dbApprovedFieldSpecified;
        private string dbExternRefNumberField;
        
        /// <remarks/>
        public tDbOwnerInfo dbOldOwnerInfo {
            get {
                return this.dbOldOwnerInfoField;
            }
            set {
                this.dbOldOwnerInfoField = value;
            }
        }
        
        /// <remarks/>
        public tDbOwnerInfo dbNewOwnerInfo {
            get {
                return this.dbNewOwnerInfoField;
            }
            set {
                this.dbNewOwnerInfoField = value;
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
