/*
 * Fetches the text under "cCATConversation_state_Closed" from the language table chosen for sId; a
 * missing key throws KeyNotFoundException.
 */
namespace CYVETO.Translation.PrevodniTabulka.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class cCATConversation_state_Closed
    {
        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            string retVal = dict["cCATConversation_state_Closed"];

            return retVal;
        }
    }
}
