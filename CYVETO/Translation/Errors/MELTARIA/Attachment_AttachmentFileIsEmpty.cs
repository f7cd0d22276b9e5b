/*
 * Returns the text under "Attachment_AttachmentFileIsEmpty" in the language table for sId, and a
 * constant error code.
 */
namespace CYVETO.Translation.Errors.MELTARIA
{
    using System.Collections.Generic;

    using CYVETO.Translation.Dictionaries;

    public class Attachment_AttachmentFileIsEmpty
    {
        /// <summary>
        /// Always 10601, whatever the language or sId.
        /// </summary>
        public static int ErrorCode
        {
            get { return 10601; }
        }

        public static string GetText(CYVETO.MileRio.DBGuid sId)
        {
            Dictionary<string, string> dict = Dictionary.GetDictionary(sId);
            string retVal = dict["Attachment_AttachmentFileIsEmpty"];

            return retVal;
        }
    }
}
