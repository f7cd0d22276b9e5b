/*
 * Declares the WCF service contract for a project form: a reachability test, a project-state query
 * and an operation that saves the submitted form data. Each operation declares WebServiceFault as
 * its fault contract, so a client can receive that type as a typed SOAP fault rather than a
 * generic one.
 */
namespace CYVETO.EDS.Akce
{
    using CYVETO.MileRio;
    using System.Data;
    using System.ServiceModel;



    [ContractWebService(ServiceName = "FormularEDSSMVS")]
    [ServiceContract()]
    public interface IcProjektSingle_Wcf
    {
        [MethodWebServiceDescriptionAttribute(Description = "Ověří, že server existuje ")]
        [OperationContract]

        [FaultContract(typeof(WebServiceFault))]
        /// <summary>
        /// Test, jestli je servis dostupný
        /// </summary>
        string EDSTestSpojeni();


        /// <summary>
        /// The ID arrives as a string, not a Guid, so callers must send its text form.
        /// </summary>
        [MethodWebServiceDescriptionAttribute(Description = "Vrátí stav projektu")]
        [OperationContract]
        [FaultContract(typeof(WebServiceFault))]
        /// <summary>
        /// Test, jestli je projekt možné otevřít k editaci nebo náhledu
        /// </summary>
        /// <param name="ID"> string/GUID ID_projekt </param>
        /// <param name="vratitPlnyText"></param>
        string EDSDejStav(string ID, bool vratitPlnyText);

        /// <summary>
        /// Returns an NH_Projekt. Form data arrives as separate DataTables plus two integer min/max
        /// pairs, each pair passed alongside its related tables.
        /// </summary>
        [MethodWebServiceDescriptionAttribute(Description = "uloží data formuláře do tatabáze")]
        [OperationContract]
        [FaultContract(typeof(WebServiceFault))]
        NH_Projekt EDSUlozDataZWebu(
             bool projektEDS,
             DBGuid eProjekt_ID,
             cProjekt projekt, 
             cProjektUcastnik ucastnik, 
             DataTable investTable, DataTable neinvestTable, 
             int ai_minRokI, int ai_maxRokI, int ai_minRokN, int ai_maxRokN, 
             DataTable harmonogramTable, 
             DataTable parametryTable, 
             DataTable cileTable, 
             DataTable indikatoryTable,
             DataTable poznamkyTable
             );

    }
}
