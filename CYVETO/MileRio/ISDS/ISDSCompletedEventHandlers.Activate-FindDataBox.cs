using System.CodeDom.Compiler;
using System.Web.Services.Protocols;
using System.Web.Services;

namespace CYVETO.MileRio.ISDS
{
    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void ActivateCompletedEventHandler(object sender, ActivateCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void AddDataBoxUserCompletedEventHandler(object sender, AddDataBoxUserCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void CheckDataBoxCompletedEventHandler(object sender, CheckDataBoxCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void ClearOpenAddressingCompletedEventHandler(object sender, ClearOpenAddressingCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void ConfirmDeliveryCompletedEventHandler(object sender, ConfirmDeliveryCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void CreateDataBoxCompletedEventHandler(object sender, CreateDataBoxCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void CreateDataBoxPFOInfoCompletedEventHandler(object sender, CreateDataBoxPFOInfoCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void CreateMultipleMessageCompletedEventHandler(object sender, CreateMultipleMessageCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void DeleteDataBoxCompletedEventHandler(object sender, DeleteDataBoxCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void DisableDataBoxExternallyCompletedEventHandler(object sender, DisableDataBoxExternallyCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void DisableOwnDataBoxCompletedEventHandler(object sender, DisableOwnDataBoxCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void EnableOwnDataBoxCompletedEventHandler(object sender, EnableOwnDataBoxCompletedEventArgs e);
    
    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void FindDataBoxCompletedEventHandler(object sender, FindDataBoxCompletedEventArgs e);
}
