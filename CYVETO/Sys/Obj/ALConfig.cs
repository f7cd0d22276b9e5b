using System.IO;
using System.Xml.Serialization;

namespace CYVETO.Sys.Obj
{
    /// <summary>
    /// Minimal ALConfig (for the conversion of the old auto-login configuration SSWALConfig.xml):
    /// reads the file, the XML of ConfigALContainer.
    /// </summary>
    public class ALConfig
    {
        public ALConfig(ConfigALContainer container)
        {
            ConfigCollection = container;
        }

        public string ConfigFileName { get; set; }
        public ConfigALContainer ConfigCollection { get; private set; }

        public void Read()
        {
            using (FileStream fs = File.OpenRead(ConfigFileName))
                ConfigCollection = (ConfigALContainer)new XmlSerializer(typeof(ConfigALContainer)).Deserialize(fs);
        }
    }
}
