/*
 * Declares a proxy class for CallProcedureStateServer that holds no forwarding methods.
 */
using CYVETO.Sys;

namespace CYVETO.MileRio
{
	public class CallProcedureStateServer_Proxy
	{
		//REMOTINGPROXY BEGIN
	}
}
