/*
 * Maps one cWF4DefiniceWF record onto a historic object with four fields, copying them from a
 * DataRow after load and writing them back into a DataRow before save. The static helpers bind a
 * temporary instance to the given sId so the inherited generic queries can run. The lambda-based
 * ones first turn the filter into an SQL where string. Every public property checks read and write
 * rights by column name. Without read rights a caller gets the AccessDeny sentinel instead of the
 * stored value.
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
	public class cWF4DefiniceWF : SmallHistoricObject, IPlatnostOdDo
	{
		/// <summary>
		/// Members mirror the property names and pick which columns SetPropertiesFromDataRow
		/// copies.
		/// </summary>
		public enum Properties { ID, Nazev, Definice, PlatnostOd, PlatnostDo,  }

		private DBString nazev;
		private DBString definice;
		private DBDateTime platnostOd;
		private DBDateTime platnostDo;

		public override string ToString() 
    	{
        	// Goes through the checked Nazev getter, so without read rights this returns the text
        	// of DBString.AccessDeny rather than the stored name.
        	return  Nazev.ToString();
    	}

		private cWF4DefiniceWF() { }
		public cWF4DefiniceWF(DBGuid sId) : base(sId) { }

		public override string SQLObjectName
		{
			get { return "cWF4DefiniceWF"; }
		}
		

		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}
		
		/// <summary>
		/// Each cell is first turned into a string and then cast to its DB wrapper; the column keys
		/// here are the same strings the access checks use.
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			nazev = (DBString)dr["nazev"].ToString();
			definice = (DBString)dr["definice"].ToString();
			platnostOd = (DBDateTime)dr["platnostOd"].ToString();
			platnostDo = (DBDateTime)dr["platnostDo"].ToString();
		}


		/// <summary>
		/// Writes each wrapper's raw Value and skips the property rights checks, so loaded values
		/// are saved back unchanged unless a setter with write rights replaced them.
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			dr["nazev"] = nazev.Value;
			dr["definice"] = definice.Value;
			dr["platnostOd"] = platnostOd.Value;
			dr["platnostDo"] = platnostDo.Value;
		}

		public override bool JeToModelovanyObjekt 
		{
			get { return true; }
		}

		public static List<cWF4DefiniceWF> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
		{
			// The instance only carries sId so the inherited loader can run; it is dropped after
			// the call.
			cWF4DefiniceWF tmpCYVETO = new cWF4DefiniceWF(sId);
			return tmpCYVETO.LoadToList<cWF4DefiniceWF>(_where, _addp);
		}
		public static List<cWF4DefiniceWF> LoadToList(DBGuid sId, Expression<Func<cWF4DefiniceWF, bool>> expression, CYVETODataProviderParameters _addp = null)
		{
			// The lambda becomes an SQL where string built with the same sId, so the filter runs
			// in the data store and not over loaded objects.
			string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cWF4DefiniceWF(sId).LoadToList<cWF4DefiniceWF>(_where, _addp);
		}
		public static int GetRecordsCount(DBGuid sId, Expression<Func<cWF4DefiniceWF, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Counts rows by SQLObjectName without building any objects.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cWF4DefiniceWF(sId).SQLObjectName, sId, _where, parameters);
		}
		public static bool ExistsRecords(DBGuid sId, Expression<Func<cWF4DefiniceWF, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			// Any count above zero gives true; zero gives false.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}
		public static cWF4DefiniceWF GetSingleOrNull(DBGuid sId, Expression<Func<cWF4DefiniceWF, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cWF4DefiniceWF(sId).GetSingleOrNull<cWF4DefiniceWF>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		public static cWF4DefiniceWF GetSingle(DBGuid sId, Expression<Func<cWF4DefiniceWF, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cWF4DefiniceWF(sId).GetSingle<cWF4DefiniceWF>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		public bool CYVETOExpressionIsAktual() 
		{
			// Returns true without looking at any field.
			return true;
		}

		public DBString Nazev
		{
			set
			{
				// Throws only when the caller lacks write rights and tries to store a real new
				// value. Assigning AccessDeny, or the value already held, passes silently. For
				// example, a caller without rights who got AccessDeny from the getter and assigns
				// it back gets no error and no change.
				if (!IsAccessWrite("nazev") && value != DBString.AccessDeny && !nazev.Equals(value))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4DefiniceWF/nazev)");
				}
				else if (IsAccessWrite("nazev"))
				{
					// Reached only with write rights; without them the check above has either
					// thrown or done nothing.
					nazev = value;
				}
			}
			get
			{
				// Rights are checked on every read, so the same object can return the value or the
				// sentinel depending on current rights.
				if (IsAccessRead("nazev"))
				{
					return nazev;
				}
				else
                {
					return DBString.AccessDeny;
                }
			}
		}
		public DBString Definice
		{
			set
			{
				// Same guard as Nazev, checked against the definice column rights.
				if (!IsAccessWrite("definice") && value != DBString.AccessDeny && !definice.Equals(value))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4DefiniceWF/definice)");
				}
				else if (IsAccessWrite("definice"))
				{
					definice = value;
				}
			}
			get
			{
				if (IsAccessRead("definice"))
				{
					return definice;
				}
				else
                {
					return DBString.AccessDeny;
                }
			}
		}
		public DBDateTime PlatnostOd
		{
			set
			{
				// Same guard, using the DBDateTime sentinel and the platnostOd column rights.
				if (!IsAccessWrite("platnostOd") && value != DBDateTime.AccessDeny && !platnostOd.Equals(value))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4DefiniceWF/platnostOd)");
				}
				else if (IsAccessWrite("platnostOd"))
				{
					platnostOd = value;
				}
			}
			get
			{
				if (IsAccessRead("platnostOd"))
				{
					return platnostOd;
				}
				else
                {
					return DBDateTime.AccessDeny;
                }
			}
		}
		public DBDateTime PlatnostDo
		{
			set
			{
				// Same guard for platnostDo; a denied caller may only assign DBDateTime.AccessDeny
				// or the current value.
				if (!IsAccessWrite("platnostDo") && value != DBDateTime.AccessDeny && !platnostDo.Equals(value))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4DefiniceWF/platnostDo)");
				}
				else if (IsAccessWrite("platnostDo"))
				{
					platnostDo = value;
				}
			}
			get
			{
				if (IsAccessRead("platnostDo"))
				{
					return platnostDo;
				}
				else
                {
					// Returned instead of the stored date when read rights are missing.
					return DBDateTime.AccessDeny;
                }
			}
		}



	}
}
