/*
 * Returns the label stored under "cCATConversation_type_Public_discussion" for sId.
 */
namespace CYVETO.Translation.PrevodniTabulka.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class cCATConversation_type_Public_discussion
    {
        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // Under CZ this yields "Public discussion".
            string retVal = dict["cCATConversation_type_Public_discussion"];

            return retVal;
        }
    }
}
