/*
 * Provides four static entry points that forward calls to AkceptTestUtilsSingl. Each one reads
 * AvTrace.OnlyOneProxy. When it is set, the method packs its arguments into an object array in
 * parameter order, passes them with the method name to CallProcedure.Invoke and casts the result
 * back. Otherwise it builds a fresh AkceptTestUtilsSingl and calls the same method on it. The
 * compiler does not check the name string or the array order, so both must match the target
 * signature by hand.
 */
using System.Collections.Generic;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
	public class AkceptTestUtilsSingl_Proxy
	{
		//REMOTINGPROXY BEGIN
		public static void UlozProtokolDetail(DBGuid sessionId, CYVETO.AvisME.GlobalniCiselniky.cSVTestProtokolDetail testProtokolDetail, CYVETO.AvisME.GlobalniCiselniky.cSVProtokolParametr protokolParametr, System.Collections.Generic.List<CYVETO.AvisME.GlobalniCiselniky.cSVProtokolFormularHodnota> protokolHodnotyFormulare)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				// The list goes in as one array element rather than being spread, so the target
				// receives it whole as its fourth argument.
				CallProcedure.Invoke(typeof(AkceptTestUtilsSingl), "UlozProtokolDetail", new object[] { sessionId, testProtokolDetail, protokolParametr, protokolHodnotyFormulare }, null);
			}
			else
			{
				AkceptTestUtilsSingl obj = new AkceptTestUtilsSingl();
				obj.UlozProtokolDetail(sessionId, testProtokolDetail, protokolParametr, protokolHodnotyFormulare);	
			}

		}

		public static CYVETO.AvisME.GlobalniCiselniky.cSVTestProtokolDetail GetTestAgenda(DBGuid sId)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (CYVETO.AvisME.GlobalniCiselniky.cSVTestProtokolDetail)CallProcedure.Invoke(typeof(AkceptTestUtilsSingl), "GetTestAgenda", new object[] { sId }, null);
			}
			else
			{
				AkceptTestUtilsSingl obj = new AkceptTestUtilsSingl();
				return obj.GetTestAgenda(sId);	
			}

		}

		public static CYVETO.AvisME.GlobalniCiselniky.cSVTestProtokolDetail AddRuningAgendaTest(CYVETO.AvisME.GlobalniCiselniky.cSVTestProtokolDetail testAgendaProtokolDetail)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (CYVETO.AvisME.GlobalniCiselniky.cSVTestProtokolDetail)CallProcedure.Invoke(typeof(AkceptTestUtilsSingl), "AddRuningAgendaTest", new object[] { testAgendaProtokolDetail }, null);
			}
			else
			{
				AkceptTestUtilsSingl obj = new AkceptTestUtilsSingl();
				return obj.AddRuningAgendaTest(testAgendaProtokolDetail);	
			}

		}

		public static void RemoveFinishedAgendaTest(DBGuid sId)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(AkceptTestUtilsSingl), "RemoveFinishedAgendaTest", new object[] { sId }, null);
			}
			else
			{
				AkceptTestUtilsSingl obj = new AkceptTestUtilsSingl();
				obj.RemoveFinishedAgendaTest(sId);	
			}

		}

	}
}
