/*
 * Server-side single-call entry point that forwards a certificate login to
 * cLogin.ZalogujUzivatelePresCertifikat and returns its session id unchanged.
 */
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.Rights
{
    [ServerSide(ServerMode.win)]
    internal class cLoginSingl : cBaseForSingl
    {
        [MethodSingl]
        public DBGuid ZalogujUzivatelePresCertifikat(System.Security.Cryptography.X509Certificates.X509Certificate2 _cert, cLogin login = null)
        {
            var _c = @_cert;
            var _login = @login;
            return cLogin.ZalogujUzivatelePresCertifikat(_c, _login);
        }
    }
}
