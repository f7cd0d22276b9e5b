/*
 * Holds one record of the `_eKodyUcelovyZnak` data object: a code, a description, two GUID
 * references and a validity range from PlatnostOd to PlatnostDo. Two override hooks copy these six
 * fields from a loaded DataRow and back into a DataRow before saving. Saving and hard deleting
 * each run the base operation and then `EDSCiselnikyUtils.PropsatDoDalsichEDSDb` inside one
 * transaction, so a failure in either step rolls both back. Static helpers turn a lambda into a
 * SQL where text with `CYVETOExpressionVisitorForLoadToList` and run it through a fresh instance
 * built from the session id. Every public property checks read or write rights by column name.
 */
using System;
using System.Collections.Generic;

using System.Data;
using CYVETO.MileRio;
using CYVETO.Sys;

using CYVETO.MileRio.Exceptions;
using System.Linq.Expressions;
using CYVETO.Sys.SQLUtils;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cKodyUcelovyZnak : cIsprofinCommunication, IPlatnostOdDo
	{
		/// <summary>
		/// These backing fields are read and written directly by the two DataRow hooks, so loading
		/// and saving bypass the per-column access checks done in the public properties.
		/// </summary>
		private DBString kodUcelovyZnak;
		private DBString popisUcelovehoZnaku;
		private DBGuid kodyka_id;
		private DBGuid eKodyFunkceStatu_id;
		private DBDateTime platnostOd;
		private DBDateTime platnostDo;

		public override void ServerSave()
		{
			// The transaction is opened before the base save so that the record write and the
			// propagation below commit together; if the propagation throws, the catch also undoes
			// the base write.
			this.BeginTransaction();
			try
			{                
				base.ServerSave();

                // ID is read only after `base.ServerSave` has returned, so the propagation sees
                // the key as the base save left it.
                EDSCiselnikyUtils.PropsatDoDalsichEDSDb(ID, this.SQLObjectName, this.SessionId);

				this.CommitTransaction();
			}
			catch
			{
				this.RollbackTransaction();
				// A bare throw rethrows the original exception with its stack trace after the
				// rollback, so callers still see the failure.
				throw;
			}
		}

		public override void ServerHardDelete(string guid)
		{
			this.BeginTransaction();
			try
			{
				base.ServerHardDelete(guid);

				// This propagates the guid argument rather than ID, so it uses the same key that
				// was just deleted.
				EDSCiselnikyUtils.PropsatDoDalsichEDSDb(guid, this.SQLObjectName, this.SessionId);

				this.CommitTransaction();
			}
			catch
			{
				this.RollbackTransaction();
				throw;
			}
		}

		/// <summary>
		/// This constructor is private; all code shown here creates instances through the
		/// constructor that takes a session id.
		/// </summary>
		private cKodyUcelovyZnak()
		{
		}

		public cKodyUcelovyZnak(CYVETO.MileRio.DBGuid sId) : base(sId)
		{
		}

		public override string SQLObjectName
		{
			// This database object name is used by the base class and is also passed explicitly to
			// the count query in GetRecordsCount.
			get { return "_eKodyUcelovyZnak"; }
		}

        /// <summary>
        /// The enum members mirror ID and the six public properties; callers pass a subset of them
        /// to SetPropertiesFromDataRow to choose which values are taken from the row.
        /// </summary>
        public enum Properties
        {
            ID,
            KodUcelovyZnak,
            PopisUcelovehoZnaku,
            Kodyka_id,
            EKodyFunkceStatu_id,
            PlatnostOd,
            PlatnostDo
        }
        
        public void SetPropertiesFromDataRow(System.Data.DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

		protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr)
		{
			// Each column is first turned into a string and then cast to its wrapper type; a
			// DBNull column becomes an empty string before the cast.
			kodUcelovyZnak = (DBString) dr["kodUcelovyZnak"].ToString();
			popisUcelovehoZnaku = (DBString) dr["popisUcelovehoZnaku"].ToString();
			kodyka_id = (DBGuid) dr["kodyka_id"].ToString();
			eKodyFunkceStatu_id = (DBGuid) dr["eKodyFunkceStatu_id"].ToString();
			platnostOd = (DBDateTime) dr["platnostOd"].ToString();
			platnostDo = (DBDateTime) dr["platnostDo"].ToString();
		}

		protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr)
		{
			dr["kodUcelovyZnak"] = kodUcelovyZnak.Value;
			dr["popisUcelovehoZnaku"] = popisUcelovehoZnaku.Value;
			dr["kodyka_id"] = kodyka_id.Value;
			dr["eKodyFunkceStatu_id"] = eKodyFunkceStatu_id.Value;
			dr["platnostOd"] = platnostOd.Value;
			dr["platnostDo"] = platnostDo.Value;
		}

		public override bool JeToModelovanyObjekt
		{
			get { return true; }
		}

		public static List<cKodyUcelovyZnak> LoadToList(CYVETO.MileRio.DBGuid sId, string _where = null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The where text is passed through unchanged, and a throwaway instance carries the
            // session id into the generic loader.
            return new cKodyUcelovyZnak(sId).LoadToList<cKodyUcelovyZnak>(_where, _addp);
        }

        public static List<cKodyUcelovyZnak> LoadToList(CYVETO.MileRio.DBGuid sId, Expression<Func<cKodyUcelovyZnak, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The lambda is translated to SQL using the session id, and the rest of the call
            // matches the string overload above.
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);

            return new cKodyUcelovyZnak(sId).LoadToList<cKodyUcelovyZnak>(where, _addp);
        }

        public static int GetRecordsCount(CYVETO.MileRio.DBGuid sId, Expression<Func<cKodyUcelovyZnak, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            // This runs a count against SQLObjectName instead of loading rows, so no instances are
            // built.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyUcelovyZnak(sId).SQLObjectName, sId, where, parameters);
        }

        public static bool ExistsRecords(CYVETO.MileRio.DBGuid sId, Expression<Func<cKodyUcelovyZnak, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // Returns true when the count query finds at least one row, for example 3 > 0; a count
            // of 0 gives false.
            return cKodyUcelovyZnak.GetRecordsCount(sId, expression, parameters) > 0;
        }

        public static cKodyUcelovyZnak GetSingleOrNull(CYVETO.MileRio.DBGuid sId, Expression<Func<cKodyUcelovyZnak, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);

            // The optional message text is handed to the base GetSingleOrNull along with the
            // translated where.
            return new cKodyUcelovyZnak(sId).GetSingleOrNull<cKodyUcelovyZnak>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cKodyUcelovyZnak GetSingle(CYVETO.MileRio.DBGuid sId, Expression<Func<cKodyUcelovyZnak, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);

            return new cKodyUcelovyZnak(sId).GetSingle<cKodyUcelovyZnak>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

		public bool CYVETOExpressionIsAktual()
		{
		    // This method returns true unconditionally.
		    return true;
		}

		public DBString KodUcelovyZnak
		{
			set
			{
				// Without write rights, assigning a value that is neither AccessDeny nor equal to
				// the stored one throws. Assigning AccessDeny or the current value is ignored
				// silently, so a value read back as AccessDeny can be written again without error.
				// For example, with no write right and a stored value "A", assigning "A" does
				// nothing, while assigning "B" throws.
				if (!IsAccessWrite("kodUcelovyZnak") && value != DBString.AccessDeny && kodUcelovyZnak != value)
				    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyUcelovyZnak/kodUcelovyZnak)");

				if (IsAccessWrite("kodUcelovyZnak"))
                    kodUcelovyZnak = value;
			}
			get
			{
				// Without read rights the caller gets AccessDeny, never the stored value.
				return IsAccessRead("kodUcelovyZnak") ? kodUcelovyZnak : DBString.AccessDeny;
			}
		}

		/// <summary>
		/// This follows the same read and write rules as KodUcelovyZnak, applied to the column
		/// popisUcelovehoZnaku.
		/// </summary>
		public DBString PopisUcelovehoZnaku
		{
			set
			{
				if (!IsAccessWrite("popisUcelovehoZnaku") && value != DBString.AccessDeny && popisUcelovehoZnaku != value)
				    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyUcelovyZnak/popisUcelovehoZnaku)");

				if (IsAccessWrite("popisUcelovehoZnaku"))
                    popisUcelovehoZnaku = value;
			}
			get
			{
				return IsAccessRead("popisUcelovehoZnaku") ? popisUcelovehoZnaku : DBString.AccessDeny;
			}
		}

		/// <summary>
		/// This follows the same rules as KodUcelovyZnak for the column kodyka_id, with
		/// DBGuid.AccessDeny as the denied value.
		/// </summary>
		public DBGuid Kodyka_id
		{
			set
			{
				if (!IsAccessWrite("kodyka_id") && value != DBGuid.AccessDeny && kodyka_id != value)
				    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyUcelovyZnak/kodyka_id)");

				if (IsAccessWrite("kodyka_id"))
                    kodyka_id = value;
			}
			get
			{
				return IsAccessRead("kodyka_id") ? kodyka_id : DBGuid.AccessDeny;
			}
		}

		/// <summary>
		/// This follows the same rules as KodUcelovyZnak for the column eKodyFunkceStatu_id.
		/// </summary>
		public DBGuid EKodyFunkceStatu_id
		{
			set
			{
				if (!IsAccessWrite("eKodyFunkceStatu_id") && value != DBGuid.AccessDeny && eKodyFunkceStatu_id != value)
				    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyUcelovyZnak/eKodyFunkceStatu_id)");

				if (IsAccessWrite("eKodyFunkceStatu_id"))
                    eKodyFunkceStatu_id = value;
			}
			get
			{
				return IsAccessRead("eKodyFunkceStatu_id") ? eKodyFunkceStatu_id : DBGuid.AccessDeny;
			}
		}

		/// <summary>
		/// Start of the validity range; it follows the same access rules as KodUcelovyZnak, with
		/// DBDateTime.AccessDeny as the denied value.
		/// </summary>
		public DBDateTime PlatnostOd
		{
			set
			{
				if (!IsAccessWrite("platnostOd") && value != DBDateTime.AccessDeny && platnostOd != value)
				    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyUcelovyZnak/platnostOd)");

				if (IsAccessWrite("platnostOd"))
                    platnostOd = value;
			}
			get
			{
				return IsAccessRead("platnostOd") ? platnostOd : DBDateTime.AccessDeny;
			}
		}

		/// <summary>
		/// End of the validity range; it follows the same access rules as PlatnostOd for the column
		/// platnostDo.
		/// </summary>
		public DBDateTime PlatnostDo
		{
			set
			{
				if (!IsAccessWrite("platnostDo") && value != DBDateTime.AccessDeny && platnostDo != value)
				    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyUcelovyZnak/platnostDo)");

				if (IsAccessWrite("platnostDo"))
                    platnostDo = value;
			}
			get
			{
				return IsAccessRead("platnostDo") ? platnostDo : DBDateTime.AccessDeny;
			}
		}
    }
}
