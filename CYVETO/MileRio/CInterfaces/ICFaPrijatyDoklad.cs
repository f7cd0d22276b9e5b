/*
 * Record contract that is loaded by a string ID and saved back; ZmenStav takes an ICUtDoklad,
 * whose VazebniSloupecPrvDokladuEnum has the value cFaPrijatyDoklad for this type.
 */
namespace CYVETO.MileRio.CInterfaces
{
    public interface ICFaPrijatyDoklad
    {
        DBInt StavPredkontaceP { get; set; }
        DBInt StavPredkontaceZ { get; set; }
        DBGuid CPobocka_id { get; }
        DBString CisloUhrady { get; set; }
        DBDateTime DatumUhrady { get; set; }

        void ServerSave();
        void ServerLoad(string ID);
        void ZmenStav(ICUtDoklad utDoklad);

        DBGuid Zavislak_CFaPrijatyDoklad_id { get; }
    }
}
