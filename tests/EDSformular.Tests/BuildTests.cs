using System;
using Xunit;

namespace EDSformular.Tests
{
    public class BuildTests
    {
        [Fact]
        public void EnumsOfTheFormFileKeepTheirCodes()
        {
            Assert.Equal(2, (int)CYVETO.EDS.Base.KlicovaSlovaEDS.DatumExpirace);
        }
    }
}
