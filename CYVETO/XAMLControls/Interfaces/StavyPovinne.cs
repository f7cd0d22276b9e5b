/*
 * Lists the states that IIsValid.NastavSe takes, numbered zero to three in declaration order.
 */
namespace CYVETO.XAMLControls.Interfaces
{
    public enum StavyPovinne
    {
        Nezobrazovat,
        Povinne,
        Nevyplneno,
        SpatneVyplneno
    }
}
