namespace CYVETO.MileRio.ISDS {


    /// <remarks>Completion of the asynchronous ISDS operation GetDataBoxUsers (wsdl.exe form); only the constructor is used.</remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetDataBoxUsersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetDataBoxUsersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
