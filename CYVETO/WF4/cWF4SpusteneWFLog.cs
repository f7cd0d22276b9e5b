/*
 * Maps one record of the data-store object named by SQLObjectName onto five fields, a DBGuid, a
 * DBDateTime and three strings, and copies them between the object and a DataRow around load and
 * save. A record built with the sId constructor starts with typ set to "Z" until a load or the Typ
 * setter replaces it. The static helpers create a temporary instance per call so that the
 * inherited query methods and the row count target this type, with lambda filters turned into SQL
 * where clauses by GetSQLWhere. Every public property checks read or write access by column name
 * and falls back to the AccessDeny sentinel of its type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.MileRio;
using CYVETODataProviderParameters = CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters;
using System.Linq.Expressions;
namespace CYVETO.WF4
{
	[Serializable]
	public class cWF4SpusteneWFLog: SmallBaseObject
	{
		#region Vnitřní proměnné
			#region databázové
		private DBGuid cWF4SpusteneWF_id;
		private DBDateTime casZapisu;
		private DBString popis;
		private DBString typ;
		private DBString aktivityID;
			#endregion
			#region nedatabázové
			#endregion
		#endregion

		private	cWF4SpusteneWFLog() {}

	    	public	cWF4SpusteneWFLog(DBGuid sId) : base(sId)
		{
            // Default for new records only; the private parameterless constructor does not set it,
            // and FillPropertiesFromDataRowAfterLoadMDA overwrites it with the stored column.
            typ = "Z";
		}

		public override string SQLObjectName
		{
			get{return "cWF4SpusteneWFLog";}
		}

		#region Výčet datových vlastností
		/// <summary>
		/// Members name the properties that SetPropertiesFromDataRow can copy selectively from a
		/// row; CWF4SpusteneWF_id follows the property name, not the lowercase column key.
		/// </summary>
		public enum Properties
		{
			ID,
			CWF4SpusteneWF_id,
			CasZapisu,
			Popis,
			Typ,
			AktivityID			
		}
		#endregion

		#region by funkce
		public	void	SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			SetPropertiesFromDataRow<Properties>(dr,propertiesToSet);
		}
		#endregion

		#region Metody pracující s datovými proměnnými
			#region Načtení a uložení vlastností
		/// <summary>
		/// Every column, including the DBGuid and DBDateTime ones, is read as a string via ToString
		/// and converted into the field type by assignment; the keys must match those checked by
		/// IsAccessRead and IsAccessWrite.
		/// </summary>
		protected	override	void	FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			cWF4SpusteneWF_id	=	dr["cWF4SpusteneWF_id"].ToString();
			casZapisu	=	dr["casZapisu"].ToString();
			popis	=	dr["popis"].ToString();
			typ	=	dr["typ"].ToString();
			aktivityID	=	dr["aktivityID"].ToString();
		}
		
		/// <summary>
		/// Uses the fields directly, bypassing the access checks, so the stored row reflects the
		/// in-memory values even for columns the current reader cannot see.
		/// </summary>
		protected	override	void	FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			dr["cWF4SpusteneWF_id"]	=	cWF4SpusteneWF_id.Value;
			dr["casZapisu"]	=	casZapisu.Value;
			dr["popis"]	=	popis.Value;
			dr["typ"]	=	typ.Value;
			dr["aktivityID"]	=	aktivityID.Value;
		}
			#endregion
		#endregion
		#region indikace, jestli je objekt je ModelovanyObjekt
		public override	bool	JeToModelovanyObjekt {get {return true;}}
		#endregion
		#region Metody

#region statické metody

		public	static	List<cWF4SpusteneWFLog>	LoadToList(DBGuid sId, string _where = null ,CYVETODataProviderParameters _addp=null)
		{
			return new	cWF4SpusteneWFLog(sId).LoadToList<cWF4SpusteneWFLog>(_where, _addp);
		}

    
		/// <summary>
		/// GetSQLWhere converts the expression into the where clause, with the same sId passed both
		/// to it and to the temporary instance.
		/// </summary>
		public	static	List<cWF4SpusteneWFLog>	LoadToList(DBGuid sId, Expression<Func<cWF4SpusteneWFLog, bool>> expression ,CYVETODataProviderParameters _addp=null)
		{
			return new	cWF4SpusteneWFLog(sId).LoadToList<cWF4SpusteneWFLog>(CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), _addp);
		}


		public	static	int	GetRecordsCount(DBGuid sId, Expression<Func<cWF4SpusteneWFLog, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			// Passes a null where clause when expression is null rather than handing null to
			// GetSQLWhere.
			return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cWF4SpusteneWFLog(sId).SQLObjectName, sId, expression != null ? CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId) : null, parameters);
		}
		
		public	static	bool	ExistsRecords(DBGuid sId, Expression<Func<cWF4SpusteneWFLog, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			// True when GetRecordsCount returns 1 or more; there is no separate existence query.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		#region single
		public static cWF4SpusteneWFLog GetSingleOrNull(DBGuid sId, Expression<Func<cWF4SpusteneWFLog, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			return new cWF4SpusteneWFLog(sId).GetSingleOrNull<cWF4SpusteneWFLog>(CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), parameters, textProViceZaznamuOnlyMessageBoxException);
		}
	
		public static	cWF4SpusteneWFLog	GetSingle(DBGuid sId, Expression<Func<cWF4SpusteneWFLog, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			return new cWF4SpusteneWFLog(sId).GetSingle<cWF4SpusteneWFLog>(CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);		
		}
		#endregion
#endregion

		public	DBGuid		CWF4SpusteneWF_id
		{
			set
			{
				if((!IsAccessWrite("cWF4SpusteneWF_id")) && (value != DBGuid.AccessDeny) && (!cWF4SpusteneWF_id.Equals(value))) throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4SpusteneWFLog/cWF4SpusteneWF_id)");if(IsAccessWrite("cWF4SpusteneWF_id"))cWF4SpusteneWF_id = value;
			}
			get
			{
				// Without read access the caller gets DBGuid.AccessDeny, never the stored id.
				if(IsAccessRead("cWF4SpusteneWF_id"))	return	cWF4SpusteneWF_id;
				return	DBGuid.AccessDeny;
			}
		}
		
		public	DBDateTime		CasZapisu
		{
			set
			{
				// Same guard as every setter here: without write access, DBDateTime.AccessDeny or
				// an unchanged value is ignored and anything else throws OnlyInformationException;
				// with access the value is stored.
				if((!IsAccessWrite("casZapisu")) && (value != DBDateTime.AccessDeny) && (!casZapisu.Equals(value))) throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4SpusteneWFLog/casZapisu)");if(IsAccessWrite("casZapisu"))casZapisu = value;
			}
			get
			{
				if(IsAccessRead("casZapisu"))	return	casZapisu;
				return	DBDateTime.AccessDeny;
			}
		}
		
		public	DBString		Popis
		{
			set
			{
				if((!IsAccessWrite("popis")) && (value != DBString.AccessDeny) && (!popis.Equals(value))) throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4SpusteneWFLog/popis)");if(IsAccessWrite("popis"))popis = value;
			}
			get
			{
				if(IsAccessRead("popis"))	return	popis;
				return	DBString.AccessDeny;
			}
		}
		
		public	DBString		Typ
		{
			set
			{
				// Replaces the "Z" default set in the constructor; with no write access, only
				// re-assigning the current value or AccessDeny passes without an exception, and
				// neither changes typ.
				if((!IsAccessWrite("typ")) && (value != DBString.AccessDeny) && (!typ.Equals(value))) throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4SpusteneWFLog/typ)");if(IsAccessWrite("typ"))typ = value;
			}
			get
			{
				if(IsAccessRead("typ"))	return	typ;
				return	DBString.AccessDeny;
			}
		}
		
		public	DBString		AktivityID
		{
			set
			{
				if((!IsAccessWrite("aktivityID")) && (value != DBString.AccessDeny) && (!aktivityID.Equals(value))) throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4SpusteneWFLog/aktivityID)");if(IsAccessWrite("aktivityID"))aktivityID = value;
			}
			get
			{
				if(IsAccessRead("aktivityID"))	return	aktivityID;
				return	DBString.AccessDeny;
			}
		}
		#endregion
	}
}
