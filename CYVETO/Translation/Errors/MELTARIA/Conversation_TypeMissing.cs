/*
 * Gives error code 10312 and the message stored under "Conversation_TypeMissing" in the language
 * table for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Conversation_TypeMissing
    {
        public static int ErrorCode
        {
            get { return 10312; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // Under CZ the result is "Chybí typ konverzace".
            string retVal = dict["Conversation_TypeMissing"];

            return retVal;
        }
    }
}
