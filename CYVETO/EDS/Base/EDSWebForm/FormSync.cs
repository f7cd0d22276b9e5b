/*
 * A SOAP client for the form synchronisation service. The constructor takes the service address
 * from the application settings and falls back to a built-in default. Each of the three operations
 * calls Invoke with its operation name and positional arguments and returns the first result as a
 * string. The namespace constant ties the binding, the SOAP actions and the request and response
 * namespaces to the same value.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace CYVETO.EDS.Base.EDSWebForm
{
    /// <summary>
    /// SOAP klient webové služby FormSync, přes kterou formulář posílá data na centrální server
    /// (tvar proxy, jakou generuje wsdl.exe). Adresu služby bere z nastavení programu: klíč
    /// appSettings "FormSyncUrl" v konfiguraci programu (EDSformular.exe.config, čtená podle
    /// umístění sestavení, ať program spustil kdokoli); bez něj platí VychoziUrl.
    /// </summary>
    [WebServiceBinding(Name = "FormSyncSoap", Namespace = FormSync.Ns)]
    public partial class FormSync : SoapHttpClientProtocol
    {
        internal const string Ns = "http://tempuri.org/";
        public const string KlicUrl = "FormSyncUrl";
        public const string VychoziUrl = "http://127.0.0.1:8642/FormSync.asmx";

        public FormSync()
        {
            // The configuration is opened from this assembly's location, so the file beside the
            // assembly is read whichever process loads it.
            KeyValueConfigurationElement urlSetting = ConfigurationManager.OpenExeConfiguration(typeof(FormSync).Assembly.Location).AppSettings.Settings[KlicUrl];
            // A missing key or an empty value falls back to VychoziUrl.
            this.Url = (urlSetting == null || String.IsNullOrEmpty(urlSetting.Value)) ? VychoziUrl : urlSetting.Value;
        }

        [SoapDocumentMethod(Ns + "TestSpojeni", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public string TestSpojeni(string text)
        {
            // Invoke returns the response values as an array, and element 0 holds the operation's
            // return value.
            object[] results = this.Invoke("TestSpojeni", new object[] { text });
            return (string)results[0];
        }

        [SoapDocumentMethod(Ns + "DejStav", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public string DejStav(string ID)
        {
            object[] results = this.Invoke("DejStav", new object[] { ID });
            return (string)results[0];
        }

        [SoapDocumentMethod(Ns + "UlozData", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public string UlozData(DBGuid eProjekt_ID, DataTable projekt, DataTable ucastnik, DataTable investTable, DataTable neinvestTable, int ai_minRokI, int ai_maxRokI, int ai_minRokN, int ai_maxRokN, DataTable harmonogramTable, DataTable parametryTable, DataTable cileTable, DataTable indikatoryTable, DataTable poznamkyTable)
        {
            // The array order must match this method's parameter order, because Invoke maps
            // arguments by position onto the parameters of the named method.
            object[] results = this.Invoke("UlozData", new object[] { eProjekt_ID, projekt, ucastnik, investTable, neinvestTable, ai_minRokI, ai_maxRokI, ai_minRokN, ai_maxRokN, harmonogramTable, parametryTable, cileTable, indikatoryTable, poznamkyTable });
            return (string)results[0];
        }
    }
}
