/*
 * Gives error code 10314 and the text stored under "Conversation_NameMissing" in the table for
 * sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Conversation_NameMissing
    {
        public static int ErrorCode
        {
            get { return 10314; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // The lookup is ordinal and case-sensitive.
            string retVal = dict["Conversation_NameMissing"];

            return retVal;
        }
    }
}
