using CYVETO.MileRio;

namespace CYVETO.DataSets
{
    /// <summary>
    /// Definition of one agenda as the agenda list (element AGENDA) gives it: Guid, label, description,
    /// icon, and the class that implements it with its assembly.
    /// </summary>
    public class AgendaItem : IDefiniceAgendy
    {
        public string ID { get; set; }
        public string Label { get; set; }
        public string Description { get; set; }
        public string Picture { get; set; }
        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
        public string IDNadrizenaAgenda { get; set; }
        public string GuidProFrmWorking { get; set; }
        public ParametryProAgendu Parms { get; set; }
    }
}
