#pragma warning disable 1591

namespace CYVETO.EDS.Base
{

	/// <summary>
	/// cIsprofinCommunicationSingle_Proxy
	/// </summary>
	public class cIsprofinCommunicationSingle_Proxy
	{
	}

}
