/*
 * Provides the error code and the message under
 * "ConversationUserRole_ConversationUserRoleNotFound" from the table chosen for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class ConversationUserRole_ConversationUserRoleNotFound
    {
        /// <summary>
        /// Constant 10401; it does not vary with language.
        /// </summary>
        public static int ErrorCode
        {
            get { return 10401; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            string retVal = dict["ConversationUserRole_ConversationUserRoleNotFound"];

            return retVal;
        }
    }
}
