/*
 * Returns the label under "cCATConversation_state_Invisible" in the table GetDictionary picks for
 * sId, unchanged and without formatting.
 */
namespace CYVETO.Translation.PrevodniTabulka.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class cCATConversation_state_Invisible
    {
        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            string retVal = dict["cCATConversation_state_Invisible"];

            return retVal;
        }
    }
}
