using System.Xml;

namespace System.Xml
{
    /// <summary>
    /// Vrací nastavený NamespaceManager
    /// </summary>
    public static class CYVETOXmlNamespaceManager
    {
        /// <summary>
        /// Vrací NamespaceManager nastavený pro elektronické doručenky a formuláře o podání
        /// </summary>
        /// <param name="nameTable"></param>
        /// <returns></returns>
        public static XmlNamespaceManager GetNameSpaceManager_IAE(XmlNameTable nameTable = null)
        {
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(nameTable ?? new NameTable());
            // The xmldsig prefix lets XPath queries reach the signature elements in the delivery
            // receipts.
            nsmgr.AddNamespace("sig", "http://www.w3.org/2000/09/xmldsig#");
            nsmgr.AddNamespace("iaezd", "urn:cz:syscom:iae:schemas:ZpracovaniDat:v1");
            return nsmgr;
        }

        /// <summary>
        /// Vrací NamespaceManager nastavený pro Datové zprávy ÚŘADU
        /// </summary>
        /// <param name="nameTable"></param>
        /// <returns></returns>
        public static XmlNamespaceManager GetNameSpaceManager_UT(XmlNameTable nameTable = null)
        {
            // A null nameTable is replaced by a new NameTable, so callers may rely on the
            // default.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(nameTable ?? new NameTable());
            nsmgr.AddNamespace("cus", "urn:cz:mfcr:iissp:schemas:Cus:v1");
            nsmgr.AddNamespace("msg", "urn:cz:mfcr:iissp:schemas:Messaging:v1");
            nsmgr.AddNamespace("iissp", "urn:cz:mfcr:iissp:schemas:Common:v1");
            nsmgr.AddNamespace("acc", "urn:cz:isvs:micr:schemas:AccountTypes:v1");
            nsmgr.AddNamespace("cmn", "urn:cz:isvs:micr:schemas:CommonTypes:v1");
            nsmgr.AddNamespace("bus", "urn:cz:isvs:micr:schemas:BusinessTypes:v2");
            nsmgr.AddNamespace("stm", "urn:cz:isvs:micr:schemas:StatementTypes:v1");
            // Both managers map "sig" to the same URI, so signature XPath behaves the same
            // whichever manager is used.
            nsmgr.AddNamespace("sig", "http://www.w3.org/2000/09/xmldsig#");
            return nsmgr;
        }

    }
}
