/*
 * Maps one row of the _eHodnoticiKriteriumTitul data object to a typed entity holding a weight, a
 * validity range and two id references. Every field sits behind per-column read and write rights.
 * Loading fills the private fields straight from a DataRow and saving copies them back, with no
 * rights checks on either path. Callers use the public properties instead, which check
 * IsAccessRead and IsAccessWrite against the same column names. The static helpers create a
 * throwaway instance bound to sId, so the inherited generic query methods run against this type's
 * SQLObjectName.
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
	public class cHodnoticiKriteriumTitul : cIsprofinCommunication, IPlatnostOdDo
    {
        #region Constructor

		private cHodnoticiKriteriumTitul()
        {
        }

		/// <summary>
		/// Binds the instance to sId; the static helpers also pass the same sId to where-clause
		/// building and counting.
		/// </summary>
		public cHodnoticiKriteriumTitul(DBGuid sId)
			: base(sId)
        {
        }

        #endregion

        /// <summary>
        /// Every load and count in this class targets this data-store object; GetRecordsCount reads
        /// it from a fresh instance.
        /// </summary>
        public override string SQLObjectName
        {
            get { return "_eHodnoticiKriteriumTitul"; }
        }

		/// <summary>
		/// Copies only the columns chosen by propertiesToSet, picked through the Properties enum
		/// below.
		/// </summary>
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}

		/// <summary>
		/// Each cell is read as text, so a DBNull cell arrives as empty text, and is then cast to
		/// its DB wrapper type. The fields are set directly, so read and write rights play no part
		/// here.
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			vaha = (DBInt)dr[@"vaha"].ToString();
			platnostOd = (DBDateTime)dr[@"platnostOd"].ToString();
			platnostDo = (DBDateTime)dr[@"platnostDo"].ToString();
			eKodyHodnoticiKriterium_id = (DBGuid)dr[@"eKodyHodnoticiKriterium_id"].ToString();
			eKodyFunkceStatu_id = (DBGuid)dr[@"eKodyFunkceStatu_id"].ToString();
		}

		/// <summary>
		/// Writes each field's Value to the column of the same name, so these column names must
		/// stay in step with the load step and with the rights checks.
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			dr[@"vaha"] = vaha.Value;
			dr[@"platnostOd"] = platnostOd.Value;
			dr[@"platnostDo"] = platnostDo.Value;
			dr[@"eKodyHodnoticiKriterium_id"] = eKodyHodnoticiKriterium_id.Value;
			dr[@"eKodyFunkceStatu_id"] = eKodyFunkceStatu_id.Value;
		}

		public override bool JeToModelovanyObjekt
		{
			get { return true; }
		}

		/// <summary>
		/// Passes the raw where string and _addp unchanged to the inherited LoadToList.
		/// </summary>
		public static List<cHodnoticiKriteriumTitul> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
		{
			return (new cHodnoticiKriteriumTitul(sId)).LoadToList<cHodnoticiKriteriumTitul>(_where, _addp);
		}

		/// <summary>
		/// GetSQLWhere turns the expression, together with sId, into a where string; the load then
		/// goes the same way as the string overload.
		/// </summary>
		public static List<cHodnoticiKriteriumTitul> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cHodnoticiKriteriumTitul, bool>> expression, CYVETODataProviderParameters _addp = null)
		{
			string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

			return (new cHodnoticiKriteriumTitul(sId)).LoadToList<cHodnoticiKriteriumTitul>(_where, _addp);
		}
		
		/// <summary>
		/// Asks the data store for a row count instead of loading rows, using the same where
		/// translation as LoadToList.
		/// </summary>
		public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cHodnoticiKriteriumTitul, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr((new cHodnoticiKriteriumTitul(sId)).SQLObjectName, sId, _where, parameters);
		}

		/// <summary>
		/// A count of 0 gives false, and any count of 1 or more, say 3, gives true.
		/// </summary>
		public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cHodnoticiKriteriumTitul, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		/// <summary>
		/// The where string and the message text are forwarded unchanged to the inherited
		/// GetSingleOrNull.
		/// </summary>
		public static cHodnoticiKriteriumTitul GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cHodnoticiKriteriumTitul, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			
			return (new cHodnoticiKriteriumTitul(sId)).GetSingleOrNull<cHodnoticiKriteriumTitul>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		/// <summary>
		/// Same path as GetSingleOrNull, but also forwards textProNullOnlyMessageBoxException to
		/// the inherited GetSingle.
		/// </summary>
		public static cHodnoticiKriteriumTitul GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cHodnoticiKriteriumTitul, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

			return (new cHodnoticiKriteriumTitul(sId)).GetSingle<cHodnoticiKriteriumTitul>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}


		/// <summary>
		/// Returns true unconditionally, whatever platnostOd and platnostDo hold.
		/// </summary>
		public bool CYVETOExpressionIsAktual()
		{
			return true;
		}

        #region Public properties

		#region Vaha
		
		/// <summary>
		/// The setter throws only when write access to vaha is missing, the value is not
		/// DBInt.AccessDeny and the value differs from the stored one. So writing back the
		/// AccessDeny that a denied getter returned, or the unchanged value, is silently ignored.
		/// The field changes only with write access.
		/// </summary>
		public DBInt Vaha
		{
			set
			{
				if (
					!this.IsAccessWrite(@"vaha") 
					&&
					value != DBInt.AccessDeny 
					&& 
					!vaha.Equals(value)
				)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eHodnoticiKriteriumTitul/vaha)");
				}

				if (this.IsAccessWrite(@"vaha"))
				{
					this.vaha = value;						
				}
			}

			// Without read access the stored value is hidden and DBInt.AccessDeny comes back.
			get
			{
				if (this.IsAccessRead(@"vaha")) return vaha;
				else return DBInt.AccessDeny;
			}
		}

		#endregion
		
		#region PlatnostOd
		
		/// <summary>
		/// Same rights pattern as Vaha, checked against the platnostOd column with the DBDateTime
		/// sentinel.
		/// </summary>
		public DBDateTime PlatnostOd
		{
			set
			{
				if (
					!this.IsAccessWrite(@"platnostOd") 
					&&
					value != DBDateTime.AccessDeny 
					&& 
					!platnostOd.Equals(value)
				)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eHodnoticiKriteriumTitul/platnostOd)");
				}

				if (this.IsAccessWrite(@"platnostOd"))
				{
					this.platnostOd = value;						
				}
			}

			get
			{
				if (this.IsAccessRead(@"platnostOd")) return platnostOd;
				else return DBDateTime.AccessDeny;
			}
		}

		#endregion
		
		#region PlatnostDo
		
		/// <summary>
		/// Same rights pattern, checked against the platnostDo column.
		/// </summary>
		public DBDateTime PlatnostDo
		{
			set
			{
				if (
					!this.IsAccessWrite(@"platnostDo") 
					&&
					value != DBDateTime.AccessDeny 
					&& 
					!platnostDo.Equals(value)
				)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eHodnoticiKriteriumTitul/platnostDo)");
				}

				if (this.IsAccessWrite(@"platnostDo"))
				{
					this.platnostDo = value;						
				}
			}

			get
			{
				if (this.IsAccessRead(@"platnostDo")) return platnostDo;
				else return DBDateTime.AccessDeny;
			}
		}

		#endregion
		
		#region EKodyHodnoticiKriterium_id
		
		/// <summary>
		/// Same rights pattern, checked against eKodyHodnoticiKriterium_id with the DBGuid
		/// sentinel.
		/// </summary>
		public DBGuid EKodyHodnoticiKriterium_id
		{
			set
			{
				if (
					!this.IsAccessWrite(@"eKodyHodnoticiKriterium_id") 
					&&
					value != DBGuid.AccessDeny 
					&& 
					!eKodyHodnoticiKriterium_id.Equals(value)
				)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eHodnoticiKriteriumTitul/eKodyHodnoticiKriterium_id)");
				}

				if (this.IsAccessWrite(@"eKodyHodnoticiKriterium_id"))
				{
					this.eKodyHodnoticiKriterium_id = value;						
				}
			}

			get
			{
				if (this.IsAccessRead(@"eKodyHodnoticiKriterium_id")) return eKodyHodnoticiKriterium_id;
				else return DBGuid.AccessDeny;
			}
		}

		#endregion
		
		#region EKodyFunkceStatu_id
		
		/// <summary>
		/// Same rights pattern, checked against the eKodyFunkceStatu_id column.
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
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eHodnoticiKriteriumTitul/eKodyFunkceStatu_id)");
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
		
        #endregion

		/// <summary>
		/// These numbers name the columns for SetPropertiesFromDataRow: ID is 0 and the others
		/// follow the field order.
		/// </summary>
		public enum Properties : int
		{
			ID = 0,
			Vaha = 1,
			PlatnostOd = 2,
			PlatnostDo = 3,
			EKodyHodnoticiKriterium_id = 4,
			EKodyFunkceStatu_id = 5,
		}
        
        #region Private properties
            
	    /// <summary>
	    /// The backing fields hold loaded or assigned values regardless of rights; only the public
	    /// properties apply the checks.
	    /// </summary>
	    private DBInt vaha;
	    private DBDateTime platnostOd;
	    private DBDateTime platnostDo;
	    private DBGuid eKodyHodnoticiKriterium_id;
	    private DBGuid eKodyFunkceStatu_id;
        #endregion
    }
}
