/*
 * Exposes a constant error code and looks up the "Category_NameMissing" message in the table
 * chosen for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Category_NameMissing
    {
        public static int ErrorCode
        {
            get { return 10900; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // Under CZ this yields "Jméno kategorie musí být zadáno.".
            string retVal = dict["Category_NameMissing"];

            return retVal;
        }
    }
}
