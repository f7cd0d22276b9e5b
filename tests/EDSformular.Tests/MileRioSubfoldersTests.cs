using CYVETO.MileRio.ISDS;
using Xunit;

namespace EDSformular.Tests
{
    public class MileRioSubfoldersTests
    {
        [Fact]
        public void DataBoxStateCodeMapsToTheStateTheRegistryExportSwitchesOn()
        {
            // CheckAnyDataBoxAvailability maps the ISDS dbState code; the contract-registry export sends only to "pristupna".
            Assert.Equal(SSWISDSDataBoxStateEnum.pristupna, SSWISDSUtils.StateIntToEnum(1));
            Assert.Equal(SSWISDSDataBoxStateEnum.smazana, SSWISDSUtils.StateIntToEnum(5));
            Assert.Equal(SSWISDSDataBoxStateEnum.unknow, SSWISDSUtils.StateIntToEnum(9));
        }
    }
}
