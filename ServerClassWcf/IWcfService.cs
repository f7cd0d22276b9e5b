/*
 * Declares a WCF service contract with three operations. Invoke and InvokeNew both take an
 * assembly and method as strings plus an attempt number, action id, session id, a client flag and
 * type arguments. Invoke passes parameters as a string and returns bytes, while InvokeNew uses
 * object values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;

namespace ServerClassWcf
{
    /// <summary>
    /// ServiceKnownType registers these types with the serializer, so they can travel inside
    /// object-typed values such as InvokeNew's parameters and result. Other types sent there fail
    /// serialization.
    /// </summary>
    [ServiceKnownType(typeof(List<Guid>))]
    [ServiceKnownType(typeof(List<int>))]
    [ServiceKnownType(typeof(List<string>))]
    [ServiceContract]
    [ServiceKnownType(typeof(byte[]))]
    [ServiceKnownType(typeof(DataSet))]
    [ServiceKnownType(typeof(DataTable))]
    [ServiceKnownType(typeof(CYVETO.MileRio.CYVETOUnknownType))]
    public interface IWcfService
    {
        [OperationContract]
        byte[] Invoke(string assembly, string method, string parameters, int pokusCislo, string idAkce, string sessionId, bool zavolanoZKlienta, string tArguments);

        [OperationContract]
        string TestIterator(int i);

        [OperationContract]
        object InvokeNew(string assembly, string method, object[] parameters, int pokusCislo, string idAkce, string sessionId, bool zavolanoZKlienta, string tArguments);
    }
}
