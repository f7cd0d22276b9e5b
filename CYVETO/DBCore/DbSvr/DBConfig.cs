/*
 * Loads the old connection configuration from ConfigFileName into a ConfigObjContainer.
 */
using System.IO;
using System.Xml.Serialization;

namespace CYVETO.DBCore.DbSvr
{
    /// <summary>Reads the old configuration file of the database connections (XML of ConfigObjContainer).</summary>
    public class DBConfig
    {
        public DBConfig(ConfigObjContainer container)
        {
            ConfigCollection = container;
        }

        public string ConfigFileName { get; set; }
        public ConfigObjContainer ConfigCollection { get; private set; }

        /// <summary>
        /// ConfigFileName must be set first. Read replaces the container passed to the constructor
        /// with a newly deserialized one, and file or XML errors propagate to the caller.
        /// </summary>
        public void Read()
        {
            using (FileStream fs = File.OpenRead(ConfigFileName))
                ConfigCollection = (ConfigObjContainer)new XmlSerializer(typeof(ConfigObjContainer)).Deserialize(fs);
        }
    }
}
