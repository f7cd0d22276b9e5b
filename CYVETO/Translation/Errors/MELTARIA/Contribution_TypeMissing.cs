/*
 * Pairs error code 10501 with the text stored under "Contribution_TypeMissing", fetched from the
 * table that GetDictionary picks for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Contribution_TypeMissing
    {
        public static int ErrorCode
        {
            get { return 10501; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // Indexing throws KeyNotFoundException if the key is absent.
            string retVal = dict["Contribution_TypeMissing"];

            return retVal;
        }
    }
}
