/*
 * Returns a fixed error code and the "Conversation_KnockToRoomNotAllowed" message looked up in the
 * language table selected for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Conversation_KnockToRoomNotAllowed
    {
        public static int ErrorCode
        {
            get { return 10311; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // Throws KeyNotFoundException if this key is missing.
            string retVal = dict["Conversation_KnockToRoomNotAllowed"];

            return retVal;
        }
    }
}
