/*
 * Server-side class derived from cBaseForSingl, adding only a public parameterless constructor.
 */
using System.Data.SqlClient;

using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using CYVETO.Sys;

namespace CYVETO.EDS.Base
{
	[ServerSideAttribute(ServerMode.Regular)]
    public class cIsprofinCommunicationSingle: cBaseForSingl
	{
		public cIsprofinCommunicationSingle()
		{
		}
	}
}
