/*
 * Builds WCF client proxies from an address string. CreateClient picks a binding through
 * GetBinding and creates T through its (Binding, EndpointAddress) constructor. If a certificate
 * value is given, it attaches the certificate found by SearchCertificate. It then lifts the
 * object-graph item limit on every operation of the proxy's endpoint. Both binding kinds get
 * ten-hour timeouts and reader quotas of Int32.MaxValue, so large messages are not limited by
 * default settings.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.Security.Cryptography.X509Certificates;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Třída s pomocnými metodami pro práci s klientem služby, založenou na Wcf. 
    /// </summary>
    /// <remarks>Jde o utilitní metody pro snadné vytvoření klientské instance a s podporou pro vytvoření s certifikátem.</remarks>
    public class WebServiceClient
    {

        /// <summary>
        /// T needs a public (Binding, EndpointAddress) constructor and public ClientCredentials and
        /// Endpoint properties, as ClientBase proxies have. These members are reached by
        /// reflection, so a type that lacks them fails at run time rather than at compile time.
        /// </summary>
        public static T CreateClient<T>(string serviceAddress, string certificateValue = "")
        {
            bool sCertifikatem = !string.IsNullOrEmpty(certificateValue);
            EndpointAddress address = GetAddress(serviceAddress);
            Binding binding = null;

            // The scheme check is a substring test on the whole address. HTTPS with a certificate
            // gives the certificate-over-transport CustomBinding. HTTPS without a certificate
            // gives BasicHttpBinding in Transport mode. Plain http gives BasicHttpBinding with no
            // security, yet a certificate value is still searched for and set on the credentials.
            binding = GetBinding((serviceAddress.Contains("https") && sCertifikatem), serviceAddress.Contains("https"));
            object createdClient = Activator.CreateInstance(typeof(T), new object[] { binding, address });

            //Přidání certifikátu pro komunikaci
            if (sCertifikatem)
            {
                System.ServiceModel.Description.ClientCredentials clientCredentials = (System.ServiceModel.Description.ClientCredentials)createdClient.GetType().GetProperty("ClientCredentials").GetValue(createdClient, null);
                // SearchCertificate throws when it finds no certificate within its dates, so a
                // wrong subject or thumbprint makes client creation fail.
                clientCredentials.ClientCertificate.Certificate = SearchCertificate(certificateValue);
            }

            var ep = (System.ServiceModel.Description.ServiceEndpoint)createdClient.GetType().GetProperty("Endpoint").GetValue(createdClient, null);
            modifyDataContractSerializerBehavior(ep);

            return (T)createdClient;
        }


        private static void modifyDataContractSerializerBehavior(System.ServiceModel.Description.ServiceEndpoint endpoint)
        {
            System.ServiceModel.Description.DataContractSerializerOperationBehavior dco;

            foreach (System.ServiceModel.Description.OperationDescription operation in endpoint.Contract.Operations)
            {
                // Operations that have no DataContractSerializerOperationBehavior keep their
                // default item limit.
                dco = operation.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>() as System.ServiceModel.Description.DataContractSerializerOperationBehavior;
                if (dco != null)
                {
                    // swich off maximum items limitation
                    dco.MaxItemsInObjectGraph = int.MaxValue;
                }
            }
        }


        public static EndpointAddress GetAddress(string serviceAddress)
        {
            return new EndpointAddress(new Uri(serviceAddress));
        }

        /// <summary>
        /// Metoda pro vrácení bindingu pro komunikaci. 
        /// </summary>
        /// <param name="sCertifikatem">True = https s certifikáty na obou stranách</param>
        /// <param name="securityTransport">Pokud není uvažována komunikace bezpečnou komunikační Transortní vrstvou https, tedy sCertifikatem = false;</param>
        /// <returns>Vrací CustomBinding nebo BasicHttpBinding</returns>
        /// <remarks>
        /// Při bezpečném přístupu s  HTTPS na straně serveru třeba obsahovat tuto konfiguraci webu : <br />
        /// http://msdn.microsoft.com/en-us/library/ms751459.aspx.
        /// </remarks>
        public static Binding GetBinding(bool sCertifikatem, bool securityTransport)
        {
            Binding binding = null;

            //Musí se použít CustomBinding pro ovladani SOAP zpravy...
            if (sCertifikatem)
            {
                // The order of elements matters: security first, then message encoding, and
                // transport last.
                System.ServiceModel.Channels.CustomBinding customBinding = new System.ServiceModel.Channels.CustomBinding();
                setTimeouts(customBinding);
                var security = System.ServiceModel.Channels.SecurityBindingElement.CreateCertificateOverTransportBindingElement();
                var encoding = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                encoding.MessageVersion = System.ServiceModel.Channels.MessageVersion.Soap11;
                encoding.ReaderQuotas = getQuotas();

                var transport = new System.ServiceModel.Channels.HttpsTransportBindingElement();

                transport.MaxBufferPoolSize = 2147483647L;
                transport.MaxReceivedMessageSize = 2147483647L;
                transport.MaxBufferSize = Int32.MaxValue;
                // No client certificate is demanded at the TLS level. The client certificate goes
                // in the SOAP security header added by the certificate-over-transport element.
                transport.RequireClientCertificate = false;

                customBinding.Elements.Add(security);
                customBinding.Elements.Add(encoding);
                customBinding.Elements.Add(transport);
                binding = customBinding;
            }
            else
            {
                System.ServiceModel.BasicHttpBinding basicBinding =
                    new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.None);

                setTimeouts(basicBinding);
                // Only the buffer pool is capped, at 5242880 bytes. Buffer and received message
                // sizes still reach Int32.MaxValue.
                basicBinding.MaxBufferPoolSize = 5242880L;
                basicBinding.MaxBufferSize = Int32.MaxValue;
                basicBinding.MaxReceivedMessageSize = 2147483647L;


                // Needed for https addresses, because BasicHttpSecurityMode.None expects the http
                // scheme.
                if (securityTransport)
                    basicBinding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;


                basicBinding.ReaderQuotas = getQuotas();
                binding = basicBinding;
            }
            return binding;
        }

        public static X509Certificate2 SearchCertificate(string certificateValue)
        {
            X509Certificate2 result = null;
            X509FindType findType;
            X509Certificate2Collection col = null;
            X509Certificate2Collection foundCollection = new X509Certificate2Collection();
            // Stores are searched row by row: local machine before current user, and within each,
            // My, then AddressBook, then TrustedPeople. The first store that holds a matching
            // certificate inside its dates wins.
            object[,] arr = new object[6, 2]
            {
                {StoreLocation.LocalMachine, StoreName.My},
                {StoreLocation.LocalMachine, StoreName.AddressBook},
                {StoreLocation.LocalMachine, StoreName.TrustedPeople},
                {StoreLocation.CurrentUser, StoreName.My},
                {StoreLocation.CurrentUser, StoreName.AddressBook},
                {StoreLocation.CurrentUser, StoreName.TrustedPeople}
            };
            for (int i = 0; i < arr.GetLength(0); i++)
            {
                StoreLocation storeLocation = (StoreLocation)arr[i, 0];
                StoreName storeName = (StoreName)arr[i, 1];
                var store = new X509Store(storeName, storeLocation);
                store.Open(OpenFlags.ReadOnly);

                //hledej podle predmetu
                findType = X509FindType.FindBySubjectName;
                // Subject search matches substrings, and validOnly is false, so expired or
                // untrusted certificates are returned as well; the dates are checked below. The
                // value is tried as a thumbprint only when the subject search finds nothing in
                // this store.
                col = store.Certificates.Find(findType, certificateValue, false);
                if (col.Count < 1) //hledej podle otisku
                {
                    findType = X509FindType.FindByThumbprint;
                    col = store.Certificates.Find(findType, certificateValue, false);
                }
                if (col.Count > 0)
                {
                    var enumerator = col.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        var certifikat = enumerator.Current;
                        var teraz = Enviroment.ServerInfo.Now;
                        // Both bounds are truncated to midnight before the comparison. The first
                        // certificate in the collection that passes is taken.
                        if (teraz >= certifikat.NotBefore.Date && teraz <= certifikat.NotAfter.Date)
                        {
                            result = certifikat;
                            break;
                        }
                    }
                }
                store.Close();
                if (result != null)
                {
                    break;
                }
            }
            // Reached when none of the six stores yields a certificate within its dates. The
            // message includes the searched value.
            if (result == null)
                throw new Exception(string.Format("Nebyl nalezen žádný platný certifikát odpovídající dané masce '{0}'.", certificateValue));

            return result;
        }

        private static void setTimeouts(System.ServiceModel.Channels.Binding binding)
        {
            binding.CloseTimeout = new TimeSpan(10, 0, 0);
            binding.OpenTimeout = new TimeSpan(10, 0, 0);
            binding.ReceiveTimeout = new TimeSpan(10, 0, 0);
            binding.SendTimeout = new TimeSpan(10, 0, 0);
        }


        private static XmlDictionaryReaderQuotas getQuotas()
        {
            // Each call returns a new quotas object with every limit set to Int32.MaxValue, so
            // deep or very large XML is read without quota errors.
            return new XmlDictionaryReaderQuotas
            {
                MaxDepth = Int32.MaxValue,
                MaxStringContentLength = Int32.MaxValue,
                MaxArrayLength = Int32.MaxValue,
                MaxBytesPerRead = Int32.MaxValue,
                MaxNameTableCharCount = Int32.MaxValue
            };
        }

    }
}
