/*
 * Adds or replaces a trimmed string under a key in a report formula-field Hashtable.
 */
using System.Collections;
using System.Windows.Forms;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using System.Linq;

namespace CYVETO.Sestavy
{
	public class UtilsReport
	{
		public static void AddFormulaField(Hashtable formulaFields, string key, string sValue)
		{
			// A null value is skipped, leaving any existing entry unchanged.
			if (sValue != null)
			{
				if (formulaFields.Contains(key))
					formulaFields[key] = sValue.Trim();
				else
					formulaFields.Add(key, sValue.Trim());
            }
		}
	}
}
