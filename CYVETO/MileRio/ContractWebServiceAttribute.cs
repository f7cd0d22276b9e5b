using System;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Označuje singl (a jeho WCF kontrakt), jehož metody s MethodWebService se nabízejí jako webová
    /// služba ServiceName (např. "FormularEDSSMVS").
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false, AllowMultiple = false)]
    public class ContractWebServiceAttribute : System.Attribute
    {
        public string ServiceName { get; set; }
    }
}
