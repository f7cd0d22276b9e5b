using System.CodeDom.Compiler;
using System.Web.Services;

namespace CYVETO.MileRio.ISDS
{
    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void ChangeISDSPasswordCompletedEventHandler(object sender, ChangeISDSPasswordCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void ClearEffectiveOVMCompletedEventHandler(object sender, ClearEffectiveOVMCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void CreateMessageCompletedEventHandler(object sender, CreateMessageCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void DeleteDataBoxUserCompletedEventHandler(object sender, DeleteDataBoxUserCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void DummyOperationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void GetDataBoxUsersCompletedEventHandler(object sender, GetDataBoxUsersCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void GetDeliveryInfoCompletedEventHandler(object sender, GetDeliveryInfoCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void GetListOfReceivedMessagesCompletedEventHandler(object sender, GetListOfReceivedMessagesCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void GetListOfSentMessagesCompletedEventHandler(object sender, GetListOfSentMessagesCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void GetOwnerInfoFromLoginCompletedEventHandler(object sender, GetOwnerInfoFromLoginCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void GetPasswordInfoCompletedEventHandler(object sender, GetPasswordInfoCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void GetSignedDeliveryInfoCompletedEventHandler(object sender, GetSignedDeliveryInfoCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void GetUserInfoFromLoginCompletedEventHandler(object sender, GetUserInfoFromLoginCompletedEventArgs e);
}
