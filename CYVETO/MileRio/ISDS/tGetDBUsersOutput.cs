namespace CYVETO.MileRio.ISDS {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tGetDBUsersOutput {
        private tDbUsersArray dbUsersField;
        
        private tDbReqStatus dbStatusField;
        
        /// <remarks/>
        public tDbUsersArray dbUsers {
            get {
                return this.dbUsersField;
            }
            set {
                this.dbUsersField = value;
            }
        }
        
        /// <remarks/>
        public tDbReqStatus dbStatus {
            get {
                return this.dbStatusField;
            }
            set {
                this.dbStatusField = value;
            }
        }
    }
}
