/*
 * Fills the cTemp table on the server from a list of strings in one stored procedure call. The
 * strings are packed into an XML document with one IDs element per value. That document goes to
 * dsp_cTempFill_Insert under the session id, together with the mark, the target column and the
 * clearing flags.
 */
using System;
using System.Collections;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using System.CodeDom.Compiler;

namespace CYVETO.MileRio
{
	[CYVETO.MileRio.Attribute.ServerSideAttribute(CYVETO.MileRio.Attribute.ServerMode.ServerOnly)]
	internal class cTempTabulkaSingl : cBaseForSingl
	{
		public cTempTabulkaSingl()
		{
		}
        [CYVETO.MileRio.MethodSingl()]
        public void NaplnTempTabulku(DBGuid sId, string[] sData, string sField, bool vymazatPredNaplnenim, string znacka, bool vymazatJenZnacku)
        {
            // A null array sends nothing at all, while an empty array still calls the procedure,
            // with an empty ROOT element.
            if (sData != null)
            {
                System.Text.StringBuilder xmlDoc = new System.Text.StringBuilder();
                xmlDoc.Append(@"<?xml version=""1.0"" encoding=""windows-1250""?><ROOT>");
                foreach (string s in sData)
                {
                    // Escape makes quotes, ampersands and angle brackets inside a value safe to
                    // place in the attribute; for example a&b becomes a&amp;b.
                    xmlDoc.Append(@"<IDs ID=""").Append(System.Security.SecurityElement.Escape(s)).Append(@"""/>");
                }
                xmlDoc.Append(@"</ROOT>");

                Hashtable paramTableData = new Hashtable();
                paramTableData.Add("znacka", znacka);
                paramTableData.Add("fillCol", sField);
                paramTableData.Add("XMLDOC", xmlDoc.ToString());
                paramTableData.Add("vymazat", vymazatPredNaplnenim);
                // vymazatZnacku is added only when true, so a false value leaves the parameter out
                // rather than sending false.
                if (vymazatJenZnacku)
                    paramTableData.Add("vymazatZnacku", vymazatJenZnacku);

                cBaseDataCommunication.SpustSQLProceduru("dsp_cTempFill_Insert", sId, null, paramTableData);
            }
        }
	}
}
