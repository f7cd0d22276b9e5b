/*
 * Saves a batch of user links added to and removed from one status function code, and defines the
 * persisted entity for a single such link. UlozSpravceG2G turns each inserted row into a new
 * entity and loads each deleted row's existing entity by id. It then saves all new entities and
 * deletes all loaded ones between BeginTransaction and CommitTransaction, which are called on a
 * separate instance. The entity copies its two DBGuid fields to and from data rows, and checks
 * access rights in its public properties. Its static helpers turn a where string or a lambda into
 * SQL and pass it to the base class to list, count or fetch records.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using CYVETO.EDS.Cisleniky;
using CYVETO.EDS;
using CYVETO.MileRio.Interfaces;
using System.Xml.Serialization;
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.MileRio.Attribute;
using CYVETO.Sys.SQLUtils;
using static CYVETO.MileRio.CYVETODataCommunication;


namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// The class has no fields, so each call to UlozSpravceG2G works only from its arguments.
    /// </summary>
    [ServerSide(ServerMode.ClassMethods)]
    class cKodyFunkceStatuSpravceSingle : cBaseForSingl
    {
        public cKodyFunkceStatuSpravceSingle() { }

        /// <summary>
        /// A null table is skipped, so a call may carry only additions or only removals, and an
        /// empty table adds nothing. For example, two inserted rows and one deleted row give two
        /// ServerSave calls followed by one ServerDelete.
        /// </summary>
        [MethodSingl]
        public void UlozSpravceG2G(string _eKodyFunkceStatu_id, DataTable inserted, DataTable deleted, DBGuid _sId)
        {

            // All rows are read into these lists before any write, so a bad row fails the call
            // before the transaction begins.
            List<cKodyFunkceStatuSpravce> newRecordsToSave = new List<cKodyFunkceStatuSpravce>();
            List<cKodyFunkceStatuSpravce> deleteRecordsToSave = new List<cKodyFunkceStatuSpravce>();

            cKodyFunkceStatuSpravce baseO;

            if (inserted != null)
            {
                foreach (DataRow dr in inserted.Rows)
                {
                    // A new link gets only the parent code id and a user id. The user id is the
                    // inserted row's own "id" column.
                    baseO = new cKodyFunkceStatuSpravce(_sId);
                                baseO.EKodyFunkceStatu_id = _eKodyFunkceStatu_id;

                                baseO.CUzivatel_id = dr["id"].ToString();
                    newRecordsToSave.Add(baseO);
                }
            }
            
            if (deleted != null)
            {
                foreach (DataRow dr in deleted.Rows)
                {
                    // The id is read by column position, not by name, so the deleted table must
                    // keep the link id as its eleventh column. Any other layout loads the wrong
                    // record or throws.
                    string ID = dr[10].ToString();

                    baseO = new cKodyFunkceStatuSpravce(_sId);
                    // The load happens before the transaction opens, so a missing or failing
                    // record throws before anything is written.
                    baseO.ServerLoad(ID);
                    
                    deleteRecordsToSave.Add(baseO);
                }
            }

            // This fresh instance is used only to begin, commit or roll back the transaction.
            baseO = new cKodyFunkceStatuSpravce(_sId);
            try
            {
                baseO.BeginTransaction();

                foreach (cKodyFunkceStatuSpravce bo in newRecordsToSave)
                {
                    bo.ServerSave();
                }

                // Deletes run after every save, and each uses the ID filled in by ServerLoad
                // above.
                foreach (cKodyFunkceStatuSpravce bo in deleteRecordsToSave)
                {
                    bo.ServerDelete(bo.ID);
                }

                baseO.CommitTransaction();
            }
            catch (Exception)
            {
                baseO.RollbackTransaction();
                // A bare throw rethrows the original exception with its stack trace after the
                // rollback.
                throw;
            }
        }

    }

    #region cKodyFunkceStatuSpravce

    [Serializable]
    public class cKodyFunkceStatuSpravce : cIsprofinCommunication
	{


        /// <summary>
        /// These backing fields hold the raw values. The Fill methods below read and write them
        /// directly, so they skip the access checks in the public properties.
        /// </summary>
        private DBGuid eKodyFunkceStatu_id;
        private DBGuid cUzivatel_id;
    
		#region Constructors
		/// <summary>
		/// Outside code can only create an instance through the constructor that takes a session
		/// id.
		/// </summary>
		private cKodyFunkceStatuSpravce() {   }

		public cKodyFunkceStatuSpravce(DBGuid sId) : base (sId) {    }       
		#endregion Constructors

        /// <summary>
        /// GetRecordsCount passes this name to the count query.
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                return "_eKodyFunkceStatuSpravce";
            }
        }


        /// <summary>
        /// Only the names listed in Properties can be chosen as the columns to copy from the row.
        /// </summary>
        public void SetPropertiesFromDataRow(System.Data.DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Each column is read as text and then assigned to a DBGuid field. Both columns must exist
        /// in the row, or the indexer throws.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr)
        {
            eKodyFunkceStatu_id = dr["eKodyFunkceStatu_id"].ToString();
            cUzivatel_id = dr["cUzivatel_id"].ToString();
        }

        /// <summary>
        /// Writes the underlying Value of each field, so both fields should be set before a save.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr)
        {
            dr["eKodyFunkceStatu_id"] = eKodyFunkceStatu_id.Value;
            dr["cUzivatel_id"] = cUzivatel_id.Value;
        }

        public override Boolean JeToModelovanyObjekt
        {
            get
            {
                return true;
            }
        }

        #region GetFromDatabase




        

        /// <summary>
        /// The where text and parameters are passed through unchanged, and both may be left null.
        /// </summary>
        public static List<cKodyFunkceStatuSpravce> LoadToList(
            DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null    
            )
        {

            cKodyFunkceStatuSpravce op = new cKodyFunkceStatuSpravce(sId);

            return op.LoadToList<cKodyFunkceStatuSpravce>(
            _where, _addp
            );

        }


        /// <summary>
        /// The lambda is turned into a SQL where clause using the session id, and the list is then
        /// loaded the same way as the string overload.
        /// </summary>
        public static List<cKodyFunkceStatuSpravce> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyFunkceStatuSpravce, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            string sql = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            cKodyFunkceStatuSpravce op = new cKodyFunkceStatuSpravce(sId);

            return op.LoadToList<cKodyFunkceStatuSpravce>(sql, _addp);

        }

        /// <summary>
        /// Counts rows with a select-count on SQLObjectName, using the where clause built from the
        /// lambda.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyFunkceStatuSpravce, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string sql = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            string objectName = new cKodyFunkceStatuSpravce(sId).SQLObjectName;

            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(objectName, sId, sql, parameters);
        }

        /// <summary>
        /// Runs the full count and returns true when it is above zero.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyFunkceStatuSpravce, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            return (GetRecordsCount(sId, expression, parameters) > 0);
        }

        /// <summary>
        /// The message text is passed through to the base GetSingleOrNull unchanged.
        /// </summary>
        public static cKodyFunkceStatuSpravce GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyFunkceStatuSpravce, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string sql = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            cKodyFunkceStatuSpravce op = new cKodyFunkceStatuSpravce(sId);

            return op.GetSingleOrNull<cKodyFunkceStatuSpravce>(
                sql, parameters, textProViceZaznamuOnlyMessageBoxException
            );
        }

        /// <summary>
        /// Same as GetSingleOrNull, but it also passes a second message text through to the base
        /// GetSingle.
        /// </summary>
        public static cKodyFunkceStatuSpravce GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyFunkceStatuSpravce, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string sql = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            cKodyFunkceStatuSpravce op = new cKodyFunkceStatuSpravce(sId);

            return op.GetSingle<cKodyFunkceStatuSpravce>(
                sql, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException
            );
        }

        #endregion

        #region SaveToDatabase

        #endregion
        #region Properties
        /// <summary>
        /// Lists ID and the two stored columns. SetPropertiesFromDataRow uses these names to choose
        /// which properties to fill.
        /// </summary>
        public enum Properties
		{

      ID,
      EKodyFunkceStatu_id,
      CUzivatel_id
    }


		#endregion Properties

    #region EKodyFunkceStatu_id 
		public DBGuid EKodyFunkceStatu_id
		{
			set
			{
				// Without write access, a new value throws. Assigning AccessDeny, or a value equal
				// to the current one, is ignored silently instead. For example, when a
				// read-restricted object's getter returns AccessDeny, that value can be assigned
				// back without an exception.
				if (!IsAccessWrite("eKodyFunkceStatu_id") && value != DBGuid.AccessDeny && !eKodyFunkceStatu_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatuSpravce/eKodyFunkceStatu_id)");
				if (IsAccessWrite("eKodyFunkceStatu_id"))
				{           
					eKodyFunkceStatu_id = value;
				}
            }
			get 
			{
				// Without read access, the getter returns the AccessDeny sentinel and not the
				// stored id.
				return (IsAccessRead("eKodyFunkceStatu_id") ? eKodyFunkceStatu_id : DBGuid.AccessDeny ); 
		    }
        }
    #endregion EKodyFunkceStatu_id 
    #region CUzivatel_id 
		public DBGuid CUzivatel_id
		{
			set
			{
				// Follows the same write rules as EKodyFunkceStatu_id: it throws for a changed
				// value without access and otherwise ignores the assignment.
				if (!IsAccessWrite("cUzivatel_id") && value != DBGuid.AccessDeny && !cUzivatel_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatuSpravce/cUzivatel_id)");
				if (IsAccessWrite("cUzivatel_id"))
				{           
					cUzivatel_id = value;
				}
            }
			get 
			{
				// Returns AccessDeny in place of the user id when read access is missing.
				return (IsAccessRead("cUzivatel_id") ? cUzivatel_id : DBGuid.AccessDeny ); 
		    }
        }
    #endregion CUzivatel_id 
    }
    #endregion cKodyFunkceStatuSpravce
}
