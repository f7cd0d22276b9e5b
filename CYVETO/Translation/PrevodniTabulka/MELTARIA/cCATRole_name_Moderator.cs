/*
 * Returns the label under "cCATRole_name_Moderator" from the table for sId, unchanged.
 */
namespace CYVETO.Translation.PrevodniTabulka.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class cCATRole_name_Moderator
    {
        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            string retVal = dict["cCATRole_name_Moderator"];

            return retVal;
        }
    }
}
