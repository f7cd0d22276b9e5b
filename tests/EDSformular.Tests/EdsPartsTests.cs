using CYVETO.EDS.Akce;
using Xunit;

namespace EDSformular.Tests
{
    public class EdsPartsTests
    {
        /// <summary>
        /// Řídicí dokumentace sčítá částky řádků se stejným klíčem: stejný řádek a třídění dávají
        /// jeden klíč i při jiném zápisu identifikátoru, jiné třídění klíč jiný.
        /// </summary>
        [Fact]
        public void KlicRadkuRidiciDokumentace()
        {
            string radek = "6F1C2C1E-7A0B-4B57-9C0F-0D2A4E1B7C11";
            string k1 = RDLUtils.VytvoreniKliceProUnikatnostRadkuRidiciDokumentace(radek, "5169", "A", "98008", null, "", "");
            string k2 = RDLUtils.VytvoreniKliceProUnikatnostRadkuRidiciDokumentace(radek.ToLower(), "5169 ", "a", "98008", "", null, "");
            string k3 = RDLUtils.VytvoreniKliceProUnikatnostRadkuRidiciDokumentace(radek, "5169", "A", "98007", null, "", "");

            Assert.Equal(k1, k2);
            Assert.NotEqual(k1, k3);
        }
    }
}
