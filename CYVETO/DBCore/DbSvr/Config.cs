using System.Xml.Serialization;

namespace CYVETO.DBCore.DbSvr
{
    /// <summary>One database connection of the old configuration file CYVETODbConfig.xml (read once to convert it).</summary>
    [XmlRoot("DBConfig")]
    public class Config
    {
        public string DBAlias { get; set; }
        public string DBServer { get; set; }
        public string DBName { get; set; }
        public string UserName { get; set; }
        public string CryptedPassword { get; set; }
        public string AppName { get; set; }
        public bool ConnReset { get; set; }
        public bool StateServer { get; set; }
        public string ConnTimeOut { get; set; }
        public string CommandTimeOut { get; set; }
    }
}
