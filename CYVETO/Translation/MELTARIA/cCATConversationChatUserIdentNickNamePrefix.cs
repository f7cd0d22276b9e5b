/*
 * Returns the text stored under "cCATConversationChatUserIdentNickNamePrefix" in the table picked
 * for sId; unlike the error classes, it carries no error code.
 */
namespace CYVETO.Translation.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class cCATConversationChatUserIdentNickNamePrefix
    {
        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // Under CZ the result is "Uživatel_".
            string retVal = dict["cCATConversationChatUserIdentNickNamePrefix"];

            return retVal;
        }
    }
}
