/*
 * Server-side singleton whose AJedem returns the received byte array unchanged, letting a client
 * round-trip data through the server.
 */
namespace CYVETO.Servis
{
    using CYVETO.MileRio;
    using CYVETO.MileRio.Attribute;

    [ServerSideAttribute(ServerMode.Singl)]
    internal class cPingPongSingl : cBaseForSingl
    {
        public cPingPongSingl()
        {
        }

        [MethodSingl]
        public byte[] AJedem(byte[] prenasenePoleBytu)
        {
            return prenasenePoleBytu;
        }
    }
}
