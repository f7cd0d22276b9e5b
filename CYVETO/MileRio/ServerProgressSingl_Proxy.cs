/*
 * Forwards calls that create, look up and discard progress objects keyed by a Guid to
 * ServerProgressSingl. When AvTrace.OnlyOneProxy is set, the call goes by name through
 * CallProcedure.Invoke; otherwise it runs on a new ServerProgressSingl. Each direct call uses its
 * own short-lived instance. Whatever lets a later VratServerProgress or VyhodServerProgress with
 * the same prenos_id find an earlier result therefore cannot be held on that instance.
 */
using System;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
	public class ServerProgressSingl_Proxy
	{
		//REMOTINGPROXY BEGIN
		public static CYVETO.MileRio.Interfaces.IProgress ZalozServerProgress(Guid prenos_id)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (CYVETO.MileRio.Interfaces.IProgress)CallProcedure.Invoke(typeof(ServerProgressSingl), "ZalozServerProgress", new object[] { prenos_id }, null);
			}
			else
			{
				ServerProgressSingl obj = new ServerProgressSingl();
				return obj.ZalozServerProgress(prenos_id);	
			}

		}

		public static CYVETO.MileRio.Interfaces.IProgress ZalozServerProgress(Guid prenos_id, CYVETO.MileRio.Interfaces.IProgress progress)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				// Both overloads send the same name, "ZalozServerProgress". Only this two-element
				// argument array, against the one-element array above, tells them apart on the
				// Invoke path.
				return (CYVETO.MileRio.Interfaces.IProgress)CallProcedure.Invoke(typeof(ServerProgressSingl), "ZalozServerProgress", new object[] { prenos_id, progress }, null);
			}
			else
			{
				ServerProgressSingl obj = new ServerProgressSingl();
				return obj.ZalozServerProgress(prenos_id, progress);	
			}

		}

		public static CYVETO.MileRio.Interfaces.IProgress VratServerProgress(Guid prenos_id)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (CYVETO.MileRio.Interfaces.IProgress)CallProcedure.Invoke(typeof(ServerProgressSingl), "VratServerProgress", new object[] { prenos_id }, null);
			}
			else
			{
				ServerProgressSingl obj = new ServerProgressSingl();
				return obj.VratServerProgress(prenos_id);	
			}

		}

		public static void VyhodServerProgress(Guid prenos_id)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(ServerProgressSingl), "VyhodServerProgress", new object[] { prenos_id }, null);
			}
			else
			{
				ServerProgressSingl obj = new ServerProgressSingl();
				obj.VyhodServerProgress(prenos_id);	
			}

		}

	}
}
