/*
 * Stores one row that pairs a cWF4DefiniceWF id with a WorkFlowInstanceId, both held as DBGuid.
 * Unlike cWF4DefiniceWF, it derives from SmallBaseObject and does not implement IPlatnostOdDo.
 * Loading reads the two columns from a DataRow and saving writes their raw values back. The static
 * helpers query through a temporary instance bound to sId, with lambda filters translated into an
 * SQL where string. Both properties use the same rule: a missing right gives DBGuid.AccessDeny on
 * read, and an exception on a write that would change the value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using CYVETODataProviderParameters = CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters;
 

namespace CYVETO.WF4
{
	[Serializable]
	public class cWF4DefiniceWFWorkflowID : SmallBaseObject
	{
		/// <summary>
		/// Member names match the properties and select the columns that SetPropertiesFromDataRow
		/// copies.
		/// </summary>
		public enum Properties { ID, CWF4DefiniceWF_id, WorkFlowInstanceId,  }

		private DBGuid cWF4DefiniceWF_id;
		private DBGuid workFlowInstanceId;

		private cWF4DefiniceWFWorkflowID() { }
		public cWF4DefiniceWFWorkflowID(DBGuid sId) : base(sId) { }

		public override string SQLObjectName
		{
			get { return "cWF4DefiniceWFWorkflowID"; }
		}
		

		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}
		
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			// Each cell is turned into a string and then cast to DBGuid; the keys match those used
			// by the rights checks.
			cWF4DefiniceWF_id = (DBGuid)dr["cWF4DefiniceWF_id"].ToString();
			workFlowInstanceId = (DBGuid)dr["workFlowInstanceId"].ToString();
		}


		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			// Writes the raw Value without rights checks, so the two ids go back exactly as held.
			dr["cWF4DefiniceWF_id"] = cWF4DefiniceWF_id.Value;
			dr["workFlowInstanceId"] = workFlowInstanceId.Value;
		}

		public override bool JeToModelovanyObjekt 
		{
			get { return true; }
		}

		public static List<cWF4DefiniceWFWorkflowID> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
		{
			// The instance exists only to carry sId into the inherited loader.
			cWF4DefiniceWFWorkflowID tmpCYVETO = new cWF4DefiniceWFWorkflowID(sId);
			return tmpCYVETO.LoadToList<cWF4DefiniceWFWorkflowID>(_where, _addp);
		}
		public static List<cWF4DefiniceWFWorkflowID> LoadToList(DBGuid sId, Expression<Func<cWF4DefiniceWFWorkflowID, bool>> expression, CYVETODataProviderParameters _addp = null)
		{
			// The filter is translated to SQL with the same sId, so rows are filtered in the data
			// store.
			string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cWF4DefiniceWFWorkflowID(sId).LoadToList<cWF4DefiniceWFWorkflowID>(_where, _addp);
		}
		public static int GetRecordsCount(DBGuid sId, Expression<Func<cWF4DefiniceWFWorkflowID, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Counts by SQLObjectName without building any objects.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cWF4DefiniceWFWorkflowID(sId).SQLObjectName, sId, _where, parameters);
		}
		public static bool ExistsRecords(DBGuid sId, Expression<Func<cWF4DefiniceWFWorkflowID, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			// True for any count above zero.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}
		public static cWF4DefiniceWFWorkflowID GetSingleOrNull(DBGuid sId, Expression<Func<cWF4DefiniceWFWorkflowID, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cWF4DefiniceWFWorkflowID(sId).GetSingleOrNull<cWF4DefiniceWFWorkflowID>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		public static cWF4DefiniceWFWorkflowID GetSingle(DBGuid sId, Expression<Func<cWF4DefiniceWFWorkflowID, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cWF4DefiniceWFWorkflowID(sId).GetSingle<cWF4DefiniceWFWorkflowID>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		public DBGuid CWF4DefiniceWF_id
		{
			set
			{
				// Throws only when write rights are missing and the new value is neither
				// DBGuid.AccessDeny nor the id already held; those two cases pass silently without
				// a change.
				if (!IsAccessWrite("cWF4DefiniceWF_id") && value != DBGuid.AccessDeny && !cWF4DefiniceWF_id.Equals(value))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4DefiniceWFWorkflowID/cWF4DefiniceWF_id)");
				}
				else if (IsAccessWrite("cWF4DefiniceWF_id"))
				{
					// Reached only with write rights; otherwise the setter has thrown or ignored
					// the value.
					cWF4DefiniceWF_id = value;
				}
			}
			get
			{
				// Rights are checked on each read, so the result can change as rights change.
				if (IsAccessRead("cWF4DefiniceWF_id"))
				{
					return cWF4DefiniceWF_id;
				}
				else
                {
					return DBGuid.AccessDeny;
                }
			}
		}
		public DBGuid WorkFlowInstanceId
		{
			set
			{
				// Same guard as CWF4DefiniceWF_id, checked against the workFlowInstanceId column
				// rights.
				if (!IsAccessWrite("workFlowInstanceId") && value != DBGuid.AccessDeny && !workFlowInstanceId.Equals(value))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4DefiniceWFWorkflowID/workFlowInstanceId)");
				}
				else if (IsAccessWrite("workFlowInstanceId"))
				{
					workFlowInstanceId = value;
				}
			}
			get
			{
				// Returns the stored id only with read rights; otherwise the sentinel below is
				// returned.
				if (IsAccessRead("workFlowInstanceId"))
				{
					return workFlowInstanceId;
				}
				else
                {
					return DBGuid.AccessDeny;
                }
			}
		}



	}
}
