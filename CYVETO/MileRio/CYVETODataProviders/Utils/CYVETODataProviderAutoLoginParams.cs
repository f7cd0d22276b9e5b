/*
 * Auto-login parameters keyed by Alias. Both ID and Description return Alias, and the password is
 * ciphered with the UserName mode rather than UserNamePassword.
 */
using System;
using System.Security.Cryptography;
using CYVETO.MileRio.Security;

namespace CYVETO.MileRio.CYVETODataProviders.Utils
{
    [Serializable]
    public class CYVETODataProviderAutoLoginParams: CYVETODataProviderActionParamsBase
    {
        public override string ID
        {
            get { return Alias; }
        }

        public override string Description
        {
            get { return Alias; }
        }

        protected override CYVETO.MileRio.Security.Cipher.DeCryptQueryTypeEnum deCryptQueryType
        {
            get { return CYVETO.MileRio.Security.Cipher.DeCryptQueryTypeEnum.UserName; }
        }
    }
}
