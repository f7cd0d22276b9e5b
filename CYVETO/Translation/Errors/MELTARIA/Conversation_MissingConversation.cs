/*
 * Supplies a constant error code and the "Conversation_MissingConversation" message taken from the
 * table that GetDictionary chooses for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Conversation_MissingConversation
    {
        public static int ErrorCode
        {
            get { return 10301; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // Under CZ the result is "Chybí id konverzace".
            string retVal = dict["Conversation_MissingConversation"];

            return retVal;
        }
    }
}
