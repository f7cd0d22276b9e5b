/*
 * Extends SignedXml so that a signature reference can resolve an element whose id sits in an
 * attribute named ID, Id or id. The base lookup runs first, and only when it finds nothing does
 * FindUniqueIdElement scan every element of the document.
 */
using System.Xml;
using System.Security.Cryptography.Xml;

namespace CYVETO.MileRio.Security
{
	/// <summary>
	/// Extended version of SignedXml class with possibility to handle
	/// arbitrary ID attribute names.
	/// </summary>
    public class SignedXmlCustomIds : SignedXml
    {
        /// <summary>
        /// These attribute names are checked in this order on each element, with an exact,
        /// case-sensitive name match.
        /// </summary>
        private static readonly string[] idAllowedAttrs = new string[] { "ID", "Id", "id" };

        public SignedXmlCustomIds(XmlDocument doc) : base(doc) { }

        public override XmlElement GetIdElement(XmlDocument doc, string id)
        {
            XmlElement elem = base.GetIdElement(doc, id);

            if (elem == null)
            {
                elem = FindUniqueIdElement(doc, id);
            }
            return elem;
        }

        private static XmlElement FindUniqueIdElement(XmlDocument doc, string id)
        {
            XmlElement found = null;
            foreach (XmlNode node in doc.GetElementsByTagName("*"))
            {
                XmlElement candidate = node as XmlElement;
                if (candidate == null) continue;
                foreach (var attrName in idAllowedAttrs)
                {
                    if (candidate.HasAttribute(attrName) && candidate.GetAttribute(attrName) == id)
                    {
                        // When different elements share the id, the lookup returns null, so an
                        // ambiguous reference resolves to nothing rather than to whichever element
                        // came first.
                        if (found != null && !object.ReferenceEquals(found, candidate))
                            return null;
                        found = candidate;
                        break;
                    }
                }
            }
            return found;
        }
    }
}
