/*
 * Maps one record of the data-store object named by SQLObjectName onto two string fields, copying
 * them in from a DataRow after load and back into a DataRow before save. The static helpers each
 * build a temporary instance with the caller's sId so that the inherited generic query methods run
 * against this type. Lambda filters are turned into an SQL where clause by
 * CYVETOExpressionVisitorForLoadToList.GetSQLWhere. The public properties wrap the fields behind
 * per-column read and write checks, giving back or tolerating the AccessDeny sentinel when access
 * is missing.
 */
using System;
using CYVETO.MileRio;
using CYVETODataProviderParameters = CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using CYVETO.Sys.SQLUtils;
namespace CYVETO.Framework
{
	[Serializable]
	public class cSVPrevodniTabulkaLDAP: SmallHistoricObject
	{
		#region Vnitřní proměnné
			#region databázové
		private DBString predavanyVyraz;
		private DBString plneJmeno;
			#endregion
			#region nedatabázové
			#endregion
		#endregion

		private	cSVPrevodniTabulkaLDAP() {}

	    	public	cSVPrevodniTabulkaLDAP(DBGuid sId) : base(sId)
		{

		}

		public override string SQLObjectName
		{
			get{return "cSVPrevodniTabulkaLDAP";}
		}

		#region Výčet datových vlastností
		/// <summary>
		/// Members name the properties that SetPropertiesFromDataRow can copy selectively from a
		/// row; their names follow the public property names, not the lowercase column keys.
		/// </summary>
		public enum Properties
		{
			ID,
			PredavanyVyraz,
			PlneJmeno			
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
		/// The column keys here must match the strings passed to IsAccessRead and IsAccessWrite in
		/// the properties, since both identify the same field; each value is assigned through its
		/// string form.
		/// </summary>
		protected	override	void	FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			predavanyVyraz	=	dr["predavanyVyraz"].ToString();
			plneJmeno	=	dr["plneJmeno"].ToString();
		}
		
		/// <summary>
		/// Writes the raw fields rather than the access-checked properties, so a save stores the
		/// in-memory value even where the current reader has no read access to it.
		/// </summary>
		protected	override	void	FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			dr["predavanyVyraz"]	=	predavanyVyraz.Value;
			dr["plneJmeno"]	=	plneJmeno.Value;
		}
			#endregion
		#endregion
		#region indikace, jestli je objekt je ModelovanyObjekt
		public override	bool	JeToModelovanyObjekt {get {return true;}}
		#endregion
		#region Metody

#region statické metody

		public	static	List<cSVPrevodniTabulkaLDAP>	LoadToList(DBGuid sId, string _where = null ,CYVETODataProviderParameters _addp=null)
		{
			return new	cSVPrevodniTabulkaLDAP(sId).LoadToList<cSVPrevodniTabulkaLDAP>(_where, _addp);
		}

    
		/// <summary>
		/// Same as the string overload, but the filter is a lambda over this type that GetSQLWhere
		/// turns into the where clause, using the same sId as the temporary instance.
		/// </summary>
		public	static	List<cSVPrevodniTabulkaLDAP>	LoadToList(DBGuid sId, Expression<Func<cSVPrevodniTabulkaLDAP, bool>> expression ,CYVETODataProviderParameters _addp=null)
		{
			return new	cSVPrevodniTabulkaLDAP(sId).LoadToList<cSVPrevodniTabulkaLDAP>(CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), _addp);
		}


		public	static	int	GetRecordsCount(DBGuid sId, Expression<Func<cSVPrevodniTabulkaLDAP, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			// A null expression sends no where clause instead of calling GetSQLWhere; the instance
			// is created only to read SQLObjectName.
			return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cSVPrevodniTabulkaLDAP(sId).SQLObjectName, sId, expression != null ? CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId) : null, parameters);
		}
		
		public	static	bool	ExistsRecords(DBGuid sId, Expression<Func<cSVPrevodniTabulkaLDAP, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		#region single
		public static cSVPrevodniTabulkaLDAP GetSingleOrNull(DBGuid sId, Expression<Func<cSVPrevodniTabulkaLDAP, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			return new cSVPrevodniTabulkaLDAP(sId).GetSingleOrNull<cSVPrevodniTabulkaLDAP>(CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), parameters, textProViceZaznamuOnlyMessageBoxException);
		}
	
		public static	cSVPrevodniTabulkaLDAP	GetSingle(DBGuid sId, Expression<Func<cSVPrevodniTabulkaLDAP, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			return new cSVPrevodniTabulkaLDAP(sId).GetSingle<cSVPrevodniTabulkaLDAP>(CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);		
		}
		#endregion
#endregion

		public	DBString		PredavanyVyraz
		{
			set
			{
				// Without write access, assigning AccessDeny or a value equal to the current one
				// is silently ignored, so a value read back as AccessDeny can be written again
				// without error; any other value throws. For example, with no write right and
				// predavanyVyraz holding "a", setting "a" does nothing and setting "b" throws.
				if((!IsAccessWrite("predavanyVyraz")) && (value != DBString.AccessDeny) && (!predavanyVyraz.Equals(value))) throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVPrevodniTabulkaLDAP/predavanyVyraz)");if(IsAccessWrite("predavanyVyraz"))predavanyVyraz = value;
			}
			get
			{
				if(IsAccessRead("predavanyVyraz"))	return	predavanyVyraz;
				return	DBString.AccessDeny;
			}
		}
		
		public	DBString		PlneJmeno
		{
			set
			{
				if((!IsAccessWrite("plneJmeno")) && (value != DBString.AccessDeny) && (!plneJmeno.Equals(value))) throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVPrevodniTabulkaLDAP/plneJmeno)");if(IsAccessWrite("plneJmeno"))plneJmeno = value;
			}
			get
			{
				if(IsAccessRead("plneJmeno"))	return	plneJmeno;
				return	DBString.AccessDeny;
			}
		}
		#endregion
	}
}
