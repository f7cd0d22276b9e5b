/*
 * Maps one row of the _eTitulVydajovyLimit data object to a typed entity holding a decimal amount
 * and two id references. Its load, save and query paths match the other entity's: private fields
 * are filled from and written to a DataRow directly, and the public properties filter reads and
 * writes by per-column rights. The static helpers build a temporary instance tied to sId so that
 * the inherited generic methods know the target object and the context for translating expressions
 * into where strings.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CYVETO.MileRio;
using CYVETO.EDS.Base;
using CYVETO.MileRio.Exceptions;
using static CYVETO.MileRio.CYVETODataCommunication;

namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cTitulVydajovyLimit : cIsprofinCommunication
    {
        #region Constructor

		private cTitulVydajovyLimit()
        {
        }

		/// <summary>
		/// The sId given here is the context carried into every static load, count and single-row
		/// lookup.
		/// </summary>
		public cTitulVydajovyLimit(DBGuid sId)
			: base(sId)
        {
        }

        #endregion

        /// <summary>
        /// The count query takes its target name from this property on a temporary instance.
        /// </summary>
        public override string SQLObjectName
        {
            get { return "_eTitulVydajovyLimit"; }
        }

		/// <summary>
		/// Only the listed Properties members are copied from dr; the enum values identify the
		/// columns.
		/// </summary>
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}

		/// <summary>
		/// A cell's text form is cast to DBDecimal or DBGuid; DBNull cells reach the cast as empty
		/// text. Rights are not consulted while loading.
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			castka = (DBDecimal)dr[@"castka"].ToString();
			eKodyFunkceStatu_id = (DBGuid)dr[@"eKodyFunkceStatu_id"].ToString();
			eKodySystemovyRok_id = (DBGuid)dr[@"eKodySystemovyRok_id"].ToString();
		}

		/// <summary>
		/// Stores each wrapper's Value under the same column name the load step reads.
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			dr[@"castka"] = castka.Value;
			dr[@"eKodyFunkceStatu_id"] = eKodyFunkceStatu_id.Value;
			dr[@"eKodySystemovyRok_id"] = eKodySystemovyRok_id.Value;
		}

		public override bool JeToModelovanyObjekt
		{
			get { return true; }
		}

		public static List<cTitulVydajovyLimit> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
		{
			return (new cTitulVydajovyLimit(sId)).LoadToList<cTitulVydajovyLimit>(_where, _addp);
		}

		/// <summary>
		/// Expression overload: GetSQLWhere builds the where string from the expression and sId,
		/// then the load continues as in the string overload.
		/// </summary>
		public static List<cTitulVydajovyLimit> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cTitulVydajovyLimit, bool>> expression, CYVETODataProviderParameters _addp = null)
		{
			string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

			return (new cTitulVydajovyLimit(sId)).LoadToList<cTitulVydajovyLimit>(_where, _addp);
		}
		
		/// <summary>
		/// Gets a row count without materialising entities, using the same where translation as the
		/// loads.
		/// </summary>
		public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cTitulVydajovyLimit, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr((new cTitulVydajovyLimit(sId)).SQLObjectName, sId, _where, parameters);
		}

		/// <summary>
		/// Existence is a count greater than zero, so two matches and one match both give true.
		/// </summary>
		public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cTitulVydajovyLimit, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		/// <summary>
		/// Both the message text and the parameters are handed on unchanged to the inherited
		/// GetSingleOrNull.
		/// </summary>
		public static cTitulVydajovyLimit GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cTitulVydajovyLimit, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			
			return (new cTitulVydajovyLimit(sId)).GetSingleOrNull<cTitulVydajovyLimit>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		/// <summary>
		/// Like GetSingleOrNull, plus textProNullOnlyMessageBoxException forwarded to the inherited
		/// GetSingle.
		/// </summary>
		public static cTitulVydajovyLimit GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cTitulVydajovyLimit, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

			return (new cTitulVydajovyLimit(sId)).GetSingle<cTitulVydajovyLimit>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}



        #region Public properties

		#region Castka
		
		/// <summary>
		/// Setting castka without write access throws unless the value is DBDecimal.AccessDeny or
		/// equals the current amount; both of those cases leave the field untouched. Reading
		/// without read access yields DBDecimal.AccessDeny instead of the amount.
		/// </summary>
		public DBDecimal Castka
		{
			set
			{
				if (
					!this.IsAccessWrite(@"castka") 
					&&
					value != DBDecimal.AccessDeny 
					&& 
					!castka.Equals(value)
				)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eTitulVydajovyLimit/castka)");
				}

				if (this.IsAccessWrite(@"castka"))
				{
					this.castka = value;						
				}
			}

			get
			{
				if (this.IsAccessRead(@"castka")) return castka;
				else return DBDecimal.AccessDeny;
			}
		}

		#endregion
		
		#region EKodyFunkceStatu_id
		
		/// <summary>
		/// Same guard as Castka, keyed on eKodyFunkceStatu_id and using DBGuid.AccessDeny.
		/// </summary>
		public DBGuid EKodyFunkceStatu_id
		{
			set
			{
				if (
					!this.IsAccessWrite(@"eKodyFunkceStatu_id") 
					&&
					value != DBGuid.AccessDeny 
					&& 
					!eKodyFunkceStatu_id.Equals(value)
				)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eTitulVydajovyLimit/eKodyFunkceStatu_id)");
				}

				if (this.IsAccessWrite(@"eKodyFunkceStatu_id"))
				{
					this.eKodyFunkceStatu_id = value;						
				}
			}

			get
			{
				if (this.IsAccessRead(@"eKodyFunkceStatu_id")) return eKodyFunkceStatu_id;
				else return DBGuid.AccessDeny;
			}
		}

		#endregion
		
		#region EKodySystemovyRok_id
		
		/// <summary>
		/// Same guard, keyed on eKodySystemovyRok_id.
		/// </summary>
		public DBGuid EKodySystemovyRok_id
		{
			set
			{
				if (
					!this.IsAccessWrite(@"eKodySystemovyRok_id") 
					&&
					value != DBGuid.AccessDeny 
					&& 
					!eKodySystemovyRok_id.Equals(value)
				)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eTitulVydajovyLimit/eKodySystemovyRok_id)");
				}

				if (this.IsAccessWrite(@"eKodySystemovyRok_id"))
				{
					this.eKodySystemovyRok_id = value;						
				}
			}

			get
			{
				if (this.IsAccessRead(@"eKodySystemovyRok_id")) return eKodySystemovyRok_id;
				else return DBGuid.AccessDeny;
			}
		}

		#endregion
		
        #endregion

		/// <summary>
		/// ID takes 0, and the remaining values follow the order of the backing fields.
		/// </summary>
		public enum Properties : int
		{
			ID = 0,
			Castka = 1,
			EKodyFunkceStatu_id = 2,
			EKodySystemovyRok_id = 3,
		}
        
        #region Private properties
            
	    /// <summary>
	    /// Raw values live here; the public properties above are the only place rights are
	    /// enforced.
	    /// </summary>
	    private DBDecimal castka;
	    private DBGuid eKodyFunkceStatu_id;
	    private DBGuid eKodySystemovyRok_id;
        #endregion
    }
}
