/*
 * Supplies a constant error code and the message stored under
 * "Conversation_UndefinedConversationState" in the table chosen for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Conversation_UndefinedConversationState
    {
        public static int ErrorCode
        {
            get { return 10308; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // The stored string is returned as is, without formatting.
            string retVal = dict["Conversation_UndefinedConversationState"];

            return retVal;
        }
    }
}
