/*
 * Builds an XML document from collections of objects, one table at a time, using column lists read
 * from an XSD template, and hands it out encrypted. A subclass first calls inititalize. That call
 * sets the namespace, loads the XSD and creates the root element. The subclass then calls addTable
 * once per collection, and reading Result serializes and encrypts the document. Subclasses must
 * override InstanceXsdFileName and InstanceCryptKey, because the base getters throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.MileRio.Security;
using System.Xml.Linq;
using System.Xml.Schema;


namespace CYVETO.MileRio.RD
{
    internal class RDBaseExporter
    {
        private XDocument xsdDoc;
        private XDocument xmlDoc;
        private XNamespace xmlNs;


        /// <summary>
        /// Must run before addTable or Result, since both write to or read xmlDoc, and column
        /// lookup needs xsdDoc.
        /// </summary>
        protected void inititalize(XNamespace xmlNamespace, string rootElementName)
        {
            this.xmlNs = xmlNamespace;

            // nactu xsd sablonu
            string instanceXsdUri = TransportUtils.GetXsdFullFileName(this.InstanceXsdFileName);
            // The value returned here becomes the root element's version attribute.
            ulong instanceXsdVersion = TransportUtils.AktualizujSablonu(this.XsdResourcePath, InstanceXsdFileName);

            xsdDoc = XDocument.Load(instanceXsdUri);

            //  vytvořím kořenovou xml
            xmlDoc = new XDocument();
            xmlDoc.Add(new XElement(xmlNs + rootElementName, new XAttribute("version", instanceXsdVersion.ToString())));
        }

        protected virtual string InstanceXsdFileName
        {
            get { throw new Exception("TODO override RDBaseExporter.XsdFileName"); }
        }

        protected virtual string XsdResourcePath
        {
            // With the file name "RDReportDefinition.xsd" this yields
            // "CYVETO.Sys.RDReports.Transport.RDReportDefinition.xsd".
            get { return GetFullXsdResourcePath(this.InstanceXsdFileName); }
        }

        public static string GetFullXsdResourcePath(string xsdFileName)
        {
            return "CYVETO.Sys.RDReports.Transport." + xsdFileName;
        }

        protected virtual string InstanceCryptKey
        {
            get { throw new Exception("TODO override RDBaseExporter.CryptKey"); }
        }

        /// <summary>
        /// Each read serializes the current document again and encrypts it with the subclass key,
        /// so tables added after a read change the next result.
        /// </summary>
        public string Result
        {
            get
            {
                CYVETO.MileRio.Security.Cryptography crypt = new CYVETO.MileRio.Security.Cryptography();
                return crypt.EncryptRijndael(xmlDoc.ToString(), InstanceCryptKey);
            }
        }

        /// <summary>
        /// Tables appear under the root in the order of these calls.
        /// </summary>
        protected void addTable<T>(IEnumerable<T> en, string tableNameElement)
        {
            XElement tableXml = this.createXmlFromEnumerable<T>(en, tableNameElement);
            xmlDoc.Root.Add(tableXml);
        }

        /// <summary>
        /// For "RDColumnDefinition" this returns a "RDColumnDefinitions" wrapper with one
        /// "RDColumnDefinition" child per item. Each child gets one attribute per XSD column. An
        /// empty collection still gives the wrapper, with no children.
        /// </summary>
        protected XElement createXmlFromEnumerable<T>(IEnumerable<T> en, string tableNameElement)
        {
            IEnumerable<string> columnNames = TransportUtils.GetColumnNamesFromXsd(xsdDoc, tableNameElement);
            if (!columnNames.Any()) throw new Exception("V xsd šabloně " + InstanceXsdFileName + " nebyla nalezena tabulka " + tableNameElement + "s s nenulovým počtem sloupců.");

            XElement root = new XElement(xmlNs + tableNameElement + "s");
            foreach (T item in en)
            {
                XElement xro = new XElement(xmlNs + tableNameElement);
                foreach (string colN in columnNames)
                {
                    // The lookup ignores case. If an XSD column has no matching public instance
                    // property on T, GetProperty returns null and this line throws.
                    object o = typeof(T).GetProperty(colN, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase).GetValue(item, null);
                    // Null, empty or whitespace-only values are left out instead of written as
                    // empty attributes.
                    if (o != null && !String.IsNullOrWhiteSpace(o.ToString())) xro.Add(new XAttribute(colN, o.ToString()));
                }

                root.Add(xro);
            }
            return root;
        }
    }
}
