/*
 * Two enums: typRegListu pairs list kinds with explicit codes 0 to 6, and ProjektType names the
 * project kinds that the export code switches on.
 */
namespace CYVETO.EDS.Base
{
    public enum typRegListu {
        evidencniList = 0,
        registracniList = 1,
        rozhodnuti = 2,
        protokolVyhodnoceni = 3,
        smazatRegistracniList = 4,
        smazatRozhodnuti = 5,
        smazatProtokolVyhodnoceni = 6
    };
    public enum ProjektType {
        Formular,
        EDS,
        SMVS,
        UkonceniProjektu,
        Cerpani,
        Op,
        NeOp,
        Fpp
    };
}
