/*
 * Returns a fixed error code and the "Contribution_TopicMissing" message looked up in the language
 * table selected for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Contribution_TopicMissing
    {
        public static int ErrorCode
        {
            get { return 10503; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // The same key must exist in both tables in Dictionary.
            string retVal = dict["Contribution_TopicMissing"];

            return retVal;
        }
    }
}
