/*
 * Looks up the text under "cCATContribution_type_Moderated" in the table that GetDictionary
 * selects for sId and returns it unchanged.
 */
namespace CYVETO.Translation.PrevodniTabulka.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class cCATContribution_type_Moderated
    {
        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            string retVal = dict["cCATContribution_type_Moderated"];

            return retVal;
        }
    }
}
