/*
 * Builds the count-mismatch message for sId by filling the "ApprovalCountMismatch" pattern from
 * the chosen table, and exposes a fixed error code beside it.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class ApprovalCountMismatch
    {
        public static int ErrorCode
        {
            get { return 11100; }
        }

        public static string GetFormat(CYVETO.MileRio.DBGuid sId, object _param1, object _param2)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            // _param1 fills {0} and _param2 fills {1}; under CZ, 3 and 5 give "Počet zaslaných
            // schvalování 3 nesedí s početem v DB 5".
            string retVal = string.Format(dict["ApprovalCountMismatch"], _param1, _param2);

            return retVal;
        }
    }
}
