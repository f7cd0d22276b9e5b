namespace CYVETO.Sys.CYVETOWebProxy
{
    /// <summary>
    /// Argument události WebInvokeCompletedEventHandler asynchronního volání webové metody Invoke.
    /// </summary>
    public partial class WebInvokeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        internal WebInvokeCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }
}
