/*
 * Models one persisted storage record: address, access account and its password, name,
 * description, a validity range and the id of its type, on top of SmallHistoricObject. Static
 * lookups filter the cached joined table "cDMSUlozisteTypUloziste" by one column value; from the
 * matching row they return either its ID or a new instance together with its type object.
 * ServerSave drops that cache entry after saving, so later lookups reload it. Two override methods
 * copy the backing fields to and from DataRow columns of the same names. Each public property
 * checks read and write rights per column name, returning an AccessDeny sentinel on reads the
 * caller may not make.
 */
namespace CYVETO.DMS
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using CYVETO.MileRio;
    using CYVETO.MileRio.Exceptions;

	[Serializable()]
	public class cDMSUloziste : SmallHistoricObject, IPlatnostOdDo
	{

		/// <summary>
		/// Each field name matches both its DataRow column and the string used for its access
		/// check, so renaming one means renaming all three.
		/// </summary>
		private DBString adresaUloziste;
		private DBString hesloPristupovehoUctu;
		private DBString nazev;
		private DBDateTime platnostOd;
		private DBString popis;
		private DBString pristupovyUcet;
		private DBDateTime platnostDo;
		private DBGuid cDMSTypUloziste_id;
		/// <summary>
		/// Only GetDMSUloziste fills this, from the joined row; the load and save mappings never
		/// touch it, and it is not kept in step with cDMSTypUloziste_id.
		/// </summary>
		private cDMSTypUloziste cen;

		public cDMSTypUloziste DMSTypUloziste
		{ get { return cen;} 
			set { cen = value;}
		}
        /// <summary>
        /// Returns the ID column, as a string, of the cached row whose nazev equals the name, or
        /// null for an empty name or no row. Quotes are doubled, so O'Brien becomes 'O''Brien' and
        /// stays a literal inside the filter.
        /// </summary>
        public static string GetDMSUloziste_id(DBGuid sId, string cDMSUloziste_nazev)
		{
			string cDMSUloziste_id = null;
			if (!string.IsNullOrEmpty(cDMSUloziste_nazev))
			{
				string filterString = string.Format(" nazev = '{0}'", cDMSUloziste_nazev.Replace("'", "''"));
				var row = CYVETOServerCache.GetDataRowFromCache(sId, "cDMSUlozisteTypUloziste", "cDMSUlozisteTypUloziste", filterString);
				if (row != null)
					cDMSUloziste_id = row[Properties.ID.ToString()].ToString();
			}
			return cDMSUloziste_id;
		}

		/// <summary>
		/// Asks the server info for the user's database name and server and joins them; name A on
		/// server B gives "A / B".
		/// </summary>
		private static string getDBIdForCache(DBGuid sId)
		{
			DBString _dbName = (DBString)"";
			DBString _dbServer = (DBString)"";
			Enviroment.ServerInfo.GetUserDbInfo(sId, ref _dbName, ref _dbServer);
			string db = _dbName.ToString() + " / " + _dbServer.ToString();
			return db;
		}
		
		/// <summary>
		/// The filter column is the enum name as written, so Properties.Nazev with value X gives "
		/// Nazev = 'X'". Null comes back for an empty value or no matching row.
		/// </summary>
		public static cDMSUloziste GetDMSUloziste(DBGuid sId, Properties dmsUlozisteProperties, string hodnotaProperty)
		{
			cDMSUloziste dms_uloziste = null;
			if (!string.IsNullOrEmpty(hodnotaProperty))
			{
				string filterString = string.Format(" {0} = '{1}'", dmsUlozisteProperties.ToString(), hodnotaProperty.Replace("'", "''"));
				var row = CYVETOServerCache.GetDataRowFromCache(sId, "cDMSUlozisteTypUloziste", "cDMSUlozisteTypUloziste", filterString);
				if (row != null)
				{
					dms_uloziste = new cDMSUloziste(sId);
					// The type object must exist before the next two calls, because both read from
					// the same joined row: the storage fields first, then the type part.
					dms_uloziste.DMSTypUloziste = new cDMSTypUloziste(sId);
					dms_uloziste.NactiZDataRow(row);
					dms_uloziste.DMSTypUloziste.NactiZDataRowJoined(row);
				}
			}
			return dms_uloziste;
		}
		/// <summary>
		/// The cache is cleared only after the base save returns; if that save throws, the cached
		/// table stays as it was.
		/// </summary>
		public override void ServerSave()
		{
			base.ServerSave();
			CYVETOServerCacheSingl_Proxy.Remove(SessionId, "cDMSUlozisteTypUloziste", false);
        }

		#region Serializováné
		/// <summary>
		/// Loading from a row is left entirely to UserFunction with this instance as the target.
		/// </summary>
		public override void NactiZDataRow(DataRow dr)
		{
			UserFunction.NactiZDataRow(dr, this, null);
		}
		
		cDMSUloziste()
		{
		}
		
		/// <summary>
		/// The session id given here is what every static helper passes in when it builds a
		/// throwaway instance to reach the base loaders.
		/// </summary>
		public cDMSUloziste(DBGuid sId)
			: 
			base(sId)
		{
		}
		/// <summary>
		/// GetRecordsCount uses this name as the object to count rows from.
		/// </summary>
		public override string SQLObjectName
		{
			get
			{
				return "cDMSUloziste";
			}
		}
		
		#endregion
		
		#region Kód spolu s Vlastnosti_
		
		/// <summary>
		/// Besides naming columns for SetPropertiesFromDataRow, these names become text in filters;
		/// Properties.ID.ToString() is the "ID" column read in GetDMSUloziste_id.
		/// </summary>
		public enum Properties
		{
			ID,
			AdresaUloziste,
			HesloPristupovehoUctu,
			Nazev,
			PlatnostOd,
			Popis,
			PristupovyUcet,
			PlatnostDo,
			CDMSTypUloziste_id,
		}
		
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}
		
		/// <summary>
		/// Every column is read through ToString and then cast, so each value passes through its
		/// string form before it becomes a DB type.
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			adresaUloziste = (DBString)dr["adresaUloziste"].ToString();
			hesloPristupovehoUctu = (DBString)dr["hesloPristupovehoUctu"].ToString();
			nazev = (DBString)dr["nazev"].ToString();
			platnostOd = (DBDateTime)dr["platnostOd"].ToString();
			popis = (DBString)dr["popis"].ToString();
			pristupovyUcet = (DBString)dr["pristupovyUcet"].ToString();
			platnostDo = (DBDateTime)dr["platnostDo"].ToString();
			cDMSTypUloziste_id = (DBGuid)dr["cDMSTypUloziste_id"].ToString();
		}
		
		/// <summary>
		/// Writes the raw Value of each field, bypassing the property access checks that callers go
		/// through.
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			dr["adresaUloziste"] = adresaUloziste.Value;
			dr["hesloPristupovehoUctu"] = hesloPristupovehoUctu.Value;
			dr["nazev"] = nazev.Value;
			dr["platnostOd"] = platnostOd.Value;
			dr["popis"] = popis.Value;
			dr["pristupovyUcet"] = pristupovyUcet.Value;
			dr["platnostDo"] = platnostDo.Value;
			dr["cDMSTypUloziste_id"] = cDMSTypUloziste_id.Value;
		}
		
		public override bool JeToModelovanyObjekt
		{
			get
			{
				return true;
			}
		}
		
		#endregion
		#region LoadToList
		
		/// <summary>
		/// A new instance serves only as the receiver for the generic base loader; the where text
		/// and parameters are passed on unchanged.
		/// </summary>
		public static List<CYVETO.DMS.cDMSUloziste> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			return ((SmallBaseObject)new CYVETO.DMS.cDMSUloziste(sId)).LoadToList<CYVETO.DMS.cDMSUloziste>(_where, _addp, null);
		}
		
		public static List<CYVETO.DMS.cDMSUloziste> LoadToList(DBGuid sId, DataTable dataTable)
		{
			return ((SmallBaseObject)new CYVETO.DMS.cDMSUloziste(sId)).LoadToList<CYVETO.DMS.cDMSUloziste>(dataTable);
		}
		
		/// <summary>
		/// The expression is turned into SQL where text first; _addp is passed by ref so parameters
		/// the visitor adds reach the load.
		/// </summary>
		public static List<CYVETO.DMS.cDMSUloziste> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<CYVETO.DMS.cDMSUloziste, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp);
			return ((SmallBaseObject)new CYVETO.DMS.cDMSUloziste(sId)).LoadToList<CYVETO.DMS.cDMSUloziste>(where, _addp, null);
		}
        #endregion

		#region Extension metody pro SQL podminky (mozno i v DataAccess v Server)
		
		/// <summary>
		/// Counts rows with a select-count query against SQLObjectName, using the where text and
		/// parameters built from the expression.
		/// </summary>
		public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<CYVETO.DMS.cDMSUloziste, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			string filterString = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr((new CYVETO.DMS.cDMSUloziste(sId)).SQLObjectName, sId, filterString, parameters);
		}
		
		/// <summary>
		/// One count query; true when at least one row matches.
		/// </summary>
		public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<CYVETO.DMS.cDMSUloziste, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			return GetRecordsCount(sId, expression, parameters) > 0;
		}
		
		/// <summary>
		/// The optional text is forwarded to the base method for the case where more than one row
		/// matches.
		/// </summary>
		public static cDMSUloziste GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<CYVETO.DMS.cDMSUloziste, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
			return ((SmallBaseObject)new CYVETO.DMS.cDMSUloziste(sId)).GetSingleOrNull<CYVETO.DMS.cDMSUloziste>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}
		
		/// <summary>
		/// Like GetSingleOrNull, but a second text is also passed for the case where no row
		/// matches.
		/// </summary>
		public static cDMSUloziste GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<CYVETO.DMS.cDMSUloziste, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
			return ((SmallBaseObject)new CYVETO.DMS.cDMSUloziste(sId)).GetSingle<CYVETO.DMS.cDMSUloziste>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		/// <summary>
		/// Always returns true, whatever the object holds.
		/// </summary>
		public bool CYVETOExpressionIsAktual()
		{
			return true;
		}

		#endregion

		/// <summary>
		/// The setter throws only when all three hold: no write right, a value other than
		/// AccessDeny, and a value differing from the current one. Without rights, current "a" and
		/// value "a" give throwExc false, so nothing is thrown and nothing is stored; writing back
		/// the AccessDeny a read returned is also a silent no-op.
		/// </summary>
		public DBString AdresaUloziste
		{
			set
			{
				DBBool throwExc = !IsAccessWrite("adresaUloziste");
				if (throwExc.AsBool())
					throwExc = throwExc && value != DBString.AccessDeny;
				if (throwExc.AsBool())
					throwExc = throwExc && !adresaUloziste.Equals(value);

				if (throwExc.IsTrue)
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSUloziste/adresaUloziste)");


				if (IsAccessWrite("adresaUloziste"))
					adresaUloziste = value;
					
				
			}
			// Without read rights the caller gets the DBString.AccessDeny sentinel instead of the
			// stored value, so code must compare with it before using the result.
			get
			{
				if (IsAccessRead("adresaUloziste"))
					return adresaUloziste;
				else
					return DBString.AccessDeny;
				
			}
			
		}
		
		/// <summary>
		/// The password is guarded by its own column name, so its rights can differ from those of
		/// the account name.
		/// </summary>
		public DBString HesloPristupovehoUctu
		{
			set
			{
				DBBool throwExc = !IsAccessWrite("hesloPristupovehoUctu");
				if (throwExc.AsBool())
					throwExc = throwExc && value != DBString.AccessDeny;
				if (throwExc.AsBool())
					throwExc = throwExc && !hesloPristupovehoUctu.Equals(value);

				if (throwExc.IsTrue)
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSUloziste/hesloPristupovehoUctu)");


				if (IsAccessWrite("hesloPristupovehoUctu"))
					hesloPristupovehoUctu = value;
					
				
			}
			get
			{
				if (IsAccessRead("hesloPristupovehoUctu"))
					return hesloPristupovehoUctu;
				else
					return DBString.AccessDeny;
				
			}
			
		}
		
		public DBString Nazev
		{
			set
			{
				DBBool throwExc = !IsAccessWrite("nazev");
				if (throwExc.AsBool())
					throwExc = throwExc && value != DBString.AccessDeny;
				if (throwExc.AsBool())
					throwExc = throwExc && !nazev.Equals(value);

				if (throwExc.IsTrue)
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSUloziste/nazev)");


				if (IsAccessWrite("nazev"))
					nazev = value;
					
				
			}
			get
			{
				if (IsAccessRead("nazev"))
					return nazev;
				else
					return DBString.AccessDeny;
				
			}
			
		}
		
		/// <summary>
		/// Dates use DBDateTime.AccessDeny as the sentinel, both in the silent no-op check and in
		/// what a read without rights returns.
		/// </summary>
		public DBDateTime PlatnostOd
		{
			set
			{
				DBBool throwExc = !IsAccessWrite("platnostOd");
				if (throwExc.AsBool())
					throwExc = throwExc && value != DBDateTime.AccessDeny;
				if (throwExc.AsBool())
					throwExc = throwExc && !platnostOd.Equals(value);

				if (throwExc.IsTrue)
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSUloziste/platnostOd)");


				if (IsAccessWrite("platnostOd"))
					platnostOd = value;
					
				
			}
			get
			{
				if (IsAccessRead("platnostOd"))
					return platnostOd;
				else
					return DBDateTime.AccessDeny;
				
			}
			
		}
		
		public DBString Popis
		{
			set
			{
				DBBool throwExc = !IsAccessWrite("popis");
				if (throwExc.AsBool())
					throwExc = throwExc && value != DBString.AccessDeny;
				if (throwExc.AsBool())
					throwExc = throwExc && !popis.Equals(value);

				if (throwExc.IsTrue)
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSUloziste/popis)");


				if (IsAccessWrite("popis"))
					popis = value;
					
				
			}
			get
			{
				if (IsAccessRead("popis"))
					return popis;
				else
					return DBString.AccessDeny;
				
			}
			
		}
		
		/// <summary>
		/// Same three-part guard, keyed on "pristupovyUcet".
		/// </summary>
		public DBString PristupovyUcet
		{
			set
			{
				DBBool throwExc = !IsAccessWrite("pristupovyUcet");
				if (throwExc.AsBool())
					throwExc = throwExc && value != DBString.AccessDeny;
				if (throwExc.AsBool())
					throwExc = throwExc && !pristupovyUcet.Equals(value);

				if (throwExc.IsTrue)
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSUloziste/pristupovyUcet)");


				if (IsAccessWrite("pristupovyUcet"))
					pristupovyUcet = value;
					
				
			}
			get
			{
				if (IsAccessRead("pristupovyUcet"))
					return pristupovyUcet;
				else
					return DBString.AccessDeny;
				
			}
			
		}
		
		/// <summary>
		/// End of the validity range; the setter does not compare it with PlatnostOd, so the order
		/// of the two dates is not checked here.
		/// </summary>
		public DBDateTime PlatnostDo
		{
			set
			{
				DBBool throwExc = !IsAccessWrite("platnostDo");
				if (throwExc.AsBool())
					throwExc = throwExc && value != DBDateTime.AccessDeny;
				if (throwExc.AsBool())
					throwExc = throwExc && !platnostDo.Equals(value);

				if (throwExc.IsTrue)
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSUloziste/platnostDo)");


				if (IsAccessWrite("platnostDo"))
					platnostDo = value;
					
				
			}
			get
			{
				if (IsAccessRead("platnostDo"))
					return platnostDo;
				else
					return DBDateTime.AccessDeny;
				
			}
			
		}
		
		/// <summary>
		/// Setting this id changes only the saved column; an object already in DMSTypUloziste is
		/// left as it was.
		/// </summary>
		public DBGuid CDMSTypUloziste_id
		{
			set
			{
				DBBool throwExc = !IsAccessWrite("cDMSTypUloziste_id");
				if (throwExc.AsBool())
					throwExc = throwExc && value != DBGuid.AccessDeny;
				if (throwExc.AsBool())
					throwExc = throwExc && !cDMSTypUloziste_id.Equals(value);

				if (throwExc.IsTrue)
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSUloziste/cDMSTypUloziste_id)");


				if (IsAccessWrite("cDMSTypUloziste_id"))
					cDMSTypUloziste_id = value;
					
				
			}
			get
			{
				if (IsAccessRead("cDMSTypUloziste_id"))
					return cDMSTypUloziste_id;
				else
					return DBGuid.AccessDeny;
				
			}
			
		}
		
	}
	
	
}
