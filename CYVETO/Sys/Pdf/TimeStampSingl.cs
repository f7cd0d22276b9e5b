/*
 * Obtains an RFC 3161 time stamp from a configured time stamping authority, and loads the
 * organisation's electronic seal certificate from the path and password kept in the DMS
 * parameters. VytvorCasoveRazitko loads and checks the seal, then posts the caller's request bytes
 * with that certificate and Basic credentials. It returns the raw response bytes.
 * KontrolaZnackyOrganizace runs the same check alone. ZnackaOrganizace and
 * kontrolaZnackyOrganizace call each other, and the bezKontroly flag stops that loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using CYVETO.MileRio.Exceptions;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using static CYVETO.MileRio.Enviroment;

namespace CYVETO.Sys.Pdf 
{
    [ServerSide(ServerMode.NotCachedOnlyServerSingl)]
	class TimeStampSingl : cBaseForSingl
    {
        /// <summary>
        /// Funkce vyvolá požadavek na námi nastavený TSA server, který vrátí časové razítko dle dodaného requestu
        /// </summary>
        /// <param name="tsRequest">Request pro časové razítko</param>
        /// <returns></returns>
        [MethodSingl]
        public byte[] VytvorCasoveRazitko(byte[] tsRequest, string sessionId)
        {
            // The certificate is loaded and checked before tsRequest is tested, so a missing or
            // expired seal is reported even when no request was supplied.
            X509Certificate2 certifikat = ZnackaOrganizace(sessionId);

            String tsaAddress = cParametry.DejHodnotu("adresaProCasoveRazitkoVypravna", sessionId);
            var tsaPassword = cParametry.DejHodnotu(true, "hesloProCasoveRazitkoVypravna", sessionId);            
            var tsaLogin = cParametry.DejHodnotu("loginProCasoveRazitkoVypravna", sessionId);
            var tsaPolicy = cParametry.DejHodnotu("politikaProCasoveRazitkoVypravna", sessionId);

            Byte[] tsResponse = null;

            if (tsRequest == null)
                throw new OnlyMessageBoxException("Nebyl vytvořen request pro časové razítko.");

            HttpWebRequest tsaRequest = (HttpWebRequest)HttpWebRequest.Create(tsaAddress);
            tsaRequest.ClientCertificates.Add(certifikat);
            
            tsaRequest.Method = "POST";
            tsaRequest.ContentType = "application/timestamp-query";
            // The credentials are joined as login:password, then ASCII-encoded and Base64-encoded.
            // For login "a" and password "b" the header becomes "Basic YTpi".
            tsaRequest.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(UTF8Encoding.ASCII.GetBytes(tsaLogin + ":" + tsaPassword)));
            
            // ContentLength is set before GetRequestStream because HttpWebRequest rejects changes
            // to it once writing has started. It equals the full tsRequest written below.
            tsaRequest.ContentLength = tsRequest.Length;
            using (Stream requestStream = tsaRequest.GetRequestStream())
            {
                requestStream.Write(tsRequest, 0, tsRequest.Length);

                requestStream.Close();
            }

            HttpWebResponse webResponse = (HttpWebResponse)tsaRequest.GetResponse();
            if (webResponse == null)
                throw new OnlyMessageBoxException("TSA nevrátila časové razítko.");

            using (BinaryReader br = new BinaryReader(webResponse.GetResponseStream()))
            {
                int streamLength = Convert.ToInt32(webResponse.ContentLength);
                // Without a Content-Length header the length reads as -1, so the whole stream is
                // copied into memory. Otherwise exactly that many bytes are read, for example 1500
                // bytes when the header says 1500.
                if (streamLength < 0)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        br.BaseStream.CopyTo(ms);
                        tsResponse = ms.ToArray();
                    }
                }
                else
                    tsResponse = br.ReadBytes(streamLength);
            }

            return tsResponse;
        }       

        [MethodSingl]
        public void KontrolaZnackyOrganizace(String sessionId)
        {
            // The returned certificate is discarded. The call is made only for its checks, which
            // raise OnlyMessageBoxException with a user-facing message on any problem.
            ZnackaOrganizace(sessionId);
        }

        /// <summary>
        /// Kontrola, zda je cesta k souboru vyplněna, heslo je vyplněno, soubor existuje a jde otevřít pomocí zadaného hesla a je v platném stavu
        /// </summary>
        private static void kontrolaZnackyOrganizace(string sessionId)
        {
            string cestaZnacky = cParametry.DejHodnotu("dirElektronickaZnackaVypravna", sessionId);
            string hesloZnacky = cParametry.DejHodnotu(true, "znackaPfxPwd", sessionId);

            if (String.IsNullOrEmpty(cestaZnacky))
                throw new OnlyMessageBoxException("Není vyplněna cesta k elektronické značce organizace.");
            if (String.IsNullOrEmpty(hesloZnacky))
                throw new OnlyMessageBoxException("Není vyplněno heslo k elektronické značce organizace.");
            if (!File.Exists(cestaZnacky))
                throw new OnlyMessageBoxException(String.Format("Soubor {0} s certifikátem elektronické značky organizace nenalezen. Zkontrolujte prosím parametry DMS.", cestaZnacky));

            X509Certificate2 certifikatPodpisovatele = null;
            try
            {
                // bezKontroly is true so that ZnackaOrganizace does not call back into this check.
                // A CryptographicException from opening the PFX is reported as a wrong password,
                // and any other failure as a file lacking the seal certificate.
                certifikatPodpisovatele = ZnackaOrganizace(sessionId, true);
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                throw new OnlyMessageBoxException("Špatně zadané heslo k elektronické značce organizace.");
            }
            catch (Exception)
            {
                throw new OnlyMessageBoxException(String.Format("Soubor {0} neobsahuje certifikát pro elektronickou značku organizace.", cestaZnacky));
            }

            DateTime platnostOd = certifikatPodpisovatele.NotBefore;
            DateTime platnostDo = certifikatPodpisovatele.NotAfter;
            DateTime aktualniCas = ServerInfo.Now;

            // Both ends of the validity window are inclusive, so a certificate is accepted at
            // exactly NotBefore or NotAfter and rejected outside them.
            if (!(platnostOd <= aktualniCas && aktualniCas <= platnostDo))
                throw new OnlyMessageBoxException("Platnost certifikátu elektronické značky organizace vypršela.");
        }

        /// <summary>
        /// Vrátí značku organizace v podobě X509Certificate2 podle parametrů DMS v CYVETO
        /// </summary>
        /// <param name="bezKontroly">Pokud je false, je provedena kontrola zadaných parametrů pro certifikát pomocí metody kontrolaZnackyOrganizace</param>
        /// <returns></returns>
        internal static X509Certificate2 ZnackaOrganizace(String sessionId, bool bezKontroly = false)
        {
            if (!bezKontroly)
            {
                // The check opens the certificate file itself, so on this default path the PFX is
                // read twice: once in the check and again below.
                kontrolaZnackyOrganizace(sessionId);
            }

            string cestaZnacky = cParametry.DejHodnotu("dirElektronickaZnackaVypravna", sessionId);
            string hesloZnacky = cParametry.DejHodnotu(true, "znackaPfxPwd", sessionId);

            string dir = cestaZnacky;
            string pwd = hesloZnacky;
            return new X509Certificate2(dir, pwd);
        }
    }
}
