/*
 * Returns a fixed error code together with the "Conversation_KnockApprovalUndefinedState" message
 * from the table GetDictionary selects for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Conversation_KnockApprovalUndefinedState
    {
        public static int ErrorCode
        {
            get { return 10307; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // A key missing from the chosen table throws KeyNotFoundException here.
            string retVal = dict["Conversation_KnockApprovalUndefinedState"];

            return retVal;
        }
    }
}
