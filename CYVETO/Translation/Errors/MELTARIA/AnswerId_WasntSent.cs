/*
 * Pairs a fixed error code with the message stored under "AnswerId_WasntSent" in the table that
 * Dictionary.GetDictionary picks for sId.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class AnswerId_WasntSent
    {
        public static int ErrorCode
        {
            get { return 11300; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // Throws KeyNotFoundException if the table lacks this exact key.
            string retVal = dict["AnswerId_WasntSent"];

            return retVal;
        }
    }
}
