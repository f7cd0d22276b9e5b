/*
 * Looks up "cCATContribution_type_Topic" in the language table picked for sId and returns the
 * stored text.
 */
namespace CYVETO.Translation.PrevodniTabulka.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class cCATContribution_type_Topic
    {
        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            string retVal = dict["cCATContribution_type_Topic"];

            return retVal;
        }
    }
}
