/*
 * Looks up "cCATConversation_type_Chat_system_room" in the language table GetDictionary picks for
 * sId and returns that text.
 */
namespace CYVETO.Translation.PrevodniTabulka.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class cCATConversation_type_Chat_system_room
    {
        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            string retVal = dict["cCATConversation_type_Chat_system_room"];

            return retVal;
        }
    }
}
