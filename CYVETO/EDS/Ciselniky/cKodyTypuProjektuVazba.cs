/*
 * Holds one row of a link object with two GUID fields, EKodyTypuProjektu_id_pred and
 * EKodyTypuProjektu_id_post, using the same access-checked property pattern as cKodyTypuProjektu.
 * Loading copies both columns straight into the fields, saving writes their Value back, and the
 * static methods forward sId and a where-string, built from a lambda when one is given, to the
 * base class's query helpers. Besides the query-based loaders it has a LoadToList overload that
 * builds objects from an already filled DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using static CYVETO.MileRio.CYVETODataCommunication;
using CYVETO.EDS.Base;


namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cKodyTypuProjektuVazba : cIsprofinCommunication
	{
		/// <summary>
		/// Member names are the access-right keys for the two properties and the selectors accepted
		/// by SetPropertiesFromDataRow.
		/// </summary>
		public enum Properties
		{
			ID,
			EKodyTypuProjektu_id_pred,
			EKodyTypuProjektu_id_post

		}

		#region Properties
		private DBGuid eKodyTypuProjektu_id_pred;
		public DBGuid EKodyTypuProjektu_id_pred 
		{
			set
			{
				// Without write right, assigning AccessDeny or the value already held is ignored
				// and anything else throws; with the right the value is stored, so writing back a
				// value read as AccessDeny does not throw.
				if (!IsAccessWrite(Properties.EKodyTypuProjektu_id_pred.ToString()) && (value != DBGuid.AccessDeny) && (eKodyTypuProjektu_id_pred != value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektuVazba/eKodyTypuProjektu_id_pred)");
				if (IsAccessWrite(Properties.EKodyTypuProjektu_id_pred.ToString()))
					eKodyTypuProjektu_id_pred = value;
			}
			get
			{
				// Without read right the GUID is hidden and DBGuid.AccessDeny is returned, so a
				// caller cannot tell a hidden link from a real one without that comparison.
				return IsAccessRead(Properties.EKodyTypuProjektu_id_pred.ToString()) ? eKodyTypuProjektu_id_pred : DBGuid.AccessDeny;
			}
		}

		private DBGuid eKodyTypuProjektu_id_post;
		public DBGuid EKodyTypuProjektu_id_post 
		{
			set
			{
				if (!IsAccessWrite(Properties.EKodyTypuProjektu_id_post.ToString()) && (value != DBGuid.AccessDeny) && (eKodyTypuProjektu_id_post != value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektuVazba/eKodyTypuProjektu_id_post)");
				if (IsAccessWrite(Properties.EKodyTypuProjektu_id_post.ToString()))
					eKodyTypuProjektu_id_post = value;
			}
			get
			{
				return IsAccessRead(Properties.EKodyTypuProjektu_id_post.ToString()) ? eKodyTypuProjektu_id_post : DBGuid.AccessDeny;
			}
		}
        #endregion

		/// <summary>
		/// Outside code must pass an sId, which every static method forwards to the base class.
		/// </summary>
		private cKodyTypuProjektuVazba() { }

		public cKodyTypuProjektuVazba(DBGuid sId) : base(sId) { }

		/// <summary>
		/// Used by GetRecordsCount as the target of the row-count query.
		/// </summary>
		public override string SQLObjectName 
		{
			get
			{
				return "_eKodyTypuProjektuVazba";
			}	
		}

		//Naplneni vlastnosti daty
        /// <summary>
        /// Vytvoří objekt datového typu Ciselniky.cKodyTypuProjektuVazba na základě DataRow z databáze
        /// </summary>
        /// <param name="propertiesToSet">Specifikuje které vlastnosti se mají naplnit</param>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet) 
        {
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet ); // volani metody base objektu
        }

		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			// Assigns the fields directly, so loading skips the write-right check; each column
			// goes through ToString(), so a DBNull column arrives as an empty string before
			// conversion to DBGuid.
			eKodyTypuProjektu_id_pred	= dr["eKodyTypuProjektu_id_pred"].ToString();
			eKodyTypuProjektu_id_post	= dr["eKodyTypuProjektu_id_post"].ToString();
		}

		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			// Reads the fields, not the properties, so both ids are saved even without read right;
			// the column names must match those read on load.
			dr["eKodyTypuProjektu_id_pred"]	= eKodyTypuProjektu_id_pred.Value;
			dr["eKodyTypuProjektu_id_post"]	= eKodyTypuProjektu_id_post.Value;
		}

		#region Modelování a verzování
		/// <summary>
		/// Primárně k zabezpečení závyslostí při rozesílání skriptem
		/// </summary>
		public override bool JeToModelovanyObjekt
		{
			get { return true; }
		}
		#endregion


		#region Funkce pro nacitani dat

		public static List<cKodyTypuProjektuVazba> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
		{
			return new cKodyTypuProjektuVazba(sId).LoadToList<cKodyTypuProjektuVazba>(_where, _addp);
		}

		/// <summary>
		/// Builds the objects from rows already in dataTable, so no where-string or provider
		/// parameters take part here.
		/// </summary>
		public static List<cKodyTypuProjektuVazba> LoadToList(DBGuid sId, System.Data.DataTable dataTable)
		{
			return new cKodyTypuProjektuVazba(sId).LoadToList<cKodyTypuProjektuVazba>(dataTable);
		}

		public static List<cKodyTypuProjektuVazba> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyTypuProjektuVazba, bool>> expression, CYVETODataProviderParameters _addp = null)
		{
			// The lambda becomes a SQL where-string and then takes the same path as the string
			// overload.
			string where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cKodyTypuProjektuVazba(sId).LoadToList<cKodyTypuProjektuVazba>(where, _addp);
		}

		public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyTypuProjektuVazba, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			string where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Counts rows on SQLObjectName without building any objects; ExistsRecords is built on
			// this.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyTypuProjektuVazba(sId).SQLObjectName, sId, where, parameters);
		}

		public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyTypuProjektuVazba, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			// Zero gives false and any count of one or more gives true.
			return GetRecordsCount(sId, expression, parameters) > 0;

		}

		public static cKodyTypuProjektuVazba GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyTypuProjektuVazba, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			var where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Takes only the text for several matches; the base GetSingleOrNull decides what
			// happens when nothing matches.
			return new cKodyTypuProjektuVazba(sId).GetSingleOrNull<cKodyTypuProjektuVazba>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		public static cKodyTypuProjektuVazba GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyTypuProjektuVazba, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			var where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Both message texts are only forwarded to the base GetSingle, which decides how no
			// match or several matches are reported.
			return new cKodyTypuProjektuVazba(sId).GetSingle<cKodyTypuProjektuVazba>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}
		#endregion
	}

}
