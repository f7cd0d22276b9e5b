using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace System
{
    /// <summary>
    /// Třída pro serializaci/deserializaci
    /// </summary>
    public class CYVETOXmlSerializer
    {

        /// <summary>
        /// Statická metoda pro serializaci objektu T zadaného jako template
        /// </summary>
        /// <typeparam name="T">Generický typ - Template</typeparam>
        /// <param name="objToSerialize">Objekt, který chceme serializovat</param>
        /// <param name="indent">Pokud true pak vloží Indent do XML pro lepší čitelnost</param>
        /// <param name="nameSpaces">Serializer NameSpaces, může být nastavené null. pokud nastavené pak nastaví specifické NameSpaces pro serializaci</param>
        /// <returns>Serializovaný objekt XML se zvoleným Encodingem</returns>
        public static string Serialize<T>(T objToSerialize, bool indent = false, XmlSerializerNamespaces nameSpaces = null)
        {
            // Serializes using the static type T, so members added only in a derived runtime type
            // are not written.
            return serialize(typeof(T),objToSerialize,indent,nameSpaces);
        }


        /// <summary>
        /// Statická metoda pro serializaci objektu
        /// </summary>
        /// <param name="objToSerialize">Objekt, který chceme serializovat</param>
        /// <param name="indent">Pokud true pak vloží Indent do XML pro lepší čitelnost</param>
        /// <param name="nameSpaces">Serializer NameSpaces, může být nastavené null. pokud nastavené pak nastaví specifické NameSpaces pro serializaci</param>
        /// <returns>Serializovaný objekt XML se zvoleným Encodingem</returns>
        public static string Serialize(object objToSerialize, bool indent = false, XmlSerializerNamespaces nameSpaces = null)
        {
            // Uses the runtime type; a null argument fails here with NullReferenceException before
            // anything is written.
            return serialize(objToSerialize.GetType(), objToSerialize, indent,nameSpaces);
        }

        /// <summary>
        /// Statická metoda pro serializaci objektu T zadaného jako template
        /// </summary>
        /// <param name="typeObjectToSerialize">Typ objektu, který chceme serializovat</param>
        /// <param name="objToSerialize">Objekt, který chceme serializovat</param>
        /// <param name="indent">Pokud true pak vloží Indent do XML pro lepší čitelnost</param>
        /// <param name="nameSpaces">Serializer NameSpaces, může být nastavené null. pokud nastavené pak nastaví specifické NameSpaces pro serializaci</param>
        /// <returns>Serializovaný objekt XML se zvoleným Encodingem</returns>
        private static string serialize(Type typeObjectToSerialize, object objToSerialize, bool indent = false, XmlSerializerNamespaces nameSpaces = null)
        {
            string strXML;
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = indent;
                // Code page 1250 is both written in the XML declaration and used to decode the
                // bytes on line 399; the two must stay the same or the returned string will not
                // match its declared encoding.
                settings.Encoding = Encoding.GetEncoding(1250);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (XmlWriter writer = XmlWriter.Create(ms, settings))
                    {
                        var ser = new XmlSerializer(typeObjectToSerialize);
                        ser.Serialize(writer, objToSerialize, nameSpaces);
                        // The flush must happen before the writer is disposed and before
                        // ms.ToArray() reads the buffer, otherwise the output can be cut short.
                        writer.Flush();
                    }
                    // The returned string can begin with a byte order mark if the encoding writes
                    // one, before the XML declaration.
                    strXML = settings.Encoding.GetString(ms.ToArray());
                }
            }
            catch (Exception)
            {
                // Rethrowing keeps the original stack trace; the catch does nothing else.
                throw;
            }
            return strXML;
        }


        /// <summary>
        /// Statická metoda pro deserializaci objektu T zadaného jako template.
        /// </summary>
        /// <typeparam name="T">Generický typ - Template</typeparam>
        /// <param name="xmlForDeserialize">Serializovaný objekt XML se zvoleným Encodingem</param>
        /// <returns>Deserializovaný objekt typu T</returns>
        public static T Deserialize<T>(string xmlForDeserialize)
        {
            return (T)deserialize(typeof(T), xmlForDeserialize);
        }


        /// <summary>
        /// Statická metoda pro deserializaci objektu T zadaného jako template
        /// </summary>
        /// <param name="typeObjectToSerialize">Typ deserializovaného objektu</param>
        /// <param name="xmlForDeserialize">Serializovaný objekt XML se zvoleným Encodingem</param>
        /// <returns>Deserializovaný objekt typu T</returns>
        private static object deserialize(Type typeObjectToSerialize, string xmlForDeserialize)
        {
            XmlReader reader = null;
            try
            {

                // Reading from a string skips byte decoding, so the encoding named in the XML
                // declaration has no effect here.
                StringReader stringReader = new StringReader(xmlForDeserialize);
                reader = XmlReader.Create(stringReader);

                var ser = new XmlSerializer(typeObjectToSerialize);
                // A wrong root element or malformed XML throws InvalidOperationException; the
                // reader is closed in finally either way.
                return ser.Deserialize(reader);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Statická metoda pro deserializaci objektu zadaného typu
        /// </summary>
        /// <param name="xmlForDeserialize">Serializovaný objekt XML se zvoleným Encodingem</param>
        /// <param name="deserializeType">Typ deserializovaného objektu</param>
        /// <returns>Deserializovaný objekt</returns>
        public static object Deserialize(string xmlForDeserialize, Type deserializeType)
        {
            return deserialize(deserializeType, xmlForDeserialize);
        }


        /// <summary>
        /// Statická metoda pro serializaci objektu do UTF-8 s volitelným uvedením namespaces
        /// </summary>
        /// <param name="objToSerialize">Objekt, který chceme serializovat</param>
        /// <param name="nameSpaces">Serializer NameSpaces</param>
        /// <returns></returns>
        public static string SerializeToUTF8(object objToSerialize, XmlSerializerNamespaces nameSpaces = null)
        {
            MemoryStream stream = new MemoryStream();
            // A UTF8Encoding.UTF8 writer puts a BOM at the start of the stream, and StreamReader
            // strips it when reading back, so the returned string has none.
            XmlTextWriter xmlWriter = new XmlTextWriter(stream, UTF8Encoding.UTF8);
            var xmlSerializer = new XmlSerializer(objToSerialize.GetType());
            xmlSerializer.Serialize(xmlWriter, objToSerialize, nameSpaces);
            // Flushing before rewinding the stream is required, or the reader would see incomplete
            // output.
            xmlWriter.Flush();

            stream.Position = 0;
            StreamReader reader = new StreamReader(stream, UTF8Encoding.UTF8);
            string serailized = reader.ReadToEnd();

            // Closed only on success; if Serialize throws, the writer and stream are left for the
            // garbage collector.
            xmlWriter.Close();
            stream.Close();
            return serailized;
        }
    }
}
