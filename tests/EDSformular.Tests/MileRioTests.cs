using System;
using CYVETO.MileRio.CYVETODataProviders.Utils;
using CYVETO.MileRio.Security;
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

        [Fact]
        public void StoredConnectionPasswordIsEncryptedAndReadBack()
        {
            // A database connection keeps its password encrypted (CryptedPassword) and reads it back through Password.
            var spojeni = new CYVETODataProviderConnectionParams { Password = "tajné heslo" };
            Assert.NotEqual("tajné heslo", spojeni.CryptedPassword);
            Assert.Equal("tajné heslo", spojeni.Password);
            var cipher = new Cipher();
            string userName = cipher.Encrypt("novak", Cipher.DeCryptQueryTypeEnum.UserName);
            Assert.NotEqual(userName, cipher.Encrypt("novak", Cipher.DeCryptQueryTypeEnum.DMS));
            Assert.Equal("novak", cipher.Decrypt(userName, Cipher.DeCryptQueryTypeEnum.UserName));
        }

        [Fact]
        public void PasswordHashBelongsToTheLogin()
        {
            var tools = new PasswordTools();
            Assert.Equal(tools.GetHash("heslo", "Novak"), tools.GetHash("heslo", "novak"));
            Assert.NotEqual(tools.GetHash("heslo", "novak"), tools.GetHash("heslo", "svoboda"));
            Assert.NotEqual("heslo", tools.GetHash("heslo", "novak"));
        }
    }
}
