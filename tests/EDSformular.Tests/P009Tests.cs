using CYVETO.MileRio;
using Xunit;

namespace EDSformular.Tests
{
    public class P009Tests
    {
        // Štítek DMS: kontrolní znak Code 128 B váží každý znak jeho pozicí (start B = 104):
        // 104 + 48*1 + 42*2 + 42*3 + 17*4 + 18*5 + 19*6 + 35*7 = 879, 879 mod 103 = 55.
        [Fact]
        public void Code128_KontrolniZnakVaziPozici()
        {
            int[] s = BarcodeGenerator.VratSymbolyCode128("PJJ123C");
            Assert.Equal(new[] { 104, 48, 42, 42, 17, 18, 19, 35, 55, 106 }, s);
        }
    }
}
