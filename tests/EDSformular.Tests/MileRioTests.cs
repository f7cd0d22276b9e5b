using System;
using CYVETO.MileRio.CYVETODataProviders.Utils;
using Xunit;

namespace EDSformular.Tests
{
    public class MileRioTests
    {
        [Fact]
        public void SetParamCreatesTheParametersAndTheLastValueOfAKeyWins()
        {
            // CYVETODataCommunication attaches the caller's parameters (or none) and then sets id, sessionid, where.
            var request = new CYVETODataProviderRequestParams { ObjectName = "cUserInfo" };
            request.SetParam("id", DBNull.Value);
            request.SetParam("id", "42");
            Assert.Equal("42", Assert.Single(request.Parameters).Value);
        }

        [Fact]
        public void SaveCommandsRunTheDspProceduresOfTheObjectOtherCommandsTheNameAsGiven()
        {
            var request = new CYVETODataProviderRequestParams { ObjectName = "cTemp" };
            request.CommandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.StoredProcedureInsert;
            Assert.Equal("dsp_cTemp_insert", request.FullObjectName);
            request.CommandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.StoredProcedureUpdate;
            Assert.Equal("dsp_cTemp_update", request.FullObjectName);
            request.CommandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.StoredProcedureDelete;
            Assert.Equal("dsp_cTemp_delete", request.FullObjectName);
            request.ObjectName = "dsp_cTemp_delete";
            request.CommandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Execute;
            Assert.Equal("dsp_cTemp_delete", request.FullObjectName);
        }

        [Fact]
        public void AdditionalParamsKeepNamesTypesAndNullThroughTheirXml()
        {
            // cSVInterakceMailSingl keeps the parameters of an interaction as this XML and reads them back.
            Guid guid = Guid.NewGuid();
            var parametry = new CYVETODataProviderRequestAdditionalParams
            {
                { "zpracovan", true }, { "pocet", 3 }, { "castka", 12.5m }, { "id", guid }, { "text", "a<b & \"c\"" }, { "nic", null }
            };
            var zpet = new CYVETODataProviderRequestAdditionalParams().DeserializeToAdditionalParams(parametry.SerializeToXml());
            Assert.Equal(6, zpet.Count);
            Assert.Equal(true, zpet["zpracovan"]);
            Assert.Equal(3, zpet["pocet"]);
            Assert.Equal(12.5m, zpet["castka"]);
            Assert.Equal(guid, zpet["id"]);
            Assert.Equal("a<b & \"c\"", zpet["text"]);
            Assert.Null(zpet["nic"]);
        }
    }
}
