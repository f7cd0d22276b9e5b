using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace CYVETO.MileRio.CYVETODataProviders.Utils
{
    /// <summary>
    /// Named parameters of a data-store request (stored-procedure parameters and the additional values
    /// select, orderby, ...). ObjektProSQL is the object that gives the SQL itself (IDirectSQL).
    /// </summary>
    [Serializable]
    public class CYVETODataProviderRequestAdditionalParams : Dictionary<string, object>
    {
        public CYVETODataProviderRequestAdditionalParams() : base() { }

        protected CYVETODataProviderRequestAdditionalParams(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public IDirectSQL ObjektProSQL { get; set; }

        /// <summary>The parameters as XML: one element p a parameter with its name, value type and value (null has no type).</summary>
        public string SerializeToXml()
        {
            return new XElement("params", this.Select(kvp => new XElement("p",
                new XAttribute("name", kvp.Key),
                kvp.Value == null || kvp.Value == DBNull.Value ? null : new XAttribute("type", kvp.Value.GetType().FullName),
                kvp.Value == null || kvp.Value == DBNull.Value ? null : Convert.ToString(kvp.Value, CultureInfo.InvariantCulture)))).ToString();
        }

        /// <summary>A new collection of the same class with the parameters SerializeToXml wrote.</summary>
        public CYVETODataProviderRequestAdditionalParams DeserializeToAdditionalParams(string xml)
        {
            CYVETODataProviderRequestAdditionalParams result = (CYVETODataProviderRequestAdditionalParams)Activator.CreateInstance(GetType());
            if (string.IsNullOrEmpty(xml))
                return result;
            foreach (XElement p in XElement.Parse(xml).Elements("p"))
            {
                XAttribute typ = p.Attribute("type");
                object hodnota = null;
                if (typ != null)
                {
                    Type t = Type.GetType(typ.Value) ?? typeof(string);
                    hodnota = typeof(IConvertible).IsAssignableFrom(t) ? Convert.ChangeType(p.Value, t, CultureInfo.InvariantCulture)
                        : t == typeof(Guid) ? (object)new Guid(p.Value) : p.Value;
                }
                result[(string)p.Attribute("name")] = hodnota;
            }
            return result;
        }
    }
}
