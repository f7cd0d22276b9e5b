/*
 * Gives error code 10305 and the text under "Conversation_KnockToRoomCancelled" from the table
 * chosen for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Conversation_KnockToRoomCancelled
    {
        public static int ErrorCode
        {
            get { return 10305; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // Under CZ this returns "Klepání do místnosti zamítnuto".
            string retVal = dict["Conversation_KnockToRoomCancelled"];

            return retVal;
        }
    }
}
