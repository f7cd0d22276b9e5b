/*
 * Exposes a constant error code and fetches the "Conversation_KnockToRoomAlreadyAccepted" message
 * from the language table for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Conversation_KnockToRoomAlreadyAccepted
    {
        public static int ErrorCode
        {
            get { return 10310; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // The result is whatever string the chosen table holds, returned unchanged.
            string retVal = dict["Conversation_KnockToRoomAlreadyAccepted"];

            return retVal;
        }
    }
}
