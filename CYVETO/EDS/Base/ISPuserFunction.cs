using System;

namespace CYVETO.EDS.Base
{
	public class ISPuserFunction
	{
		public ISPuserFunction()
		{
		}

		/// <summary>
		/// Empty string counts as valid. Prefix below "54" needs exactly 9 chars; otherwise exactly
		/// 10, and the first nine digits mod 11 (10 treated as 0) must equal the tenth.
		/// </summary>
		public static bool KontrolaRodneCislo(string RC)
		{
			bool ret = true;
			int check;
			int num;

			if(RC != "")
			{
				/* rc staršího typu ??? */
				if (RC.Length<9)
					ret = false;
				else
				{
					// Ordinal string compare on the first two chars, not a numeric parse.
					if (RC.Substring(0,2).CompareTo("54")<0)
					{
						/* rc staršího typu */
						if(!(RC.Length==9))
							ret =false;
					}
					else
					{
						/* kontrola délky RČ nového typu */
						if(!(RC.Length==10))
						{
							ret=false;
						}
						else
						{
							/* kontrola kódu v RČ nového typu */
							num =Convert.ToInt32(RC.Substring(0,9));
							// Remainder by hand: 123456789 / 11 = 11223344, 123456789 -
							// 11223344*11 = 5, so the tenth digit must be 5.
							check = num/11;
							check = num - check*11;

							if(check==10)
								check = 0;

							if(check.ToString()!=RC.Substring(9,1))
								ret = false;
						}
					}
				}
			}

			return (ret);
		}
	}
}
