/*
 * Holds one row linking an eKodyFunkceStatu id to an eKodySkp id, exchanged with the data layer
 * under the object name _eKodyFunkceStatuKodySkp. The two overrides copy both ids between the
 * fields and a DataRow in each direction. The public properties check read and write rights per
 * column before they touch the fields. The static LoadToList methods build an instance for the
 * session and hand it either a WHERE string or one translated from a lambda.
 */
using System;
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.MileRio;
using System.Collections.Generic;
using CYVETO.MileRio.Exceptions;
using static CYVETO.MileRio.CYVETODataCommunication;

namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cKodyFunkceStatuKodySkp : cIsprofinCommunication
	{
		/// <summary>
		/// Fill only through the row-copy overrides or the guarded properties.
		/// </summary>
		private DBGuid eKodyFunkceStatu_id;
		private DBGuid eKodySkp_id;
		//Konec automaticky generovaneho seznamu promennych

		public enum Properties
		{
			/// <summary>
			/// Names passed to SetPropertiesFromDataRow to pick which values are taken from a row.
			/// </summary>
			ID,
			EKodyFunkceStatu_id,
			EKodySkp_id
		}

		/// <param name="sId">ID v DB</param>
		public cKodyFunkceStatuKodySkp(DBGuid sId)
			: base(sId)
		{
		}

		/// <summary>
		/// Nazev SQL objektu implikovany od objektu RecordManagementu
		/// </summary>
		public override string SQLObjectName
		{
			get
			{
				return "_eKodyFunkceStatuKodySkp";
			}
		}

		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}

		/// <summary>
		/// Naplneni polozek objektu pro MD3
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			// Each column value is turned into a string and converted into a DBGuid.
			eKodyFunkceStatu_id = dr["eKodyFunkceStatu_id"].ToString();
			eKodySkp_id = dr["eKodySkp_id"].ToString();
		}

		/// <summary>
		/// Naplneni datoveho radku pro MD3
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			// Writes the underlying Value of each DBGuid into the row before saving.
			dr["eKodyFunkceStatu_id"] = eKodyFunkceStatu_id.Value;
			dr["eKodySkp_id"] = eKodySkp_id.Value;
		}

		public override bool JeToModelovanyObjekt
		{
			get
			{
				return true;
			}
		}

		#region Propaganda k MileRio a MD-B
		public static List<cKodyFunkceStatuKodySkp> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
		{
			return new cKodyFunkceStatuKodySkp(sId).LoadToList<cKodyFunkceStatuKodySkp>(_where, _addp);
		}

		public static List<cKodyFunkceStatuKodySkp> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyFunkceStatuKodySkp, bool>> expression, CYVETODataProviderParameters _addp = null)
		{
			// Unlike the lambda paths in the other list classes, no column mapping is passed to
			// the visitor here.
			string strWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cKodyFunkceStatuKodySkp(sId).LoadToList<cKodyFunkceStatuKodySkp>(strWhere, _addp);
		}
		#endregion

		#region properties
		public DBGuid EKodyFunkceStatu_id
		{
			set
			{
				// Without a write right this throws only for a real change; writing back the same
				// value or the AccessDeny marker (which the getter returns without a read right)
				// is silently ignored.
				if (!IsAccessWrite("eKodyFunkceStatu_id") && value != DBGuid.AccessDeny && !eKodyFunkceStatu_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatuKodySkp/eKodyFunkceStatu_id)");
				if (IsAccessWrite("eKodyFunkceStatu_id"))
					eKodyFunkceStatu_id = value;
			}
			// Without a read right the caller gets the AccessDeny marker instead of the stored id.
			get { return IsAccessRead("eKodyFunkceStatu_id") ? eKodyFunkceStatu_id : DBGuid.AccessDeny; }
		}

		public DBGuid EKodySkp_id
		{
			set
			{
				if (!IsAccessWrite("eKodySkp_id") && value != DBGuid.AccessDeny && !eKodySkp_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatuKodySkp/eKodySkp_id)");
				if (IsAccessWrite("eKodySkp_id"))
					eKodySkp_id = value;
			}
			get { return IsAccessRead("eKodySkp_id") ? eKodySkp_id : DBGuid.AccessDeny; }
		}
		#endregion
	}
}
