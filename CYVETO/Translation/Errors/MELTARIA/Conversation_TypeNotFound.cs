/*
 * Returns a fixed error code and the "Conversation_TypeNotFound" text fetched from the table
 * GetDictionary picks for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Conversation_TypeNotFound
    {
        public static int ErrorCode
        {
            get { return 10313; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // The key must exist in both tables in Dictionary.
            string retVal = dict["Conversation_TypeNotFound"];

            return retVal;
        }
    }
}
