/*
 * Integer codes for kinds of stored document, each pinned to an explicit value from 0 to 18, so
 * code and stored data depend on these numbers and not on member order.
 */
namespace CYVETO.DMS
{
    public enum EloDocumentType : int
    {
        ObecnyDokument = 0,
        Email = 1,
        Priloha = 2,
        Pisemnost = 3,
        Spis = 4,
        Arch = 5,
        Objednavka = 6,
        Smlouva = 7,
        UcDoklad = 8,
        VydanaFaktura = 9,
        PrijataFaktura = 10,
        OstatniPrijem = 11,
        OstatniPlatby = 12,
        Opis = 13,
        RozpoctovyDokumentOpatreni = 14,
        Zadanka = 15,
        RozpoctovyDokumentZaznam = 16,
        RozpoctovyDokumentUvolneni = 17,
        UTInvProtokol = 18
    }
}
