/*
 * Pairs error code 10303 with the localized text under
 * "Conversation_UnauthorizedAccessToInvitedChatRoom" for the language selected by sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Conversation_UnauthorizedAccessToInvitedChatRoom
    {
        public static int ErrorCode
        {
            get { return 10303; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // Throws KeyNotFoundException if the chosen table lacks this key.
            string retVal = dict["Conversation_UnauthorizedAccessToInvitedChatRoom"];

            return retVal;
        }
    }
}
