/*
 * Forwards a history load for a SmallHistoricObject to SmallHistoricObjectSingl. It uses
 * CallProcedure.Invoke by name when AvTrace.OnlyOneProxy is set and a new instance otherwise.
 */
using CYVETO.Sys;

namespace CYVETO.MileRio
{
	public class SmallHistoricObjectSingl_Proxy
	{
		//REMOTINGPROXY BEGIN
		public static SmallHistoricItemCollection LoadHistory(SmallHistoricObject objekt)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (SmallHistoricItemCollection)CallProcedure.Invoke(typeof(SmallHistoricObjectSingl), "LoadHistory", new object[] { objekt }, null);
			}
			else
			{
				SmallHistoricObjectSingl obj = new SmallHistoricObjectSingl();
				return obj.LoadHistory(objekt);	
			}

		}

	}
}
