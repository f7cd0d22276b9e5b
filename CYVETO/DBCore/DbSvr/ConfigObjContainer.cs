/*
 * Holds the connection entries read from the old configuration XML, as Config objects.
 */
using System.Collections;
using System.Xml.Serialization;

namespace CYVETO.DBCore.DbSvr
{
    /// <summary>The connections of the old configuration file CYVETODbConfig.xml.</summary>
    [XmlInclude(typeof(Config))]
    [XmlRoot("DBConfigList")]
    public class ConfigObjContainer
    {
        private readonly ArrayList configList = new ArrayList();

        /// <summary>
        /// Each DBConfig element becomes a Config in the list; the getter alone suffices because
        /// XmlSerializer adds to the existing list.
        /// </summary>
        [XmlElement("DBConfig", typeof(Config))]
        public ArrayList ConfigList
        {
            get { return configList; }
        }
    }
}
