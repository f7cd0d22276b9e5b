/*
 * Pairs error code 10315 with the message under "Conversation_RoomNotFound" from the language
 * table picked for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Conversation_RoomNotFound
    {
        public static int ErrorCode
        {
            get { return 10315; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // Under CZ this returns "Konverzace nenalezena".
            string retVal = dict["Conversation_RoomNotFound"];

            return retVal;
        }
    }
}
