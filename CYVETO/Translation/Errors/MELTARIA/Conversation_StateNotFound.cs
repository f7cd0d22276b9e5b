/*
 * Exposes a constant error code and looks up the "Conversation_StateNotFound" text in the table
 * chosen for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Conversation_StateNotFound
    {
        public static int ErrorCode
        {
            get { return 10316; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // A missing key throws KeyNotFoundException.
            string retVal = dict["Conversation_StateNotFound"];

            return retVal;
        }
    }
}
