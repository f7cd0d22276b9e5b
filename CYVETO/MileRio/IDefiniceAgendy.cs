/*
 * Declares nine settable properties: eight strings and one ParametryProAgendu. An implementation
 * exposes them; the interface holds no logic.
 */
namespace CYVETO.MileRio
{
    public interface IDefiniceAgendy
    {
        string ID { get; set; }
        string Label { get; set; }
        string Description { get; set; }
        string Picture { get; set; }
        string AssemblyName { get; set; }
        string ClassName { get; set; }
        string IDNadrizenaAgenda { get; set; }
        string GuidProFrmWorking { get; set; }
        ParametryProAgendu Parms { get; set; }
    }
}
