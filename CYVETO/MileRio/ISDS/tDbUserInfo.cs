namespace CYVETO.MileRio.ISDS {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tDbUserInfo {
        private string pnFirstNameField;
        private string pnMiddleNameField;
        private string pnLastNameField;
        private string pnLastNameAtBirthField;
        private string adCityField;
        private string adStreetField;
        private string adNumberInStreetField;
        private string adNumberInMunicipalityField;
        private string adZipCodeField;
        private string adStateField;
        private System.Nullable<System.DateTime> biDateField;
        private string userIDField;
        private System.Nullable<tUserType> userTypeField;
        private System.Nullable<long> userPrivilsField;
        private string icField;
        private string firmNameField;
        private string caStreetField;
        private string caCityField;
        private string caZipCodeField;
        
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
        public string userID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<tUserType> userType {
            get {
                return this.userTypeField;
            }
            set {
                this.userTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> userPrivils {
            get {
                return this.userPrivilsField;
            }
            set {
                this.userPrivilsField = value;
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
        public string firmName {
            get {
                return this.firmNameField;
            }
            set {
                this.firmNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string caStreet {
            get {
                return this.caStreetField;
            }
            set {
                this.caStreetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string caCity {
            get {
                return this.caCityField;
            }
            set {
                this.caCityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string caZipCode {
            get {
                return this.caZipCodeField;
            }
            set {
                this.caZipCodeField = value;
            }
        }
    }
}
