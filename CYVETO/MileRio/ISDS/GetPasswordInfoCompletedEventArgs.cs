namespace CYVETO.MileRio.ISDS {


    /// <remarks>Completion of the asynchronous ISDS operation GetPasswordInfo (wsdl.exe form); only the constructor is used.</remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPasswordInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetPasswordInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
