/*
 * Decrypts an encrypted XML export, parses it and maps its table elements onto entity objects by
 * reflection, with an RDProtocol collecting messages and any error. A subclass calls startImport
 * with its schema, key and element names. startImport loads the schema, decrypts and parses the
 * data, binds the "x" namespace prefix and then calls the overridden writeToDatabase. That
 * override reads rows with getTable, logs through AddToProtocol and persists with saveToDb or
 * deleteFromDb, and callers read the outcome from Result.
 */
using CYVETO.MileRio.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml;
using System.Reflection;
using System.Collections;

namespace CYVETO.MileRio.RD
{
    internal class RDBaseImporter
    {
        private XDocument xsdDoc = null;
        private XDocument xmlDoc = null;
        private XmlNamespaceManager xmlNsm;
        private RDProtocol protocol = null;
        /// <summary>
        /// Session the import runs under; subclasses pass it to the row constructors they give
        /// getTable.
        /// </summary>
        protected DBGuid sessionId;
        private string rootElementName;

        protected void startImport(DBGuid sessionId, string data, string namespaceUri, string fullXsdResourcePath, string xsdFileName, string cryptKey, string protocolHeader, string rootElementName)
        {            
            // The protocol is created and started before the try block, so an exception here
            // reaches the caller instead of being recorded in protocol.Error.
            this.protocol = new RDProtocol((DBGuid)sessionId.ToGuid());
            this.protocol.Start();
            try
            {
                this.rootElementName = rootElementName;
                this.protocol.Header = protocolHeader;
                this.sessionId = sessionId;
                // Refreshes the schema file from the resource before the next line loads it from
                // disk.
                TransportUtils.AktualizujSablonu(fullXsdResourcePath, xsdFileName);
                this.xsdDoc = XDocument.Load(TransportUtils.GetXsdFullFileName(xsdFileName));
                data = new Cryptography().DecryptRijndael(data, cryptKey);
                this.xmlDoc = XDocument.Parse(data);
                data = null;
                // Binds the prefix x to the export's namespace so the XPath in getTable can
                // address namespaced elements; the manager shares the document's name table.
                xmlNsm = new XmlNamespaceManager(xmlDoc.CreateReader().NameTable);
                xmlNsm.AddNamespace("x", namespaceUri);
                writeToDatabase();                
            }
            catch (Exception e)
            {
                // Failures in loading, decryption or writeToDatabase are recorded here instead of
                // thrown, so callers check Result.Error; finally still stops the protocol.
                protocol.Error = e;
            }
            finally
            {
                protocol.Stop();
            }
        }

        protected void AddToProtocol(string message)
        {
            protocol.Add(message);
        }

        /// <summary>
        /// Hook called by startImport once the XML is parsed; the base does nothing.
        /// </summary>
        protected virtual void writeToDatabase()
        {

        }
        /// <summary>
        /// Selects /x:{root}/x:{tableName}s, so root RDReportDefinitions with tableName
        /// RDGroupDefinition gives /x:RDReportDefinitions/x:RDGroupDefinitions. Every descendant
        /// element of the matched containers, at any depth, becomes one row; no match yields an
        /// empty array.
        /// </summary>
        protected IEnumerable<T> getTable<T>(string tableName, Func<SmallBaseObject> rowConstructor) where T : SmallBaseObject
        {
            IEnumerable<XElement> elementRows = from XElement tableTag in xmlDoc.XPathSelectElements("/x:" + rootElementName + "/x:" + tableName + "s", xmlNsm)
                                                select tableTag;

            IEnumerable<T> reader = from XElement element in elementRows.Descendants()
                                    select getTableItem<T>(element,rowConstructor);
            // ToArray builds the rows once, so a caller that enumerates several times gets the
            // same instances instead of re-running the mapping.
            return reader.ToArray();
        }

        public RDProtocol Result
        {
            // Null until startImport has run.
            get { return this.protocol; }
        }

        /// <summary>
        /// Creates a row with rowConstructor and sets one public property per XML attribute,
        /// matched by name ignoring case; each attribute is expected to have such a property.
        /// Values are parsed by the property's type, for example "DBBool.True" loses its prefix and
        /// becomes true, and unlisted types get the raw string.
        /// </summary>
        T getTableItem<T>(XElement element, Func<SmallBaseObject> rowConstructor) where T:SmallBaseObject
        {
            T item = rowConstructor() as T;
            PropertyInfo entityProperty;
            object value;

            foreach (XAttribute attribute in element.Attributes())
            {                
                entityProperty = typeof(T).GetProperty(attribute.Name.ToString(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (entityProperty.PropertyType == typeof(bool))
                    value = bool.Parse(attribute.Value);
                else if (entityProperty.PropertyType == typeof(DBBool))
                    value = (DBBool)bool.Parse(attribute.Value.Replace("DBBool.", ""));
                else if (entityProperty.PropertyType == typeof(DBString))
                    value = (DBString)attribute.Value;
                else if (entityProperty.PropertyType == typeof(DBGuid))
                    value = (DBGuid)Guid.Parse(attribute.Value);
                else if (entityProperty.PropertyType == typeof(DBInt))
                    value = (DBInt)int.Parse(attribute.Value);
                else
                    value = attribute.Value;
                entityProperty.SetValue(item, value, null);
            }
            return item;
        }

        /// <summary>
        /// Deletes each item by its own ID, in enumeration order.
        /// </summary>
        protected void deleteFromDb<T>(IEnumerable<T> items) where T : SmallBaseObject
        {            
            foreach (T item in items)
            {
                item.ServerDelete(item.ID);
            }
        }
        protected void saveToDb<T>(IEnumerable<T> items) where T : SmallBaseObject
        {            
            foreach (T item in items)
            {
                item.ServerSave();
            }
        }

        /// <summary>
        /// Copies each property that the schema lists as a column of tableNameElement from source
        /// to destination and returns destination; xsdDoc must already be loaded by startImport.
        /// </summary>
        protected T copyFromTo<T>(T source, T destination,string tableNameElement)
        {
            IEnumerable<string> fromAttributeNames = TransportUtils.GetColumnNamesFromXsd(this.xsdDoc,tableNameElement);
            PropertyInfo entityProperty;
            foreach (string attributeName in fromAttributeNames)
            {
                entityProperty = typeof(T).GetProperty(attributeName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                entityProperty.SetValue(destination, entityProperty.GetValue(source, null), null);
            }
            return destination;
        }
    }
}
