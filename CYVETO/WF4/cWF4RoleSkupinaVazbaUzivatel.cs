/*
 * Maps one row of the cWF4RoleSkupinaVazbaUzivatel table, which pairs a cWF4RoleSkupina_id value
 * with a cUzivatel_id value and a MoznoZastupovat flag. Static helpers create a throwaway instance
 * carrying sId to reach the generic base loaders, turning a lambda into SQL WHERE text first where
 * one is given. The base class calls the two Fill methods on load and before save, and they copy
 * fields to and from a DataRow without access checks. Each public property checks read and write
 * rights by column name and uses the type's AccessDeny sentinel when access is missing.
 */
#pragma warning disable 105

using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Collections.Generic;

using CYVETO.MileRio;
using static CYVETO.MileRio.CYVETODataCommunication;
using CYVETO.MileRio.Exceptions;
namespace CYVETO.WF4
{
	[Serializable]
	public class cWF4RoleSkupinaVazbaUzivatel :SmallHistoricObject
	{
		/// <summary>
		/// Names the columns SetPropertiesFromDataRow can be asked to copy; ID has no property in
		/// this class.
		/// </summary>
		public enum Properties
		{
			ID,CWF4RoleSkupina_id,CUzivatel_id,MoznoZastupovat			
		}

	private     	CYVETO.MileRio.DBGuid cWF4RoleSkupina_id;
	private     	CYVETO.MileRio.DBGuid cUzivatel_id;
	/// <summary>
	/// Starts as false, so a new link saved without setting the flag writes false.
	/// </summary>
	private     	CYVETO.MileRio.DBBool moznoZastupovat=(DBBool) false;


		#region KONSTRUKTOR
		/// <summary>
		/// Public code has no way to create an instance without sId, as the only public constructor
		/// requires it.
		/// </summary>
		private cWF4RoleSkupinaVazbaUzivatel()
		{
		}
		public cWF4RoleSkupinaVazbaUzivatel(DBGuid sId):base(sId)
		{

		}
		#endregion
		#region TABLE AND COLUMN NAME
		public override string SQLObjectName
		{
			get
			{
				// GetRecordsCount passes this name to the count query as the object to count in.
				return "cWF4RoleSkupinaVazbaUzivatel";
			}
		}
		
