namespace CYVETO.MileRio.ISDS {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tCreateDBPFOInfoInput {
        private tDbOwnerInfo dbOwnerInfoField;
        private tDbUsersArray dbPrimaryUsersField;
        private string dbFormerNamesField;
        private string dbUpperDBIdField;
        private string dbCEOLabelField;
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
        public tDbUsersArray dbPrimaryUsers {
            get {
                return this.dbPrimaryUsersField;
            }
            set {
                this.dbPrimaryUsersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dbFormerNames {
            get {
                return this.dbFormerNamesField;
            }
            set {
                this.dbFormerNamesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dbUpperDBId {
            get {
                return this.dbUpperDBIdField;
            }
            set {
                this.dbUpperDBIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dbCEOLabel {
            get {
                return this.dbCEOLabelField;
            }
            set {
                this.dbCEOLabelField = value;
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
