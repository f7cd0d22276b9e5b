/*
 * Holds one logged user action as a database record and writes such records when activity logging
 * is switched on. Loaded rows are copied into the private fields by
 * FillPropertiesFromDataRowAfterLoadMDA and copied back out by
 * FillDataRowFromPropertiesBeforeSaveMDA. The public properties wrap the same fields with
 * per-column read and write permission checks. The static loaders build a throwaway instance bound
 * to the session id, so the inherited generic queries know the table name. ZalogujAkci checks the
 * static, time-cached Logovat flag, fills a new record through the checked setters and saves it,
 * swallowing save failures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using CYVETODataProviderParameters = CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters;
using CYVETO.MileRio.Exceptions;
namespace CYVETO.AvisME.Servis
{
	[Serializable]
	public class cUserActivity : SmallBaseObject
	{
		/// <summary>
		/// Lists the columns that SetPropertiesFromDataRow can be asked to fill; each name matches
		/// a public property below.
		/// </summary>
		public enum Properties
		{
			ID,
			CUzivatel_id,
			Objekt,
			Akce,
			Detail,
			CasOd,
			CasDo,
			IDsession,
			NazevSluzby,
			UserPC,
			RozsahDat,
			TypAkce,
			Error,
			CallStack
		}

		#region constructors

		/// <summary>
		/// Stops code outside the class from creating an instance without a session id; every
		/// public path below uses the DBGuid constructor.
		/// </summary>
		private cUserActivity()
		{
		}
		
		/// <summary>
		/// Binds the record to the session id given to the base class; the static helpers use this
		/// to carry sId into their queries.
		/// </summary>
		public cUserActivity(DBGuid sId) : base(sId)
		{
		}

		#endregion //constructors

		#region SQLObjectName override

		/// <summary>
		/// Table or view name used by the inherited loaders, by the count query in GetRecordsCount
		/// and by saving.
		/// </summary>
		public override string SQLObjectName
		{
			get { return "cUserActivity"; }
		}

		#endregion //SQLObjectName override

		#region SetPropertiesFromDataRow

		/// <summary>
		/// Narrows the base method to this class's Properties enum, so callers can only name
		/// columns of this record.
		/// </summary>
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			base.SetPropertiesFromDataRow(dr, propertiesToSet);
		}

		#endregion

		#region mda

		#region loading and saving for ClientSave() and SetPropertiesFromDataRow method of SmallBaseObject class in MileRio

		/// <summary>
		/// Reads every column by name and turns it into text first; the assignments then rely on
		/// conversions from string into the DB types. A NULL column arrives as DBNull, whose
		/// ToString gives an empty string, and a renamed column makes DataRow throw for the missing
		/// name.
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			this.cUzivatel_id = dr["cUzivatel_id"].ToString();
			this.objekt = dr["objekt"].ToString();
			this.akce = dr["akce"].ToString();
			this.detail = dr["detail"].ToString();
			this.casOd = dr["casOd"].ToString();
			this.casDo = dr["casDo"].ToString();
			this.iDsession = dr["iDsession"].ToString();
			this.nazevSluzby = dr["nazevSluzby"].ToString();
			this.userPC = dr["userPC"].ToString();
			this.rozsahDat = dr["rozsahDat"].ToString();
			this.typAkce = dr["typAkce"].ToString();
			this.error = dr["error"].ToString();
			this.callStack = dr["callStack"].ToString();
		}

		/// <summary>
		/// Writes the raw fields, not the properties, so read permissions do not filter what is
		/// saved; ID is not set here, only the thirteen data columns.
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			dr["cUzivatel_id"] = this.cUzivatel_id.Value;
			dr["objekt"] = this.objekt.Value;
			dr["akce"] = this.akce.Value;
			dr["detail"] = this.detail.Value;
			dr["casOd"] = this.casOd.Value;
			dr["casDo"] = this.casDo.Value;
			dr["iDsession"] = this.iDsession.Value;
			dr["nazevSluzby"] = this.nazevSluzby.Value;
			dr["userPC"] = this.userPC.Value;
			dr["rozsahDat"] = this.rozsahDat.Value;
			dr["typAkce"] = this.typAkce.Value;
			dr["error"] = this.error.Value;
			dr["callStack"] = this.callStack.Value;
		}

		/// <summary>
		/// Both this flag and UseStandard4Procedures are fixed to true for every instance; the base
		/// class decides what they switch on.
		/// </summary>
		public override bool JeToModelovanyObjekt
		{
			get { return true; }
		}

		public override bool UseStandard4Procedures
		{
			get { return true; }
		}

		#endregion //loading and saving for ClientSave() and SetPropertiesFromDataRow method of SmallBaseObject class in MileRio

		#region SmallBaseObject loading methods
		/// <summary>
		/// Creates an instance only to call the inherited generic loader for this session; a null
		/// where clause is passed straight through.
		/// </summary>
		public static List<cUserActivity> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
		{
			return new cUserActivity(sId).LoadToList<cUserActivity>(_where, _addp);
		}
		/// <summary>
		/// Same as above, but builds records from an already filled DataTable instead of querying.
		/// </summary>
		public static List<cUserActivity> LoadToList(DBGuid sId, DataTable dataTable)
		{
			return (new cUserActivity(sId)).LoadToList<cUserActivity>(dataTable);
		}
		/// <summary>
		/// S pomocí lambda výrazu lze nastavit podmínku pro vyhledání
		/// </summary>
		public static List<cUserActivity> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cUserActivity, bool>> expression, CYVETODataProviderParameters _addp = null)
		{
			// The visitor turns the lambda into SQL text and may create or extend _addp with the
			// parameters it needs, which is why _addp goes by ref and is then handed to the
			// loader.
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp);
			return new cUserActivity(sId).LoadToList<cUserActivity>(where, _addp);
		}
		/// <summary>
		/// S pomocí lambda výrazu lze nastavit podmínku pro vyhledání
		/// </summary>
		public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cUserActivity, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			// Despite the variable name this holds only the where condition; the count helper
			// pairs it with the SQLObjectName table name.
			string sqlSelect = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cUserActivity(sId).SQLObjectName, sId, sqlSelect, parameters);
		}
		/// <summary>
		/// S pomocí lambda výrazu lze nastavit podmínku pro vyhledání. Metoda vrací true, pokud se v databázi nachází aspoň jeden objekt odpovídající zadané podmínce.
		/// </summary>
		public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cUserActivity, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			// Built on the full row count, so any positive count, for example 3, gives true.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}
		/// <summary>
		/// Metoda vrací jeden objekt nebo null, v případě více objektů vrací metoda exception. S pomocí lambda výrazu lze nastavit podmínku pro vyhledání
		/// </summary>
		public static cUserActivity GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cUserActivity, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			// Same lambda translation as LoadToList; the optional text goes on for the case of
			// more than one match.
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression,sId, ref parameters);
			return new cUserActivity(sId).GetSingleOrNull<cUserActivity>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}
		/// <summary>
		/// Metoda vrací jeden objekt nebo exception, v případě více objektů nebo null vrací metoda exception. S pomocí lambda výrazu lze nastavit podmínku pro vyhledání
		/// </summary>
		public static cUserActivity GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cUserActivity, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			// Both optional texts go to the base GetSingle, one for several matches and one for no
			// match.
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
			return new cUserActivity(sId).GetSingle<cUserActivity>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}
		#endregion //SmallBaseObject loading methods
		#endregion //mda

		#region properties
		private DBGuid cUzivatel_id;
		/// <summary>
		/// Guarded property pattern, repeated for every column below. A denied read returns the
		/// AccessDeny sentinel instead of the stored value. A denied write is ignored when the
		/// value is AccessDeny or equals the stored one, and otherwise throws
		/// OnlyInformationException. Example: with write denied and the field holding G, setting G
		/// or AccessDeny does nothing, but setting another id throws.
		/// </summary>
		public DBGuid CUzivatel_id
		{
			set
			{
				#region access checked by generator
				if (this.IsAccessWrite("cUzivatel_id"))
				{
					this.cUzivatel_id = value;
				}
				else
				{
					// Lets a value that came back as AccessDeny from a denied read be written back
					// without error.
					if (value != DBGuid.AccessDeny)
					{
						if (!this.cUzivatel_id.Equals(value))
						{
							throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUserActivity/cUzivatel_id)");
						}
					}
				}
				#endregion //access checked by generator
			}
			get
			{
				return IsAccessRead("cUzivatel_id") ? this.cUzivatel_id : DBGuid.AccessDeny;
			}
		}

		private DBString objekt;
		
		/// <summary>
		/// Same read and write guard as CUzivatel_id, keyed on the column name "objekt".
		/// </summary>
		public DBString Objekt
		{
			set
			{
				#region access checked by generator
				if (this.IsAccessWrite("objekt"))
				{
					this.objekt = value;
				}
				else
				{
					if (value != DBString.AccessDeny)
					{
						if (!this.objekt.Equals(value))
						{
							throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUserActivity/objekt)");
						}
					}
				}
				#endregion //access checked by generator
			}
			get
			{
				return IsAccessRead("objekt") ? this.objekt : DBString.AccessDeny;
			}
		}

		private DBString akce;
		/// <summary>
		/// Same guard, keyed on "akce".
		/// </summary>
		public DBString Akce
		{
			set
			{
				#region access checked by generator
				if (this.IsAccessWrite("akce"))
				{
					this.akce = value;
				}
				else
				{
					if (value != DBString.AccessDeny)
					{
						if (!this.akce.Equals(value))
						{
							throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUserActivity/akce)");
						}
					}
				}
				#endregion //access checked by generator
			}
			get
			{
				return IsAccessRead("akce") ? this.akce : DBString.AccessDeny;
			}
		}


		private DBString detail;
		/// <summary>
		/// Same guard, keyed on "detail".
		/// </summary>
		public DBString Detail
		{
			set
			{
				#region access checked by generator
				if (this.IsAccessWrite("detail"))
				{
					this.detail = value;
				}
				else
				{
					if (value != DBString.AccessDeny)
					{
						if (!this.detail.Equals(value))
						{
							throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUserActivity/detail)");
						}
					}
				}
				#endregion //access checked by generator
			}
			get
			{
				return IsAccessRead("detail") ? this.detail : DBString.AccessDeny;
			}
		}

		private DBDateTime casOd;
		/// <summary>
		/// Same guard, keyed on "casOd"; the first ZalogujAkci overload writes the field directly
		/// and skips this setter.
		/// </summary>
		public DBDateTime CasOd
		{
			set
			{
				#region access checked by generator
				if (this.IsAccessWrite("casOd"))
				{
					this.casOd = value;
				}
				else
				{
					if (value != DBDateTime.AccessDeny)
					{
						if (!this.casOd.Equals(value))
						{
							throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUserActivity/casOd)");
						}
					}
				}
				#endregion //access checked by generator
			}
			get
			{
				return IsAccessRead("casOd") ? this.casOd : DBDateTime.AccessDeny;
			}
		}

		private DBDateTime casDo;
		/// <summary>
		/// Same guard, keyed on "casDo"; neither ZalogujAkci overload sets it.
		/// </summary>
		public DBDateTime CasDo
		{
			set
			{
				#region access checked by generator
				if (this.IsAccessWrite("casDo"))
				{
					this.casDo = value;
				}
				else
				{
					if (value != DBDateTime.AccessDeny)
					{
						if (!this.casDo.Equals(value))
						{
							throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUserActivity/casDo)");
						}
					}
				}
				#endregion //access checked by generator
			}
			get
			{
				return IsAccessRead("casDo") ? this.casDo : DBDateTime.AccessDeny;
			}
		}

		private DBGuid iDsession;
		/// <summary>
		/// Same guard, keyed on "iDsession".
		/// </summary>
		public DBGuid IDsession
		{
			set
			{
				#region access checked by generator
				if (this.IsAccessWrite("iDsession"))
				{
					this.iDsession = value;
				}
				else
				{
					if (value != DBGuid.AccessDeny)
					{
						if (!this.iDsession.Equals(value))
						{
							throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUserActivity/iDsession)");
						}
					}
				}
				#endregion //access checked by generator
			}
			get
			{
				return IsAccessRead("iDsession") ? this.iDsession : DBGuid.AccessDeny;
			}
		}


		private DBString nazevSluzby;
		/// <summary>
		/// Same guard, keyed on "nazevSluzby".
		/// </summary>
		public DBString NazevSluzby
		{
			set
			{
				#region access checked by generator
				if (this.IsAccessWrite("nazevSluzby"))
				{
					this.nazevSluzby = value;
				}
				else
				{
					if (value != DBString.AccessDeny)
					{
						if (!this.nazevSluzby.Equals(value))
						{
							throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUserActivity/nazevSluzby)");
						}
					}
				}
				#endregion //access checked by generator
			}
			get
			{
				return IsAccessRead("nazevSluzby") ? this.nazevSluzby : DBString.AccessDeny;
			}
		}


		private DBString userPC;
		/// <summary>
		/// Same guard, keyed on "userPC"; neither ZalogujAkci overload sets it.
		/// </summary>
		public DBString UserPC
		{
			set
			{
				#region access checked by generator
				if (this.IsAccessWrite("userPC"))
				{
					this.userPC = value;
				}
				else
				{
					if (value != DBString.AccessDeny)
					{
						if (!this.userPC.Equals(value))
						{
							throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUserActivity/userPC)");
						}
					}
				}
				#endregion //access checked by generator
			}
			get
			{
				return IsAccessRead("userPC") ? this.userPC : DBString.AccessDeny;
			}
		}


		private DBString rozsahDat;
		/// <summary>
		/// Same guard, keyed on "rozsahDat".
		/// </summary>
		public DBString RozsahDat
		{
			set
			{
				#region access checked by generator
				if (this.IsAccessWrite("rozsahDat"))
				{
					this.rozsahDat = value;
				}
				else
				{
					if (value != DBString.AccessDeny)
					{
						if (!this.rozsahDat.Equals(value))
						{
							throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUserActivity/rozsahDat)");
						}
					}
				}
				#endregion //access checked by generator
			}
			get
			{
				return IsAccessRead("rozsahDat") ? this.rozsahDat : DBString.AccessDeny;
			}
		}


		private DBString typAkce;
		/// <summary>
		/// Same guard, keyed on "typAkce".
		/// </summary>
		public DBString TypAkce
		{
			set
			{
				#region access checked by generator
				if (this.IsAccessWrite("typAkce"))
				{
					this.typAkce = value;
				}
				else
				{
					if (value != DBString.AccessDeny)
					{
						if (!this.typAkce.Equals(value))
						{
							throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUserActivity/typAkce)");
						}
					}
				}
				#endregion //access checked by generator
			}
			get
			{
				return IsAccessRead("typAkce") ? this.typAkce : DBString.AccessDeny;
			}
		}


		private DBString error;
		/// <summary>
		/// Same guard, keyed on "error".
		/// </summary>
		public DBString Error
		{
			set
			{
				#region access checked by generator
				if (this.IsAccessWrite("error"))
				{
					this.error = value;
				}
				else
				{
					if (value != DBString.AccessDeny)
					{
						if (!this.error.Equals(value))
						{
							throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUserActivity/error)");
						}
					}
				}
				#endregion //access checked by generator
			}
			get
			{
				return IsAccessRead("error") ? this.error : DBString.AccessDeny;
			}
		}
		

		private DBString callStack;
		/// <summary>
		/// Same guard, keyed on "callStack".
		/// </summary>
		public DBString CallStack
		{
			set
			{
				#region access checked by generator
				if (this.IsAccessWrite("callStack"))
				{
					this.callStack = value;
				}
				else
				{
					if (value != DBString.AccessDeny)
					{
						if (!this.callStack.Equals(value))
						{
							throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUserActivity/callStack)");
						}
					}
				}
				#endregion //access checked by generator
			}
			get
			{
				return IsAccessRead("callStack") ? this.callStack : DBString.AccessDeny;
			}
		}

		#endregion //properties

		/// <summary>
		/// Cached result of the last parameter read; it starts false, so logging stays off until a
		/// read succeeds and returns "true".
		/// </summary>
		private static bool logovat = false;
		/// <summary>
		/// Zkontroluje, zda se správce zajímal v posledních 10 minutách o nastavení logování a pokud ne, zkrontroluje ho u správce
		/// </summary>
		private static bool Logovat
		{
			
			// Rereads the parameter at most once every ten minutes. Example: after a refresh at
			// minute 0, a call at minute 5 gets the cached value and a call at minute 11 rereads
			// it. With the test-database or no-database flag set, no read happens and the cached
			// value is returned.
			get
			{
				try
				{
					if (!AvTrace.TestujuAppleDatabazi && !Enviroment.BezimBezDatabaze)
					{
						// posledniAktualizaceParametruLogovat starts at DateTime.MinValue, so the
						// first call always passes this check.
						if ((DateTime.Now - posledniAktualizaceParametruLogovat).TotalMinutes > 10)
						{
							// The timestamp moves before the read, so when the read fails the
							// exception is swallowed and the old value is kept for another ten
							// minutes.
							posledniAktualizaceParametruLogovat = DateTime.Now;
							// Only the text "true", in any letter case, turns logging on; any
							// other value turns it off.
							logovat = cParametry.DejHodnotu("LogovatUserActivity", Session.Current.ID, "GC").ToLower() == "true";
						}
					}
				}
				catch
				{}
				return logovat;
			}
		}

		/// <summary>
		/// Time of the last attempt to read the logging parameter, shared by every caller in the
		/// process.
		/// </summary>
		private static DateTime posledniAktualizaceParametruLogovat;

		/// <summary>
		/// Builds and saves a record only when logging is on; string arguments go into the DB-typed
		/// properties through their conversions. The checked setters run outside the try, so a
		/// denied write of a differing value throws to the caller, while any exception from
		/// ClientSave is swallowed.
		/// </summary>
		public static void ZalogujAkci(DBGuid sId, string objekt = null, string akce = null, string detail = null, string typAkce = null, string nazevSluzby = null, string error = null, string callStack = null, string rozsahDat = null)
		{
			if (Logovat)
			{
				cUserActivity activity = new cUserActivity(sId);
				activity.Objekt = objekt;
				activity.TypAkce = typAkce;
				activity.Akce = akce;
				activity.NazevSluzby = nazevSluzby;
				// User id of the current session, not one looked up from sId.
				activity.CUzivatel_id = Session.Current.CUzivatel_id;
				activity.Error = error;
				activity.CallStack = callStack;
				// The session id passed in is also stored as the record's session column.
				activity.IDsession = sId;
				activity.Detail = detail;
				activity.RozsahDat = rozsahDat;
				// Written to the field directly, so no write permission is needed for the start
				// time, which comes from server info rather than the local clock.
				activity.casOd = Enviroment.ServerInfo.Now;
				try
				{
					activity.ClientSave();
				}
				catch { }
			}
		}


		/// <summary>
		/// Short form that sets only the action, object, detail and current user, leaving time,
		/// session and the other columns unset; setter denials still throw, and save failures are
		/// swallowed.
		/// </summary>
		public static void ZalogujAkci(DBGuid sId,string akce,string objekt,string detail)
		{
			if (Logovat)
			{
				cUserActivity activity = new cUserActivity(sId);
				activity.Akce = akce;
				activity.Objekt = objekt;
				activity.Detail = detail; 
				activity.CUzivatel_id = Session.Current.CUzivatel_id;
				try
				{
					activity.ClientSave();
				}
				catch { }
			}
		}

	}
}
