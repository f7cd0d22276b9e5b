using CYVETO.Prizpusobeni;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Configuration;
using ServerClassWcf;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Trida reprezentující klienta. Pomoci teto tridy je na strane klienta volána WCF sluzba.
    /// </summary>
    public class ClientWcf : IWcfService
    {
        /// <summary>
        /// Udržuje jednu konfigurační "referenci" pro
        /// konkrétní EndPoint zvoleného konfiguračního souboru
        /// </summary>
        private static Dictionary<string, ConfigurationChannelFactory<IWcfService>>
                          listOfFactories = new Dictionary<string, ConfigurationChannelFactory<IWcfService>>();

        private string endpointConfigurationName;

        private string configurationPath;

        private IWcfService channel; //vlastní proxy instance

        /// <summary>
        /// Konstruktor vytvoří referenci, pokud není pro zadaný
        /// konfigurační soubor ještě v setu instancí, a si uloží instanci ICommunicationObject.
        /// </summary>
        /// <param name="endpointConfigurationName">název konfigurace koncového bodu</param>
        /// <param name="configurationPath">cesta ke konfiguračnímu souboru</param>
        public ClientWcf(string endpointConfigurationName, string configurationPath)
        {
            this.endpointConfigurationName = endpointConfigurationName;
            this.configurationPath = configurationPath;
            createChannel();
        }

        /// <summary>
        /// Vytvoří referenci pro zadaný cílový EndPoint a uloží ji do set pro budoucí použití, pokud už není v set uložen.
        /// </summary>
        private void createChannel()
        {
            if (!listOfFactories.ContainsKey(endpointConfigurationName)) //pokud tenhle soubor ještě nemám v listě, přidám ho tam
            {
                if (!string.IsNullOrEmpty(CYVETOAplication.ClientConfigFile))
                    configurationPath = CYVETOAplication.ClientConfigFile;

                System.Configuration.Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = configurationPath }, ConfigurationUserLevel.None);
                ConfigurationChannelFactory<IWcfService> factoryWcf = new ConfigurationChannelFactory<IWcfService>(endpointConfigurationName, configuration, null);

                lock (((System.Collections.ICollection)listOfFactories).SyncRoot)
                {

                    if (!listOfFactories.ContainsKey(endpointConfigurationName))
                        listOfFactories.Add(endpointConfigurationName, factoryWcf);
                }
            }

            lock (((System.Collections.ICollection)listOfFactories).SyncRoot)
            {
                //vytáhnu z listu, co tam mám
                channel = listOfFactories[endpointConfigurationName].CreateChannel();
                ((ICommunicationObject)channel).Open();
            }
            return;
        }

        public void Close(bool noException = false)
        {
            try
            {
                ((ICommunicationObject)channel).Close();
            }
            catch
            {
                try
                {
                    ((IClientChannel)channel).Abort();
                }
                catch
                {
                    if (!noException)
                        throw;
                }
            }
        }

        public byte[] Invoke(string assembly, string method, string parameters, Int32 pokusCislo, string idAkce, string sessionId, bool zavolanoZKlienta, string typeArguments)
        {
            
            byte[] returnValue = (byte[])channel.Invoke(assembly, method, parameters, pokusCislo, idAkce, sessionId, zavolanoZKlienta, typeArguments);
            return returnValue;
        }

        public object InvokeNew(string assembly, string method, object[] parameters, Int32 pokusCislo, string idAkce, string sessionId, bool zavolanoZKlienta, string typeArguments)
        {
            object o = channel.InvokeNew(assembly, method, parameters,  pokusCislo, idAkce, sessionId, zavolanoZKlienta, typeArguments);
            object returnValue = o;
            return returnValue;
        }

        public string TestIterator(int i)
        {
            return channel.TestIterator(i);
        }
    }

}
