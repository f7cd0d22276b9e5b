/*
 * Pairs error code 10304 with the localized "Conversation_KnockRequiredRoom" text looked up for
 * sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Conversation_KnockRequiredRoom
    {
        public static int ErrorCode
        {
            get { return 10304; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // Under CZ this yields "Místnost vyžaduje klepání".
            string retVal = dict["Conversation_KnockRequiredRoom"];

            return retVal;
        }
    }
}
