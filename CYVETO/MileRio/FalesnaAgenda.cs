/*
 * An agenda with only its ID set, built without base initialization.
 */
namespace CYVETO.MileRio
{
    public class FalesnaAgenda: PraAgenda
    {
        public FalesnaAgenda(string idAgendy):base(PraAgenda.NoInitializeEnum.True)
        {
            this.ID = idAgendy;
        }
    }
}