		#endregion

        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			// Forwards to the generic base overload, binding it to this class's Properties enum.
			this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);

		}
		#region LOAD DATA FROM DATATABLE
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			// Columns are read as text and converted by the DB types' conversion from string;
			// DBNull becomes an empty string first.
			cWF4RoleSkupina_id = dr["cWF4RoleSkupina_id"].ToString();
			cUzivatel_id = dr["cUzivatel_id"].ToString();
			// A bit column arrives as a bool whose text is True or False, and DBBool is converted
			// from that text.
			moznoZastupovat = dr["moznoZastupovat"].ToString();
		}

		#endregion
		#region SET DATA TO DATATABLE
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			// Fields are written with no access check, so values hidden from the current user are
			// still saved as held.
			dr["cWF4RoleSkupina_id"] = cWF4RoleSkupina_id.Value;
			dr["cUzivatel_id"] = cUzivatel_id.Value;
			dr["moznoZastupovat"] = moznoZastupovat.Value;
		}
		#endregion

		#region Model metoda
		
		/// <summary>
		/// Ukládat do modelu RIA
		/// </summary>
		public override bool JeToModelovanyObjekt
		{
			get
			{
				return true;
			}
		}
		#endregion
		#region Statické tovární métody pro načítání

		/// <summary>
		/// Vytvoří pomocí WHERE podmínky ukazatel na seznam záznamu
		/// </summary>
		/// <param name="_where">SQL WHERE Podminka (nemusi se psát WHERE)</param>
		public static List<cWF4RoleSkupinaVazbaUzivatel> LoadToList(DBGuid sId,string _where = null, CYVETODataProviderParameters _addp = null)
		{
			// The instance only carries sId into the instance loader; a null _where is passed on
			// unchanged.
			return (new cWF4RoleSkupinaVazbaUzivatel(sId)).LoadToList<cWF4RoleSkupinaVazbaUzivatel>(_where,_addp);
		}


		public static List<cWF4RoleSkupinaVazbaUzivatel> LoadToList(DBGuid sId,Expression<Func<cWF4RoleSkupinaVazbaUzivatel, bool>> expression, CYVETODataProviderParameters _addp = null)
		{
			// The lambda becomes SQL WHERE text, built with sId and a null last argument, then
			// follows the string overload's path.
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			return (new cWF4RoleSkupinaVazbaUzivatel(sId)).LoadToList<cWF4RoleSkupinaVazbaUzivatel>(where,_addp);
		}
		
		public static int GetRecordsCount(DBGuid sId, Expression<Func<cWF4RoleSkupinaVazbaUzivatel, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			// An instance is created only to read its table name for the count query.
			string nazevObjektuWhatIsload = new cWF4RoleSkupinaVazbaUzivatel(sId).SQLObjectName;
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(nazevObjektuWhatIsload, sId, where, parameters);
		}

		public static bool ExistsRecords(DBGuid sId, Expression<Func<cWF4RoleSkupinaVazbaUzivatel, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			// True for any count above zero, e.g. 1 gives true and 0 gives false.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}
		
		public static cWF4RoleSkupinaVazbaUzivatel GetSingleOrNull(DBGuid sId, Expression<Func<cWF4RoleSkupinaVazbaUzivatel, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			// The message text is passed unchanged to the base GetSingleOrNull.
			return (new cWF4RoleSkupinaVazbaUzivatel(sId)).GetSingleOrNull<cWF4RoleSkupinaVazbaUzivatel>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}
		
		public static cWF4RoleSkupinaVazbaUzivatel GetSingle(DBGuid sId, Expression<Func<cWF4RoleSkupinaVazbaUzivatel, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			return (new cWF4RoleSkupinaVazbaUzivatel(sId)).GetSingle<cWF4RoleSkupinaVazbaUzivatel>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}
		#endregion

    #region Propreties
				/// <summary>
		/// ID. (not null/uniqueidentifier)
		/// </summary>
		public DBGuid CWF4RoleSkupina_id		
		{
			set
			{
			
				// Throws only when write access is missing and the value is neither AccessDeny nor
				// equal to the current one; reassigning a value just read passes silently.
				if (!IsAccessWrite("cWF4RoleSkupina_id") && (value != DBGuid.AccessDeny) && !cWF4RoleSkupina_id.Equals(value))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4RoleSkupinaVazbaUzivatel/cWF4RoleSkupina_id)");
				}
				// Without write access nothing is stored, so a tolerated assignment changes
				// nothing.
				if (IsAccessWrite("cWF4RoleSkupina_id"))
				{
					cWF4RoleSkupina_id = value;
				}
				}
			get
			{
				// Without read access the sentinel is returned instead of the value, and the
				// setter accepts it back silently.
				if (IsAccessRead("cWF4RoleSkupina_id"))
					return cWF4RoleSkupina_id;
				else
					return DBGuid.AccessDeny;
			}
		}				/// <summary>
		/// uživatel. (not null/uniqueidentifier)
		/// </summary>
		public DBGuid CUzivatel_id		
		{
			set
			{
			
				// Same guard as CWF4RoleSkupina_id, applied to the cUzivatel_id column right.
				if (!IsAccessWrite("cUzivatel_id") && (value != DBGuid.AccessDeny) && !cUzivatel_id.Equals(value))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4RoleSkupinaVazbaUzivatel/cUzivatel_id)");
				}
				if (IsAccessWrite("cUzivatel_id"))
				{
					cUzivatel_id = value;
				}
				}
			get
			{
				if (IsAccessRead("cUzivatel_id"))
					return cUzivatel_id;
				else
					return DBGuid.AccessDeny;
			}
		}				/// <summary>
		/// Možno zastapovat. (not null/bit)
		/// </summary>
		public DBBool MoznoZastupovat		
		{
			set
			{
			
				// Same guard as CWF4RoleSkupina_id; a denied caller that writes back false over
				// the default false gets no error.
				if (!IsAccessWrite("moznoZastupovat") && (value != DBBool.AccessDeny) && !moznoZastupovat.Equals(value))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4RoleSkupinaVazbaUzivatel/moznoZastupovat)");
				}
				if (IsAccessWrite("moznoZastupovat"))
				{
					moznoZastupovat = value;
				}
				}
			get
			{
				// Without read access DBBool.AccessDeny is returned rather than the stored flag.
				if (IsAccessRead("moznoZastupovat"))
					return moznoZastupovat;
				else
					return DBBool.AccessDeny;
			}
		}
		#endregion
	}
}
