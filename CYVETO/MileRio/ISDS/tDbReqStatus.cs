namespace CYVETO.MileRio.ISDS {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tDbReqStatus {
        private string dbStatusCodeField;
        private string dbStatusMessageField;
        private string dbStatusRefNumberField;
        
        /// <remarks/>
        public string dbStatusCode {
            get {
                return this.dbStatusCodeField;
            }
            set {
                this.dbStatusCodeField = value;
            }
        }
        
        /// <remarks/>
        public string dbStatusMessage {
            get {
                return this.dbStatusMessageField;
            }
            set {
                this.dbStatusMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dbStatusRefNumber {
            get {
                return this.dbStatusRefNumberField;
            }
            set {
                this.dbStatusRefNumberField = value;
            }
        }
    }
}
