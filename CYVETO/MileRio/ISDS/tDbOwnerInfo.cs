namespace CYVETO.MileRio.ISDS {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tDbOwnerInfo {
        private string dbIDField;
        private System.Nullable<tDbType> dbTypeField;
        private string icField;
        private string pnFirstNameField;
        private string pnMiddleNameField;
        private string pnLastNameField;
        private string pnLastNameAtBirthField;
        private string firmNameField;
        private System.Nullable<System.DateTime> biDateField;
        private string biCityField;
        private string biCountyField;
        private string biStateField;
        private string adCityField;
        private string adStreetField;
        private string adNumberInStreetField;
        private string adNumberInMunicipalityField;
        private string adZipCodeField;
        private string adStateField;
        private string nationalityField;
        private string emailField;
        private string telNumberField;
        private string identifierField;
        private string registryCodeField;
        private string dbStateField;
        private System.Nullable<bool> dbEffectiveOVMField;
        private System.Nullable<bool> dbOpenAddressingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dbID {
            get {
                return this.dbIDField;
            }
            set {
                this.dbIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<tDbType> dbType {
            get {
                return this.dbTypeField;
            }
            set {
                this.dbTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ic {
            get {
                return this.icField;
            }
            set {
                this.icField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pnFirstName {
            get {
                return this.pnFirstNameField;
            }
            set {
                this.pnFirstNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pnMiddleName {
            get {
                return this.pnMiddleNameField;
            }
            set {
                this.pnMiddleNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pnLastName {
            get {
                return this.pnLastNameField;
            }
            set {
                this.pnLastNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pnLastNameAtBirth {
            get {
                return this.pnLastNameAtBirthField;
            }
            set {
                this.pnLastNameAtBirthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string firmName {
            get {
                return this.firmNameField;
            }
            set {
                this.firmNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> biDate {
            get {
                return this.biDateField;
            }
            set {
                this.biDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string biCity {
            get {
                return this.biCityField;
            }
            set {
                this.biCityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string biCounty {
            get {
                return this.biCountyField;
            }
            set {
                this.biCountyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string biState {
            get {
                return this.biStateField;
            }
            set {
                this.biStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string adCity {
            get {
                return this.adCityField;
            }
            set {
                this.adCityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string adStreet {
            get {
                return this.adStreetField;
            }
            set {
                this.adStreetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string adNumberInStreet {
            get {
                return this.adNumberInStreetField;
            }
            set {
                this.adNumberInStreetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string adNumberInMunicipality {
            get {
                return this.adNumberInMunicipalityField;
            }
            set {
                this.adNumberInMunicipalityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string adZipCode {
            get {
                return this.adZipCodeField;
            }
            set {
                this.adZipCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string adState {
            get {
                return this.adStateField;
            }
            set {
                this.adStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nationality {
            get {
                return this.nationalityField;
            }
            set {
                this.nationalityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string telNumber {
            get {
                return this.telNumberField;
            }
            set {
                this.telNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string registryCode {
            get {
                return this.registryCodeField;
            }
            set {
                this.registryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string dbState {
            get {
                return this.dbStateField;
            }
            set {
                this.dbStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> dbEffectiveOVM {
            get {
                return this.dbEffectiveOVMField;
            }
            set {
                this.dbEffectiveOVMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> dbOpenAddressing {
            get {
                return this.dbOpenAddressingField;
            }
            set {
                this.dbOpenAddressingField = value;
            }
        }
    }
}
