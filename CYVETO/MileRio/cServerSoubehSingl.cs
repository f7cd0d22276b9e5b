/*
 * Forwards each remotely callable method to the single cServerSoubeh.Instance, so all callers
 * share one table of open objects.
 */
using CYVETO.MileRio.Attribute;
using System.Data;

namespace CYVETO.MileRio
{
	[ServerSideAttribute(ServerMode.ASP)]//Jediny mozny prostredek pro zavolani metody
	internal class cServerSoubehSingl :cBaseForSingl
	{
		[MethodSinglAttribute]
		public string PridejZaznam(string objektID, string loginName)
		{
			return cServerSoubeh.Instance.PridejZaznam(objektID, loginName);
		}

		[MethodSinglAttribute]
		public void OdeberZaznam(string uid)
		{
			cServerSoubeh.Instance.OdeberZaznam(uid);
		}

		[MethodSinglAttribute]
		public DataTable SeznamSoubehu(string objektID)
		{
			return cServerSoubeh.Instance.SeznamSoubehu(objektID);
		}
	}
}
