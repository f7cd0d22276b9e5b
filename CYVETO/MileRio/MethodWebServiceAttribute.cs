using System;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Metoda singlu nabízená jako operace webové služby (viz ContractWebService). Parametry jdou
    /// XmlSerializerem, pokud metoda neuvede XmlSerializer = false (např. kvůli DataTable).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false, AllowMultiple = false)]
    public class MethodWebServiceAttribute : System.Attribute
    {
        public string Description { get; set; }
        private bool xmlSerializer = true;
        public bool XmlSerializer { get { return xmlSerializer; } set { xmlSerializer = value; } }
    }
}
