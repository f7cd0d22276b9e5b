/*
 * Pairs error code 10306 with the localized text stored under "Conversation_KnockToRoomWaiting"
 * for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Conversation_KnockToRoomWaiting
    {
        public static int ErrorCode
        {
            get { return 10306; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // The key must be present in both language tables.
            string retVal = dict["Conversation_KnockToRoomWaiting"];

            return retVal;
        }
    }
}
