/*
 * Gives error code 10902 and the message stored under "Category_NotFound" in the table for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Category_NotFound
    {
        public static int ErrorCode
        {
            get { return 10902; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // Under CZ this returns "Kategorie nenalezena"; a missing key throws
            // KeyNotFoundException.
            string retVal = dict["Category_NotFound"];

            return retVal;
        }
    }
}
