/*
 * Helpers for XSD schemas shipped as embedded resources. AktualizujSablonu keeps an on-disk copy
 * in the non-deletable application folder in step with the newest version, and
 * GetColumnNamesFromXsd reads the attribute names of a table row element. A schema's version is
 * the number stored in its xs:appinfo annotation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using CYVETO.Prizpusobeni;
using System.Xml.Linq;
using System.Xml.XPath;

namespace CYVETO.MileRio
{
    public static class TransportUtils
    {
        public static UInt64 AktualizujSablonu(string fullResourcePath, string shortXsdFileName)
        {
            string xsdFullFileName = Path.Combine(Enviroment.GetAppPath(),
                    Enviroment.AdresarKterySeNemaze, shortXsdFileName);
            UInt64 verzeEXE = 0;
            UInt64 verzeDisk = 0;
            // A missing file, or one that fails to load or parse, counts as version 0, so the
            // embedded copy then wins.
            if (File.Exists(xsdFullFileName))
            {
                XmlDocument doc_disk = new XmlDocument();
                doc_disk.XmlResolver = null;
                try
                {
                    doc_disk.Load(xsdFullFileName);
                    verzeDisk = getVerzeXsd(doc_disk);
                }
                catch
                {
                    verzeDisk = 0;
                }
            }
            using (Stream stream = Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream(fullResourcePath))
            {
                StreamReader reader = new StreamReader(stream);
                string text = reader.ReadToEnd();
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(text);
                verzeEXE = getVerzeXsd(doc);
                // Example: disk 3 and embedded 5 writes the embedded text and returns 5; disk 7
                // and embedded 5 leaves the file alone and returns 7. Equal versions write
                // nothing.
                if (verzeEXE > verzeDisk)
                    File.WriteAllText(xsdFullFileName, text);
            }
            return Math.Max(verzeEXE, verzeDisk);
        }

        private static ulong getVerzeXsd(XmlDocument doc)
        {
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("xs", "http://www.w3.org/2001/XMLSchema");
            XmlNode appInfo = doc.SelectSingleNode(
                    "//xs:schema/xs:annotation/xs:appinfo", nsmgr);
            // Throws if the appinfo node is missing or its text is not an unsigned integer; for
            // the embedded schema nothing catches this.
            return ulong.Parse(appInfo.InnerText);
        }

        public static string GetXsdFullFileName(string xsdShortFileName)
        {
            return Path.Combine(Enviroment.GetAppPath(), Enviroment.AdresarKterySeNemaze, xsdShortFileName);
        }

        public static IEnumerable<string> GetColumnNamesFromXsd(XDocument xsdDoc, string tableNameElement)
        {
            var nsResolver = new XmlNamespaceManager(xsdDoc.CreateReader().NameTable);
            // associate a namespace prefix with the relevant namespace URI
            nsResolver.AddNamespace("xs", "http://www.w3.org/2001/XMLSchema");
            // the xpath expression to get the names of all attributes of the table row element
            var path = "//xs:element[@name='" + tableNameElement
                    + "s']/xs:complexType/xs:sequence/xs:element[@name='" + tableNameElement
                    + "']/xs:complexType/xs:attribute/@name";

            var result = xsdDoc.XPathEvaluate(path, nsResolver);

            // Select is lazy, so the values are produced only when the caller enumerates them.
            var fields = (result as System.Collections.Generic.IEnumerable<object>).Cast<XAttribute>().Select(attr => attr.Value);
            return fields;
        }
    }
}
