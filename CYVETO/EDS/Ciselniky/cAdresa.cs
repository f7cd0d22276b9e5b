/*
 * Maps one address record between a data row and typed fields, and persists it through the base
 * class under the SQL object name "_eAdresa". After a load, FillPropertiesFromDataRowAfterLoadMDA
 * copies the row's columns into the private fields. Before a save, CheckBeforeSave validates the
 * fields and FillDataRowFromPropertiesBeforeSaveMDA writes them back into the row. Each public
 * property checks per-column read and write rights on every access, so callers see the AccessDeny
 * sentinel instead of data they may not read. The static helpers turn a lambda or a where string
 * into SQL and hand it to base methods on a throwaway instance built from sId.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using CYVETO.MileRio.Exceptions;
#pragma warning disable 1591

namespace CYVETO.EDS.Ciselniky
{
	// **************************************
	// TCLASS for object isp_eAdresa
	// **************************************
	[Serializable()]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "<Ausstehend>")]
	public class cAdresa : CYVETO.EDS.Base.cIsprofinCommunication
	{
		#region Data Members
		/// <summary>
		/// The fields hold raw values no matter what the access rights are. Only the public
		/// properties below apply the IsAccessRead and IsAccessWrite checks, so code inside the
		/// class sees every value.
		/// </summary>
		private CYVETO.MileRio.DBGuid cStat_id;
		private CYVETO.MileRio.DBString cisloPopisne;
		private CYVETO.MileRio.DBString cisloEvidencni;
		private CYVETO.MileRio.DBString cisloOrientacni;
		private CYVETO.MileRio.DBString ulice;
		private CYVETO.MileRio.DBString obec;
		private CYVETO.MileRio.DBString postaDorucovaci;
		private CYVETO.MileRio.DBString psc;
		#endregion

		/// <summary>
		/// The base checks run first, so their failures surface before the address rules below.
		/// Each rule passes when at least one of its two fields is filled.
		/// </summary>
		public override void CheckBeforeSave()
		{
			base.CheckBeforeSave();

			// Worked example: cisloPopisne null and cisloEvidencni "12" passes. Both null throws,
			// and the save stops before anything is written.
			if (cisloPopisne.IsNull && cisloEvidencni.IsNull)
			{
				throw new OnlyMessageBoxException("Jedna z položek \"Číslo popisné\" nebo \"Číslo evidenční\" musí být vyplněná.");
			}

			// This check is independent of the one above. An address that fails both reports only
			// the first rule, because the first throw ends the method.
			if (obec.IsNull && postaDorucovaci.IsNull)
			{
				throw new OnlyMessageBoxException("Jedna z položek \"Obec\" nebo \"Doručovací pošta \" musí být vyplněná.");
			}
		}

		/// <summary>
		/// ID has no matching field in this class. The other eight members correspond one to one
		/// with the fields, and they are the values a caller can list in SetPropertiesFromDataRow.
		/// </summary>
		public enum Properties
		{
			ID,
			CStat_id,
			CisloPopisne,
			CisloEvidencni,
			CisloOrientacni,
			Ulice,
			Obec,
			PostaDorucovaci,
			Psc,
		};

		/// <summary>
		/// Being private, this constructor cannot be used by outside callers, who must use the
		/// overload that takes sId.
		/// </summary>
		private cAdresa()
		     : base()
		{
		}

		/// <summary>
		/// sId goes to the base class. The static helpers also pass it to the SQL builders, where
		/// their doc comments describe it as the database id.
		/// </summary>
		public cAdresa(CYVETO.MileRio.DBGuid sId) : base(sId) { }

		/// <summary>
		/// Sql proc name
		/// </summary>
		public override string SQLObjectName { get { return "_eAdresa"; } }

		/// <summary>
		/// Set those columns which were set in a given 
		/// </summary>
		/// <param name="dr">DataRow</param>
		public void SetPropertiesFromDataRow(System.Data.DataRow dr, params Properties[] propertiesToSet)
		{
			// The base generic method receives this class's Properties enum as its type argument.
			// Per the summary, only the properties in propertiesToSet are taken from dr.
			base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}

		#region Methods for MetaData
		/// <summary>
		/// Fill data members from DataRow, after LoadMetadata
		/// </summary>
		/// <param name="dr">DataRow</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "<Ausstehend>")]
		protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr)
		{
			// Each cell is converted with ToString before the cast. A DBNull cell therefore
			// arrives as an empty string, and its meaning is left to the DBGuid and DBString
			// conversions. A column missing from dr makes the indexer throw.
			this.cStat_id = (CYVETO.MileRio.DBGuid)dr["cStat_id"].ToString();
			this.cisloPopisne = (CYVETO.MileRio.DBString)dr["cisloPopisne"].ToString();
			this.cisloEvidencni = (CYVETO.MileRio.DBString)dr["cisloEvidencni"].ToString();
			this.cisloOrientacni = (CYVETO.MileRio.DBString)dr["cisloOrientacni"].ToString();
			this.ulice = (CYVETO.MileRio.DBString)dr["ulice"].ToString();
			this.obec = (CYVETO.MileRio.DBString)dr["obec"].ToString();
			this.postaDorucovaci = (CYVETO.MileRio.DBString)dr["postaDorucovaci"].ToString();
			this.psc = (CYVETO.MileRio.DBString)dr["psc"].ToString();
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "<Ausstehend>")]
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			// This method reads the fields directly, bypassing the property access checks. Columns
			// the user may not read are therefore still written back with their stored values
			// rather than AccessDeny.
			dr["cStat_id"] = this.cStat_id.Value;
			dr["cisloPopisne"] = this.cisloPopisne.Value;
			dr["cisloEvidencni"] = this.cisloEvidencni.Value;
			dr["cisloOrientacni"] = this.cisloOrientacni.Value;
			dr["ulice"] = this.ulice.Value;
			dr["obec"] = this.obec.Value;
			dr["postaDorucovaci"] = this.postaDorucovaci.Value;
			dr["psc"] = this.psc.Value;
		}
		#endregion

		/// <summary>
		/// This flag is constant for this class, and the base class decides what it affects.
		/// </summary>
		public override bool JeToModelovanyObjekt { get { return true; } }
		#region Properties
		/// <summary>
		/// Property cStat_id
		/// </summary>
		public CYVETO.MileRio.DBGuid CStat_id
		{
			set
			{
				// The setter throws only when all three conditions hold: no write right, a value
				// other than the AccessDeny sentinel, and a value different from the stored one. A
				// caller can therefore assign back what a denied getter returned, or the same
				// value, without an exception.
				if (!this.IsAccessWrite("cStat_id") && value != CYVETO.MileRio.DBGuid.AccessDeny && !cStat_id.Equals(value))
				{
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eAdresa/cStat_id)");
				}
				// Without the write right, the ignored cases above leave the field unchanged
				// instead of storing the sentinel.
				if (this.IsAccessWrite("cStat_id"))
					cStat_id = value;
			}
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "<Ausstehend>")]
			get
			{
				// On denial the getter returns the sentinel, never the real field, so a round trip
				// through get and set stays silent.
				if (this.IsAccessRead("cStat_id")) return cStat_id;
				else return CYVETO.MileRio.DBGuid.AccessDeny;
			}
		}

		/// <summary>
		/// Property cisloPopisne
		/// </summary>
		public CYVETO.MileRio.DBString CisloPopisne
		{
			set
			{
				// This uses the same pattern as CStat_id, with its own column name in the access
				// checks and in the message.
				if (!this.IsAccessWrite("cisloPopisne") && value != CYVETO.MileRio.DBString.AccessDeny && !cisloPopisne.Equals(value))
				{
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eAdresa/cisloPopisne)");
				}
				if (this.IsAccessWrite("cisloPopisne"))
					cisloPopisne = value;
			}
			get
			{
				// A caller without read rights gets DBString.AccessDeny. Because
				// DBString.AccessDeny is passed through without checks, the CheckBeforeSave rules
				// may still see a non-null field.
				if (this.IsAccessRead("cisloPopisne")) return cisloPopisne;
				else return CYVETO.MileRio.DBString.AccessDeny;
			}
		}

		/// <summary>
		/// Property cisloEvidencni
		/// </summary>
		public CYVETO.MileRio.DBString CisloEvidencni
		{
			set
			{
				// This uses the same guarded-write pattern, and the column name here must match
				// the one passed to IsAccessWrite below.
				if (!this.IsAccessWrite("cisloEvidencni") && value != CYVETO.MileRio.DBString.AccessDeny && !cisloEvidencni.Equals(value))
				{
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eAdresa/cisloEvidencni)");
				}
				if (this.IsAccessWrite("cisloEvidencni"))
					cisloEvidencni = value;
			}
			get
			{
				if (this.IsAccessRead("cisloEvidencni")) return cisloEvidencni;
				else return CYVETO.MileRio.DBString.AccessDeny;
			}
		}

		/// <summary>
		/// Property cisloOrientacni
		/// </summary>
		public CYVETO.MileRio.DBString CisloOrientacni
		{
			set
			{
				// This uses the same pattern, and the column is not involved in CheckBeforeSave.
				if (!this.IsAccessWrite("cisloOrientacni") && value != CYVETO.MileRio.DBString.AccessDeny && !cisloOrientacni.Equals(value))
				{
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eAdresa/cisloOrientacni)");
				}
				if (this.IsAccessWrite("cisloOrientacni"))
					cisloOrientacni = value;
			}
			get
			{
				if (this.IsAccessRead("cisloOrientacni")) return cisloOrientacni;
				else return CYVETO.MileRio.DBString.AccessDeny;
			}
		}

		/// <summary>
		/// Property ulice
		/// </summary>
		public CYVETO.MileRio.DBString Ulice
		{
			set
			{
				if (!this.IsAccessWrite("ulice") && value != CYVETO.MileRio.DBString.AccessDeny && !ulice.Equals(value))
				{
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eAdresa/ulice)");
				}
				if (this.IsAccessWrite("ulice"))
					ulice = value;
			}
			get
			{
				if (this.IsAccessRead("ulice")) return ulice;
				else return CYVETO.MileRio.DBString.AccessDeny;
			}
		}

		/// <summary>
		/// Property obec
		/// </summary>
		public CYVETO.MileRio.DBString Obec
		{
			set
			{
				// Obec takes part in the second CheckBeforeSave rule together with
				// postaDorucovaci.
				if (!this.IsAccessWrite("obec") && value != CYVETO.MileRio.DBString.AccessDeny && !obec.Equals(value))
				{
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eAdresa/obec)");
				}
				if (this.IsAccessWrite("obec"))
					obec = value;
			}
			get
			{
				if (this.IsAccessRead("obec")) return obec;
				else return CYVETO.MileRio.DBString.AccessDeny;
			}
		}

		/// <summary>
		/// Property postaDorucovaci
		/// </summary>
		public CYVETO.MileRio.DBString PostaDorucovaci
		{
			set
			{
				// This uses the same pattern, and the column is the alternative to obec in the
				// second save rule.
				if (!this.IsAccessWrite("postaDorucovaci") && value != CYVETO.MileRio.DBString.AccessDeny && !postaDorucovaci.Equals(value))
				{
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eAdresa/postaDorucovaci)");
				}
				if (this.IsAccessWrite("postaDorucovaci"))
					postaDorucovaci = value;
			}
			get
			{
				if (this.IsAccessRead("postaDorucovaci")) return postaDorucovaci;
				else return CYVETO.MileRio.DBString.AccessDeny;
			}
		}

		/// <summary>
		/// Property psc
		/// </summary>
		public CYVETO.MileRio.DBString Psc
		{
			set
			{
				// This uses the same pattern, and psc is stored as a string, not validated here.
				if (!this.IsAccessWrite("psc") && value != CYVETO.MileRio.DBString.AccessDeny && !psc.Equals(value))
				{
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eAdresa/psc)");
				}
				if (this.IsAccessWrite("psc"))
					psc = value;
			}
			get
			{
				if (this.IsAccessRead("psc")) return psc;
				else return CYVETO.MileRio.DBString.AccessDeny;
			}
		}

		#endregion
		#region Loading

		#region LOAD to list

		public static List<cAdresa> LoadToList(CYVETO.MileRio.DBGuid sId, string _where = null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// The where string is passed through unchanged, and null leaves the filtering to the
			// base LoadToList. The temporary instance only supplies sId and the object name.
			return new cAdresa(sId).LoadToList<cAdresa>(_where, _addp);
		}

		public static List<cAdresa> LoadToList(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<Func<cAdresa, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// The lambda is translated into a SQL where string using sId, with null as the third
			// argument, before the same base load runs.
			var sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			return new cAdresa(sId).LoadToList<cAdresa>(sqlWhere, _addp);
		}
		#endregion

		#region otherLoadMethods

		/// <summary>
		/// Returns count of records from datasource
		/// </summary>
		/// <param name="sId">Id of database </param>
		/// <param name="parameters">CYVETODataProvider parameters</param>
		/// <returns></returns>
		public static int GetRecordsCount(CYVETO.MileRio.DBGuid sId,  System.Linq.Expressions.Expression<Func<cAdresa, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			var sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			// A new instance is created only to read SQLObjectName. The count query then runs
			// directly against that object with the translated filter.
			return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cAdresa(sId).SQLObjectName, sId, sqlWhere, parameters);
		}

		/// <summary>
		/// Returns true if one or more objects exists in database.
		/// </summary>
		/// <param name="sId">Id of database </param>
		/// <param name="parameters">CYVETODataProvider parameters</param>
		/// <returns></returns>
		public static bool ExistsRecords(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<Func<cAdresa, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			// This runs a full count rather than stopping at the first match. Any count above zero
			// returns true, and zero returns false.
			var cnt = GetRecordsCount(sId, expression, parameters);
			return (cnt > 0);
		}

		/// <summary>
		/// Returns one object or null. If where condition is leading to multiple records throws exception.
		/// </summary>
		/// <param name="sId">Id of database </param>
		/// <param name="parameters">CYVETODataProvider parameters</param>
		/// <returns></returns>
		public static cAdresa GetSingleOrNull(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<Func<cAdresa, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			var sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			// The message text for multiple matches is passed through, and null leaves the wording
			// to the base method.
			return new cAdresa(sId).GetSingleOrNull<cAdresa>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		/// <summary>
		/// Returns one object. If where condition is leading to multiple records or null, throws exception.
		/// </summary>
		/// <param name="sId">Id of database</param>
		/// <param name="parameters">CYVETODataProvider parameters</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">Text exception for more records</param>
		/// <param name="textProNullOnlyMessageBoxException">Text exception for null records</param>
		/// <returns></returns>
		public static cAdresa GetSingle(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<Func<cAdresa, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			var sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			// Both message texts are passed through. One covers the multiple-match case and the
			// other covers the no-match case.
			return new cAdresa(sId).GetSingle<cAdresa>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}
		#endregion

		#endregion
	}
}
#pragma warning restore 1591
