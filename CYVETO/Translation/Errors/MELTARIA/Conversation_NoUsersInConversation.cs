/*
 * Returns a fixed error code together with the localized "Conversation_NoUsersInConversation"
 * message for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Conversation_NoUsersInConversation
    {
        /// <summary>
        /// Always 10302, independent of sId and of the language.
        /// </summary>
        public static int ErrorCode
        {
            get { return 10302; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            string retVal = dict["Conversation_NoUsersInConversation"];

            return retVal;
        }
    }
}
