namespace CYVETO.MileRio.ISDS {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tActivateInput {
        private string dbAccessDataIdField;
        private string dbIDField;
        
        /// <remarks/>
        public string dbAccessDataId {
            get {
                return this.dbAccessDataIdField;
            }
            set {
                this.dbAccessDataIdField = value;
            }
        }
        
        /// <remarks/>
        public string dbID {
            get {
                return this.dbIDField;
            }
            set {
                this.dbIDField = value;
            }
        }
    }
}
