using System;
using System.Xml.Serialization;

namespace CYVETO.EDS.Base.EDSWebForm
{
    /// <summary>
    /// Schémový typ DBGuid webové služby FormSync (vlastní typ proxy, ne CYVETO.MileRio.DBGuid).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = FormSync.Ns)]
    public partial class DBGuid
    {
    }
}
