/*
 * Maps one row of the database object cPerfDashWait (wait counts and times per date, wait category
 * and wait type) to typed fields and back. The static loaders create a throwaway instance with the
 * given sId and pass a SQL where clause to the base class's generic loading methods. That clause
 * is either written by hand or translated from a lambda. Two overrides copy the fields from a
 * DataRow and into one, using column names that match the field names. The public properties guard
 * every read and write with a per-column access check keyed by those same names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.MileRio;
using Exceptions = CYVETO.MileRio.Exceptions;

namespace CYVETO.AvisME.Framework
{
	[Serializable]
	public class cPerfDashWait : SmallBaseObject
	{
		/// <summary>
		/// Vlastnosti
		/// </summary>
		public enum Properties
		{
			/// <summary>
			/// The members of this enum are passed to SetPropertiesFromDataRow to choose which
			/// values are copied from a row.
			/// </summary>
			ID,
			/// <summary>datum </summary>	
			Datum,
			/// <summary>waitCategory </summary>	
			WaitCategory,
			/// <summary>waitType </summary>	
			WaitType,
			/// <summary>numberWaits </summary>	
			NumberWaits,
			/// <summary>waitTime_s </summary>	
			WaitTime_s,
			/// <summary>waitTimeMax_ms </summary>	
			WaitTimeMax_ms,
			/// <summary>waitTimeAvg_ms </summary>	
			WaitTimeAvg_ms
		}

		#region Fields
		/// <summary>
		/// Each field keeps its raw value; the properties below decide whether a caller may see or
		/// change it.
		/// </summary>
		private DBDateTime datum;
		private DBString waitCategory;
		private DBString waitType;
		private DBLong numberWaits;
		private DBDecimal waitTime_s;
		private DBDecimal waitTimeMax_ms;
		private DBDecimal waitTimeAvg_ms;
		#endregion

		#region Constructors
		/// <summary>
		/// Outside code cannot use this constructor, so every public path builds instances through
		/// the sId constructor.
		/// </summary>
		private cPerfDashWait()
		{
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		public cPerfDashWait(DBGuid sId) : base(sId)
		{
		}
		#endregion

		#region Data
		/// <summary> Název objektu v databázi</summary>
		public override string SQLObjectName
		{
			// GetRecordsCount also reads this name, so the count query and the loaders target the
			// same database object.
			get { return "cPerfDashWait"; }
		}

		/// <summary> Je to modelovaný objekt</summary>
		public override bool JeToModelovanyObjekt
		{
			get { return true; }
		}

		/// <summary> Nastaví vybrané vlastnosti z řádku dat</summary>
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}

		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			// Every column is turned into a string and then cast to the field's DB type, so the
			// row's column types only need a string form. The column names must match the ones
			// used in FillDataRowFromPropertiesBeforeSaveMDA and in the access checks.
			datum = (DBDateTime)dr["datum"].ToString();
			waitCategory = (DBString)dr["waitCategory"].ToString();
			waitType = (DBString)dr["waitType"].ToString();
			numberWaits = (DBLong)dr["numberWaits"].ToString();
			waitTime_s = (DBDecimal)dr["waitTime_s"].ToString();
			waitTimeMax_ms = (DBDecimal)dr["waitTimeMax_ms"].ToString();
			waitTimeAvg_ms = (DBDecimal)dr["waitTimeAvg_ms"].ToString();
		}

		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			// This writes the raw fields directly, bypassing the property access checks, so a
			// value hidden from reading is still saved unchanged.
			dr["datum"] = datum.Value;
			dr["waitCategory"] = waitCategory.Value;
			dr["waitType"] = waitType.Value;
			dr["numberWaits"] = numberWaits.Value;
			dr["waitTime_s"] = waitTime_s.Value;
			dr["waitTimeMax_ms"] = waitTimeMax_ms.Value;
			dr["waitTimeAvg_ms"] = waitTimeAvg_ms.Value;
		}
		#endregion

		#region Loading
		/// <summary> Načte záznamy podle podmínky</summary>
		public static List<cPerfDashWait> LoadToList(DBGuid sId, string _where = null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// The cast selects the base class's generic LoadToList. A null _where is passed on as
			// it is.
			return ((SmallBaseObject)new cPerfDashWait(sId)).LoadToList<cPerfDashWait>(_where, _addp);
		}

		/// <summary> Načte záznamy podle výrazu</summary>
		public static List<cPerfDashWait> LoadToList(DBGuid sId, Expression<Func<cPerfDashWait, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// The lambda is turned into a SQL where string in the context of sId before the shared
			// load path runs.
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			return ((SmallBaseObject)new cPerfDashWait(sId)).LoadToList<cPerfDashWait>(where, _addp);
		}

		/// <summary> Počet záznamů podle výrazu</summary>
		public static int GetRecordsCount(DBGuid sId, Expression<Func<cPerfDashWait, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			// An instance is built here only to read SQLObjectName for the count query.
			string objectName = new cPerfDashWait(sId).SQLObjectName;
			return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(objectName, sId, where, parameters);
		}

		/// <summary> Existuje alespoň jeden záznam podle výrazu</summary>
		public static bool ExistsRecords(DBGuid sId, Expression<Func<cPerfDashWait, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			// Existence is decided from a full count of matching rows, so a match on 5 rows runs
			// the same query as one on 5000.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		/// <summary> Vrátí jediný záznam nebo null</summary>
		public static cPerfDashWait GetSingleOrNull(DBGuid sId, Expression<Func<cPerfDashWait, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			// The message text is passed on unchanged; how more than one match is handled is left
			// to the base method.
			return ((SmallBaseObject)new cPerfDashWait(sId)).GetSingleOrNull<cPerfDashWait>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		/// <summary> Vrátí jediný záznam</summary>
		public static cPerfDashWait GetSingle(DBGuid sId, Expression<Func<cPerfDashWait, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			return ((SmallBaseObject)new cPerfDashWait(sId)).GetSingle<cPerfDashWait>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}
		#endregion

		#region Properties
		/// <summary> Datum</summary>
		public DBDateTime Datum
		{
			get
			{
				// When read access is denied, the getter returns the AccessDeny sentinel instead
				// of throwing, so callers must compare against DBDateTime.AccessDeny.
				if (IsAccessRead("datum")) return datum; else return DBDateTime.AccessDeny;
			}
			set
			{
				// The exception is thrown only when all three hold: no write right, a value other
				// than AccessDeny, and a value that differs from the stored one. Writing the
				// current value back, or AccessDeny, without the right is therefore accepted
				// quietly.
				if (!IsAccessWrite("datum") && (value != DBDateTime.AccessDeny) && (!datum.Equals(value))) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashWait/datum)");
				{
					// Without write access the assignment is skipped, so a permitted no-op such as
					// re-setting an equal value leaves the field untouched.
					if (IsAccessWrite("datum")) datum = value;
				}
			}
		}
		/// <summary> Kategorie</summary>
		public DBString WaitCategory
		{
			get
			{
				// Works the same way as Datum, keyed by "waitCategory".
				if (IsAccessRead("waitCategory")) return waitCategory; else return DBString.AccessDeny;
			}
			set
			{
				// With no write right, setting DBString.AccessDeny (for example a value copied
				// from a denied getter) passes the check and is then ignored.
				if (!IsAccessWrite("waitCategory") && (value != DBString.AccessDeny) && (!waitCategory.Equals(value))) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashWait/waitCategory)");
				{
					if (IsAccessWrite("waitCategory")) waitCategory = value;
				}
			}
		}
		/// <summary> Typ</summary>
		public DBString WaitType
		{
			get
			{
				if (IsAccessRead("waitType")) return waitType; else return DBString.AccessDeny;
			}
			set
			{
				// The check compares against the raw field, not the getter, so equality is tested
				// even when read access is denied.
				if (!IsAccessWrite("waitType") && (value != DBString.AccessDeny) && (!waitType.Equals(value))) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashWait/waitType)");
				{
					if (IsAccessWrite("waitType")) waitType = value;
				}
			}
		}
		/// <summary> Počet cekání</summary>
		public DBLong NumberWaits
		{
			get
			{
				if (IsAccessRead("numberWaits")) return numberWaits; else return DBLong.AccessDeny;
			}
			set
			{
				// Uses the same three-part rule as Datum, with DBLong.AccessDeny as the exempt
				// value.
				if (!IsAccessWrite("numberWaits") && (value != DBLong.AccessDeny) && (!numberWaits.Equals(value))) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashWait/numberWaits)");
				{
					if (IsAccessWrite("numberWaits")) numberWaits = value;
				}
			}
		}
		/// <summary> Čas cekání (s)</summary>
		public DBDecimal WaitTime_s
		{
			get
			{
				if (IsAccessRead("waitTime_s")) return waitTime_s; else return DBDecimal.AccessDeny;
			}
			set
			{
				// The access key "waitTime_s" must stay equal to the column name used in the row
				// mapping.
				if (!IsAccessWrite("waitTime_s") && (value != DBDecimal.AccessDeny) && (!waitTime_s.Equals(value))) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashWait/waitTime_s)");
				{
					if (IsAccessWrite("waitTime_s")) waitTime_s = value;
				}
			}
		}
		/// <summary> Max. čas cekání (ms)</summary>
		public DBDecimal WaitTimeMax_ms
		{
			get
			{
				if (IsAccessRead("waitTimeMax_ms")) return waitTimeMax_ms; else return DBDecimal.AccessDeny;
			}
			set
			{
				// Uses the same rule, keyed by "waitTimeMax_ms".
				if (!IsAccessWrite("waitTimeMax_ms") && (value != DBDecimal.AccessDeny) && (!waitTimeMax_ms.Equals(value))) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashWait/waitTimeMax_ms)");
				{
					if (IsAccessWrite("waitTimeMax_ms")) waitTimeMax_ms = value;
				}
			}
		}
		/// <summary> Prům. čas cekání (ms)</summary>
		public DBDecimal WaitTimeAvg_ms
		{
			get
			{
				if (IsAccessRead("waitTimeAvg_ms")) return waitTimeAvg_ms; else return DBDecimal.AccessDeny;
			}
			set
			{
				// Uses the same rule, keyed by "waitTimeAvg_ms"; this is the last of the seven
				// guarded columns.
				if (!IsAccessWrite("waitTimeAvg_ms") && (value != DBDecimal.AccessDeny) && (!waitTimeAvg_ms.Equals(value))) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerfDashWait/waitTimeAvg_ms)");
				{
					if (IsAccessWrite("waitTimeAvg_ms")) waitTimeAvg_ms = value;
				}
			}
		}
		#endregion
	}
}
