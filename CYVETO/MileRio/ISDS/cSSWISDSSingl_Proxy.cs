/*
 * Gives static access to the ISDS data box operations of cSSWISDSSingl and uses the same split as
 * the other proxies. When AvTrace.OnlyOneProxy is set, the call goes through CallProcedure.Invoke
 * by method name with an argument array. Otherwise a new cSSWISDSSingl is created and called
 * directly. Optional parameters are filled with their defaults at the call site, so omitted box
 * and login values reach the target as null on either route.
 */
using System.Collections.Generic;
using CYVETO.MileRio.ISDS;
using CYVETO.MileRio;
using CYVETO.Sys;

namespace CYVETO.MileRio.ISDS
{
	/**
	* Trida pro praci s ISDS schrankou
	*/
	public class cSSWISDSSingl_Proxy
	{
		public static void CheckOwnDataBoxAccess(SSWISDSBox dataBox = null, SSWISDSDataBoxLoginInfo dataBoxLoginInfo = null)
		{
			if (AvTrace.OnlyOneProxy)
				CallProcedure.Invoke(typeof(cSSWISDSSingl), "CheckOwnDataBoxAccess", new object[] { dataBox, dataBoxLoginInfo }, null);
			else
			{
				var proxy = new cSSWISDSSingl();
				proxy.CheckOwnDataBoxAccess(dataBox,dataBoxLoginInfo);
			}
		}
		//----------------------------------------------------------------------
		public static SSWISDSDataBoxStateEnum CheckAnyDataBoxAvailability(string dataBoxID, SSWISDSBox dataBox = null, SSWISDSDataBoxLoginInfo dataBoxLoginInfo = null)
		{
			if (AvTrace.OnlyOneProxy)
				return (SSWISDSDataBoxStateEnum)CallProcedure.Invoke(typeof(cSSWISDSSingl), "CheckAnyDataBoxAvailability", new object[] { dataBoxID, dataBox, dataBoxLoginInfo }, null);
			else
			{
				var proxy = new cSSWISDSSingl();
				return proxy.CheckAnyDataBoxAvailability(dataBoxID, dataBox, dataBoxLoginInfo);
			}
		}
		//------------------------------------------------------------------------------
        public static SSWISDSDataBoxInfo GetDataBoxInfo(string dataBoxID, SSWISDSBox dataBox = null, SSWISDSDataBoxLoginInfo dataBoxLoginInfo = null, SSWISDSDataBoxStateEnum dataBoxState = SSWISDSDataBoxStateEnum.unknow)
		{
			if (AvTrace.OnlyOneProxy)
                return (SSWISDSDataBoxInfo)CallProcedure.Invoke(typeof(cSSWISDSSingl), "GetDataBoxInfo", new object[] { dataBoxID, dataBox, dataBoxLoginInfo, dataBoxState}, null);
			else
			{
				var proxy = new cSSWISDSSingl();
                return proxy.GetDataBoxInfo(dataBoxID, dataBox, dataBoxLoginInfo, dataBoxState);
			}
		}
		//------------------------------------------------------------------------------
		public static string SendISDSMessage(SSWISDSOutgoingMessage outgoingMessage, SSWISDSBox dataBox = null, SSWISDSDataBoxLoginInfo dataBoxLoginInfo = null)
		{
			if (AvTrace.OnlyOneProxy)
				return (string)CallProcedure.Invoke(typeof(cSSWISDSSingl), "SendISDSMessage", new object[] { outgoingMessage, dataBox, dataBoxLoginInfo }, null);
			else
			{
				var proxy = new cSSWISDSSingl();
				return proxy.SendISDSMessage(outgoingMessage, dataBox, dataBoxLoginInfo);
			}
		}
        //------------------------------------------------------------------------------
		public static List<SSWISDSDeliveredMessage> ReceiveMessages(
            System.Nullable<System.DateTime> fromTime = null, System.Nullable<System.DateTime> toTime = null,
            List<string> exceptMessageIDs = null, string onlyFromDataBoxID = null,
            SSWISDSBox dataBox = null, SSWISDSDataBoxLoginInfo dataBoxLoginInfo = null,System.Nullable<System.Guid> progress_id = null, ServerProgress progress = null)
		{
			if (AvTrace.OnlyOneProxy)
                return (List<SSWISDSDeliveredMessage>)CallProcedure.Invoke(typeof(cSSWISDSSingl), "ReceiveMessages", new object[] { fromTime, toTime, exceptMessageIDs, onlyFromDataBoxID, dataBox, dataBoxLoginInfo,progress_id, progress }, null);
			else
			{
				var proxy = new cSSWISDSSingl();
				return proxy.ReceiveMessages(fromTime, toTime, exceptMessageIDs, onlyFromDataBoxID, dataBox, dataBoxLoginInfo,progress_id, progress);
			}
		}
	}
}
