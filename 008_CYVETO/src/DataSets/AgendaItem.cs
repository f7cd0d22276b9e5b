namespace CYVETO.DataSets
{
    /// <summary>
    /// Definice agendy přečtená ze seznamu agend (element AGENDA: Guid, Label, Description, ICOFile, AssemblyName,
    /// ClassName), jak ji vrací CYVETOSeznamDefinovanychAgend.VratDefiniciAgendy pro spuštění agendy.
    /// </summary>
    public class AgendaItem : CYVETO.MileRio.IDefiniceAgendy
    {
        public string ID { get; set; }
        public string Label { get; set; }
        public string Description { get; set; }
        public string Picture { get; set; }
        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
        public string IDNadrizenaAgenda { get; set; }
        public string GuidProFrmWorking { get; set; }
        public CYVETO.MileRio.ParametryProAgendu Parms { get; set; }
    }
}
