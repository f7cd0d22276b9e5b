/*
 * Static front for the contract-register export operations of cSORegistrSmluvExportSingl. It
 * covers export saving and sending, the SORSD parameter round trip, data box checks and EPD
 * synchronisation. Every method takes one of two paths chosen by AvTrace.OnlyOneProxy. It either
 * hands the method name and a positional argument array to CallProcedure.Invoke, or it calls the
 * same method on a newly created cSORegistrSmluvExportSingl. GetSORSDParameters returns the
 * GetSORSDParametersResult type that SetSORSDParameters and
 * CheckSenderAndRecipientDataBoxesReadiness accept, so a result from the first can be handed to
 * the other two. The proxy itself enforces no order between these calls.
 */
using System;
using System.Data.SqlClient;
using CYVETO.MileRio;
using CYVETO.CYVETONineRays.Security;
using CYVETO.Sys;
using static CYVETO.AvisME.RegistrSmluv.SORSUtils;

namespace CYVETO.AvisME.RegistrSmluv
{
	public class cSORegistrSmluvExportSingl_Proxy   
	{
		#region --- STATIC METHODS ---
		#region SaveExport

		/// <summary>
		/// The export object is placed as a single element of the argument array; the proxy adds no
		/// check before forwarding it.
		/// </summary>
		public static void SaveExport(cSORegistrSmluvExport registrExport)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cSORegistrSmluvExportSingl), "SaveExport",  new object[]{registrExport}, null);
				return;
			}
			else
			{
			#endregion
				cSORegistrSmluvExportSingl _obj = new cSORegistrSmluvExportSingl();
				_obj.SaveExport(registrExport);
				return;
			}
		}

		#endregion SaveExport

		#region GetSORSDParameters

		/// <summary>
		/// The result is cast from object on the Invoke path. A null result passes through as null
		/// because GetSORSDParametersResult is used as a reference here, and the caller receives it
		/// unchanged.
		/// </summary>
		public static GetSORSDParametersResult GetSORSDParameters(DBGuid sessionId)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (GetSORSDParametersResult)CallProcedure.Invoke(typeof(cSORegistrSmluvExportSingl), "GetSORSDParameters", new object[] { sessionId }, null);
			}
			else
			{
			#endregion
				cSORegistrSmluvExportSingl _obj = new cSORegistrSmluvExportSingl();
				return _obj.GetSORSDParameters(sessionId);
			}
		}

		#endregion GetSORSDParameters

		#region SetSORSDParameters

		/// <summary>
		/// parameters comes before sessionId here, the reverse of
		/// CheckSenderAndRecipientDataBoxesReadiness. The array order must follow each target
		/// signature, not a common pattern.
		/// </summary>
		public static void SetSORSDParameters(GetSORSDParametersResult parameters, DBGuid sessionId)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cSORegistrSmluvExportSingl), "SetSORSDParameters",  new object[]{parameters,  sessionId}, null);
				return;
			}
			else
			{
			#endregion
				cSORegistrSmluvExportSingl _obj = new cSORegistrSmluvExportSingl();
				_obj.SetSORSDParameters(parameters, sessionId);
				return;
			}
		}

		#endregion SetSORSDParameters

		#region CheckSenderAndRecipientDataBoxesReadiness

		/// <summary>
		/// parameters defaults to null. The compiler fills that default in at the caller, so the
		/// Invoke array always holds two elements, the second possibly null.
		/// </summary>
		public static void CheckSenderAndRecipientDataBoxesReadiness(DBGuid sessionId, GetSORSDParametersResult parameters = null)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cSORegistrSmluvExportSingl), "CheckSenderAndRecipientDataBoxesReadiness",  new object[]{sessionId,  parameters}, null);
				return;
			}
			else
			{
			#endregion
				cSORegistrSmluvExportSingl _obj = new cSORegistrSmluvExportSingl();
				_obj.CheckSenderAndRecipientDataBoxesReadiness(sessionId, parameters);
				return;
			}
		}

		#endregion CheckSenderAndRecipientDataBoxesReadiness

		#region SendToDataBox

		/// <summary>
		/// Takes the same cSORegistrSmluvExport type as SaveExport. Nothing in the proxy requires
		/// SaveExport to run first.
		/// </summary>
		public static void SendToDataBox(cSORegistrSmluvExport registrExport)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cSORegistrSmluvExportSingl), "SendToDataBox",  new object[]{registrExport}, null);
				return;
			}
			else
			{
			#endregion
				cSORegistrSmluvExportSingl _obj = new cSORegistrSmluvExportSingl();
				_obj.SendToDataBox(registrExport);
				return;
			}
		}

		#endregion SendToDataBox

		#region SpustEPDSynchro

		/// <summary>
		/// Takes no session or options, unlike EPDSynchro, so the Invoke path sends an empty array.
		/// </summary>
		public static void SpustEPDSynchro()
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cSORegistrSmluvExportSingl), "SpustEPDSynchro",  new object[]{}, null);
				return;
			}
			else
			{
			#endregion
				cSORegistrSmluvExportSingl _obj = new cSORegistrSmluvExportSingl();
				_obj.SpustEPDSynchro();
				return;
			}
		}

		#endregion SpustEPDSynchro

		#region EPDAccessTest

		/// <summary>
		/// login, password and address default to null and keep their order on both paths. The bool
		/// result is unboxed on the Invoke path, so a null return there would throw
		/// NullReferenceException instead of reading as false.
		/// </summary>
		public static bool EPDAccessTest(DBGuid sessionId, string login = null, string password = null, string address = null)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (bool)CallProcedure.Invoke(typeof(cSORegistrSmluvExportSingl), "EPDAccessTest", new object[] { sessionId, login, password, address }, null);
			}
			else
			{
			#endregion
				cSORegistrSmluvExportSingl _obj = new cSORegistrSmluvExportSingl();
				return _obj.EPDAccessTest(sessionId, login, password, address);
			}
		}

		#endregion EPDAccessTest

		#region EPDSynchro

		/// <summary>
		/// EPDSynchro and ProcessAllNewDeliveryReports share the same parameters and result type.
		/// Invoke gets the values only by position, so the order sessionId, throwExImmediately,
		/// progress_id must match the target; progress_id may travel as null.
		/// </summary>
		public static ProcessDeliveryReportsResult EPDSynchro(DBGuid sessionId, bool throwExImmediately = false,
          Guid? progress_id = null)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (ProcessDeliveryReportsResult)CallProcedure.Invoke(typeof(cSORegistrSmluvExportSingl), "EPDSynchro", new object[] { sessionId, throwExImmediately, progress_id }, null);
			}
			else
			{
			#endregion
				cSORegistrSmluvExportSingl _obj = new cSORegistrSmluvExportSingl();
				return _obj.EPDSynchro(sessionId, throwExImmediately, progress_id);
			}
		}

		#endregion EPDSynchro

		#region ProcessAllNewDeliveryReports

		public static ProcessDeliveryReportsResult ProcessAllNewDeliveryReports(DBGuid sessionId, bool throwExImmediately = false, Guid? progress_id = null)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (ProcessDeliveryReportsResult)CallProcedure.Invoke(typeof(cSORegistrSmluvExportSingl), "ProcessAllNewDeliveryReports", new object[] { sessionId, throwExImmediately, progress_id }, null);
			}
			else
			{
			#endregion
				cSORegistrSmluvExportSingl _obj = new cSORegistrSmluvExportSingl();
				return _obj.ProcessAllNewDeliveryReports(sessionId, throwExImmediately, progress_id);
			}
		}

		#endregion ProcessAllNewDeliveryReports
		#endregion Static Methods
	}
}
