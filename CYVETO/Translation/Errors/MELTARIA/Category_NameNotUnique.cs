/*
 * Supplies the error code and the localized "Category_NameNotUnique" text; the text depends on
 * sId, the code does not.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Category_NameNotUnique
    {
        public static int ErrorCode
        {
            get { return 10901; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // The key lookup is ordinal, so the string must match the table entry exactly.
            string retVal = dict["Category_NameNotUnique"];

            return retVal;
        }
    }
}
