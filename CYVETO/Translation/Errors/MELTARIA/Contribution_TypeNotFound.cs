/*
 * Exposes a constant error code and resolves the "Contribution_TypeNotFound" message through the
 * language table chosen for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Contribution_TypeNotFound
    {
        public static int ErrorCode
        {
            get { return 10502; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // Under CZ the result is "Nenalezen příslušný typ příspěvku".
            string retVal = dict["Contribution_TypeNotFound"];

            return retVal;
        }
    }
}
