// The XSD classes epd* below repeat the enums of EPD_ReferenceType.cs, which the client and EPDProxy use: kept out of the build.
#if EPD_XSD_TRIDY
namespace CYVETO.Sys.EPDService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:EPD")]
    public partial class epdobjectname : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string classnameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string classname {
            get {
                return this.classnameField;
            }
            set {
                this.classnameField = value;
                this.RaisePropertyChanged("classname");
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:EPD")]
    public partial class epdlistname : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string listnameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string listname {
            get {
                return this.listnameField;
            }
            set {
                this.listnameField = value;
                this.RaisePropertyChanged("listname");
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:EPD")]
    public partial class epdactionobjectname : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string actionobjectnameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string actionobjectname {
            get {
                return this.actionobjectnameField;
            }
            set {
                this.actionobjectnameField = value;
                this.RaisePropertyChanged("actionobjectname");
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:EPD")]
    public partial class epdactionupdatetype : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string actionupdatetypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string actionupdatetype {
            get {
                return this.actionupdatetypeField;
            }
            set {
                this.actionupdatetypeField = value;
                this.RaisePropertyChanged("actionupdatetype");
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
#endif


namespace CYVETO.Sys.EPDService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:EPD", ConfigurationName="EPDService.EPDWebServicePortType")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    public interface EPDWebServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="urn:EPD#ActualUserInfo")]
        string ActualUserInfo(string session);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="urn:EPD#CanDeleteObject")]
        string CanDeleteObject(string session1, CYVETO.Sys.EPDService.epdobjectname classname, string objectid);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="urn:EPD#CanReadObject")]
        string CanReadObject(string session1, CYVETO.Sys.EPDService.epdobjectname classname1, string objectid1);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="urn:EPD#CanWriteObject")]
        string CanWriteObject(string session1, CYVETO.Sys.EPDService.epdobjectname classname1, string objectid1);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="urn:EPD#ChangeRole")]
        bool ChangeRole(string session1, string roleid, string divisionid);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="urn:EPD#DataStorageAddFile")]
        string DataStorageAddFile(string session1, string paperid, string documentname, string documentauthor, string filename, string data);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="urn:EPD#DeleteObject")]
        string DeleteObject(string session1, CYVETO.Sys.EPDService.epdobjectname classname1, string objectid1);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="urn:EPD#GetBinaryData")]
        string GetBinaryData(string session1, CYVETO.Sys.EPDService.epdobjectname classname1, string objectid1, string fieldname);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="urn:EPD#GetList")]
        string GetList(string session1, CYVETO.Sys.EPDService.epdlistname listname, string objectxml);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="urn:EPD#GetListMetadata")]
        string GetListMetadata(string session1, CYVETO.Sys.EPDService.epdlistname listname1);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="urn:EPD#GetObject")]
        string GetObject(string session1, CYVETO.Sys.EPDService.epdobjectname classname1, string objectid1);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="urn:EPD#GetObjectMetadata")]
        string GetObjectMetadata(string session1, CYVETO.Sys.EPDService.epdobjectname classname1);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="urn:EPD#Login")]
        string Login(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="urn:EPD#Logout")]
        bool Logout(string session1);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="urn:EPD#SessionIsValid")]
        bool SessionIsValid(string session1);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="urn:EPD#SetBinaryData")]
        bool SetBinaryData(string session1, CYVETO.Sys.EPDService.epdobjectname classname1, string objectid1, string fieldname1, string data1);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="urn:EPD#SetObject")]
        string SetObject(string session1, CYVETO.Sys.EPDService.epdobjectname classname1, string objectid1, string objectxml1);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="urn:EPD#UpdateAction")]
        bool UpdateAction(string session1, CYVETO.Sys.EPDService.epdactionobjectname actionobjectname, CYVETO.Sys.EPDService.epdactionupdatetype actionupdatetype, string paperactionid);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="urn:EPD#~EPD")]
        void __destruct();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface EPDWebServicePortTypeChannel : EPDWebServicePortType, System.ServiceModel.IClientChannel {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class EPDWebServicePortTypeClient : System.ServiceModel.ClientBase<EPDWebServicePortType>, EPDWebServicePortType {
        
        public EPDWebServicePortTypeClient() {
        }
        
        public EPDWebServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public EPDWebServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EPDWebServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EPDWebServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string ActualUserInfo(string session) {
            return base.Channel.ActualUserInfo(session);
        }
        
        public string CanDeleteObject(string session1, CYVETO.Sys.EPDService.epdobjectname classname, string objectid) {
            return base.Channel.CanDeleteObject(session1, classname, objectid);
        }
        
        public string CanReadObject(string session1, CYVETO.Sys.EPDService.epdobjectname classname1, string objectid1) {
            return base.Channel.CanReadObject(session1, classname1, objectid1);
        }
        
        public string CanWriteObject(string session1, CYVETO.Sys.EPDService.epdobjectname classname1, string objectid1) {
            return base.Channel.CanWriteObject(session1, classname1, objectid1);
        }
        
        public bool ChangeRole(string session1, string roleid, string divisionid) {
            return base.Channel.ChangeRole(session1, roleid, divisionid);
        }
        
        public string DataStorageAddFile(string session1, string paperid, string documentname, string documentauthor, string filename, string data) {
            return base.Channel.DataStorageAddFile(session1, paperid, documentname, documentauthor, filename, data);
        }
        
        public string DeleteObject(string session1, CYVETO.Sys.EPDService.epdobjectname classname1, string objectid1) {
            return base.Channel.DeleteObject(session1, classname1, objectid1);
        }
        
        public string GetBinaryData(string session1, CYVETO.Sys.EPDService.epdobjectname classname1, string objectid1, string fieldname) {
            return base.Channel.GetBinaryData(session1, classname1, objectid1, fieldname);
        }
        
        public string GetList(string session1, CYVETO.Sys.EPDService.epdlistname listname, string objectxml) {
            return base.Channel.GetList(session1, listname, objectxml);
        }
        
        public string GetListMetadata(string session1, CYVETO.Sys.EPDService.epdlistname listname1) {
            return base.Channel.GetListMetadata(session1, listname1);
        }
        
        public string GetObject(string session1, CYVETO.Sys.EPDService.epdobjectname classname1, string objectid1) {
            return base.Channel.GetObject(session1, classname1, objectid1);
        }
        
        public string GetObjectMetadata(string session1, CYVETO.Sys.EPDService.epdobjectname classname1) {
            return base.Channel.GetObjectMetadata(session1, classname1);
        }
        
        public string Login(string username, string password) {
            return base.Channel.Login(username, password);
        }
        
        public bool Logout(string session1) {
            return base.Channel.Logout(session1);
        }
        
        public bool SessionIsValid(string session1) {
            return base.Channel.SessionIsValid(session1);
        }
        
        public bool SetBinaryData(string session1, CYVETO.Sys.EPDService.epdobjectname classname1, string objectid1, string fieldname1, string data1) {
            return base.Channel.SetBinaryData(session1, classname1, objectid1, fieldname1, data1);
        }
        
        public string SetObject(string session1, CYVETO.Sys.EPDService.epdobjectname classname1, string objectid1, string objectxml1) {
            return base.Channel.SetObject(session1, classname1, objectid1, objectxml1);
        }
        
        public bool UpdateAction(string session1, CYVETO.Sys.EPDService.epdactionobjectname actionobjectname, CYVETO.Sys.EPDService.epdactionupdatetype actionupdatetype, string paperactionid) {
            return base.Channel.UpdateAction(session1, actionobjectname, actionupdatetype, paperactionid);
        }

        public void __destruct() {
            base.Channel.__destruct();
        }
    }
}
