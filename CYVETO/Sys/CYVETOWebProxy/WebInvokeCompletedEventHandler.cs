namespace CYVETO.Sys.CYVETOWebProxy {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void WebInvokeCompletedEventHandler(object sender, WebInvokeCompletedEventArgs e);
}
