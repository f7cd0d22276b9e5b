/*
 * Provides error code 10402 and the text stored under
 * "ConversationUserRole_UserIsntActiveOrHasAccessDenied" in the language table chosen for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class ConversationUserRole_UserIsntActiveOrHasAccessDenied
    {
        public static int ErrorCode
        {
            get { return 10402; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // The key must match the table entry character for character.
            string retVal = dict["ConversationUserRole_UserIsntActiveOrHasAccessDenied"];

            return retVal;
        }
    }
}
