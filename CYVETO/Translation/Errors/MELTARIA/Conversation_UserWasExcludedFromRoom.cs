/*
 * Gives error code 10309 and the text under "Conversation_UserWasExcludedFromRoom" from the
 * language table for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Conversation_UserWasExcludedFromRoom
    {
        public static int ErrorCode
        {
            get { return 10309; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // Under CZ this yields "Uživatel byl vyloučen z místnosti".
            string retVal = dict["Conversation_UserWasExcludedFromRoom"];

            return retVal;
        }
    }
}
