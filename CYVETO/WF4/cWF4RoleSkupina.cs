/*
 * Maps one row of the cWF4RoleSkupina table to an object holding a name, a GUID kept in
 * cWF4RoleSkupina_id and a validity range from PlatnostOd to PlatnostDo. The static helpers build
 * a throwaway instance carrying sId and call the generic base loaders on it, first turning a
 * lambda into SQL WHERE text where one is given. The base class calls the two Fill methods when
 * loading and before saving; they move field values directly. The public properties guard each
 * field with read and write checks by column name, and ParentID exposes the GUID field for the
 * tree.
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
	public class cWF4RoleSkupina :SmallHistoricObject, IPlatnostOdDo, ITreeParent
	{
		/// <summary>
		/// Names the columns SetPropertiesFromDataRow can be asked to copy; ID has no property in
		/// this class.
		/// </summary>
		public enum Properties
		{
			ID,Nazev,CWF4RoleSkupina_id,PlatnostOd,PlatnostDo			
		}

	/// <summary>
	/// The Fill methods and ParentID use these fields directly, skipping the access checks that the
	/// properties apply.
	/// </summary>
	private     	CYVETO.MileRio.DBString nazev;
	private     	CYVETO.MileRio.DBGuid cWF4RoleSkupina_id;
	private     	CYVETO.MileRio.DBDateTime platnostOd;
	private     	CYVETO.MileRio.DBDateTime platnostDo;


		#region KONSTRUKTOR
		/// <summary>
		/// Public code has no way to create an instance without sId, as the only public constructor
		/// requires it.
		/// </summary>
		private cWF4RoleSkupina()
		{
		}
		public cWF4RoleSkupina(DBGuid sId):base(sId)
		{

		}
		#endregion
		#region TABLE AND COLUMN NAME
		public override string SQLObjectName
		{
			get
			{
				// GetRecordsCount passes this name to the count query as the object to count in.
				return "cWF4RoleSkupina";
			}
		}
		
		#endregion

        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			// Forwards to the generic base overload, binding it to this class's Properties enum so
			// that only enum names can be passed.
			this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);

		}
		#region LOAD DATA FROM DATATABLE
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			// Each column is read as text and converted by the DB types' conversion from string; a
			// DBNull column becomes an empty string before conversion.
			nazev = dr["nazev"].ToString();
			cWF4RoleSkupina_id = dr["cWF4RoleSkupina_id"].ToString();
			platnostOd = dr["platnostOd"].ToString();
			platnostDo = dr["platnostDo"].ToString();
		}

		#endregion
		#region SET DATA TO DATATABLE
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			// Writes each field's Value with no access check, so a field the current user cannot
			// read or write is still saved as held.
			dr["nazev"] = nazev.Value;
			dr["cWF4RoleSkupina_id"] = cWF4RoleSkupina_id.Value;
			dr["platnostOd"] = platnostOd.Value;
			dr["platnostDo"] = platnostDo.Value;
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
		public static List<cWF4RoleSkupina> LoadToList(DBGuid sId,string _where = null, CYVETODataProviderParameters _addp = null)
		{
			// The instance exists only to carry sId into the instance loader; a null _where is
			// passed on unchanged.
			return (new cWF4RoleSkupina(sId)).LoadToList<cWF4RoleSkupina>(_where,_addp);
		}


		public static List<cWF4RoleSkupina> LoadToList(DBGuid sId,Expression<Func<cWF4RoleSkupina, bool>> expression, CYVETODataProviderParameters _addp = null)
		{
			// The lambda becomes SQL WHERE text, built with sId and a null last argument, and then
			// takes the same path as the string overload.
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			return (new cWF4RoleSkupina(sId)).LoadToList<cWF4RoleSkupina>(where,_addp);
		}
		
		public static int GetRecordsCount(DBGuid sId, Expression<Func<cWF4RoleSkupina, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			// An instance is created only to read its table name for the count query.
			string nazevObjektuWhatIsload = new cWF4RoleSkupina(sId).SQLObjectName;
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(nazevObjektuWhatIsload, sId, where, parameters);
		}

		public static bool ExistsRecords(DBGuid sId, Expression<Func<cWF4RoleSkupina, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			// True for any count above zero, e.g. 3 gives true and 0 gives false.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}
		
		public static cWF4RoleSkupina GetSingleOrNull(DBGuid sId, Expression<Func<cWF4RoleSkupina, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			// The message text is passed unchanged to the base GetSingleOrNull.
			return (new cWF4RoleSkupina(sId)).GetSingleOrNull<cWF4RoleSkupina>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}
		
		public static cWF4RoleSkupina GetSingle(DBGuid sId, Expression<Func<cWF4RoleSkupina, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			// Both message texts are passed unchanged to the base GetSingle.
			return (new cWF4RoleSkupina(sId)).GetSingle<cWF4RoleSkupina>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}
		#endregion
		
		public bool CYVETOExpressionIsAktual()
		{
			// Returns true without looking at any field, including PlatnostOd and PlatnostDo.
			return true;
		}
		
		#region ITreeParent Members

		public virtual string ParentID
		{
			get
			{
				// Reads the field, not the property, so the value is returned even when the
				// CWF4RoleSkupina_id getter would give AccessDeny.
				return this.cWF4RoleSkupina_id.ToString();
			}
		}
        #endregion

        #region Propreties
        /// <summary>
        /// Název role. (nullable/nvarchar/200)
        /// </summary>
        public DBString Nazev
        {
            set
            {

                // Throws only when write access is missing and the value is neither the AccessDeny
                // sentinel nor equal to the current one, so assigning back a value just read, even
                // AccessDeny from a denied getter, passes without error.
                if (!IsAccessWrite("nazev") && (value != DBString.AccessDeny) && !nazev.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4RoleSkupina/nazev)");
                }
                // Without write access nothing is stored, so a tolerated assignment leaves the
                // field unchanged.
                if (IsAccessWrite("nazev"))
                {
                    nazev = value;
                }
            }
            get
            {
                // Without read access the sentinel is returned instead of the value, and the
                // setter accepts that sentinel back silently.
                if (IsAccessRead("nazev"))
                    return nazev;
                else
                    return DBString.AccessDeny;
            }
        }
        /// <summary>
        /// ID. (not null/uniqueidentifier)
        /// </summary>
        public DBGuid CWF4RoleSkupina_id
        {
            set
            {

                // Same guard as Nazev: a denied write throws only for a new, non-sentinel value.
                if (!IsAccessWrite("cWF4RoleSkupina_id") && (value != DBGuid.AccessDeny) && !cWF4RoleSkupina_id.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4RoleSkupina/cWF4RoleSkupina_id)");
                }
                if (IsAccessWrite("cWF4RoleSkupina_id"))
                {
                    cWF4RoleSkupina_id = value;
                }
            }
            get
            {
                if (IsAccessRead("cWF4RoleSkupina_id"))
                    return cWF4RoleSkupina_id;
                else
                    return DBGuid.AccessDeny;
            }
        }
        /// <summary>
        /// Platnost od. (not null/datetime)
        /// </summary>
        public DBDateTime PlatnostOd
        {
            set
            {

                // Same guard as Nazev, applied to the platnostOd column right.
                if (!IsAccessWrite("platnostOd") && (value != DBDateTime.AccessDeny) && !platnostOd.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4RoleSkupina/platnostOd)");
                }
                if (IsAccessWrite("platnostOd"))
                {
                    platnostOd = value;
                }
            }
            get
            {
                if (IsAccessRead("platnostOd"))
                    return platnostOd;
                else
                    return DBDateTime.AccessDeny;
            }
        }
        /// <summary>
        /// Platnost do. (nullable/datetime)
        /// </summary>
        public DBDateTime PlatnostDo
        {
            set
            {

                // Same guard as Nazev, applied to the platnostDo column right.
                if (!IsAccessWrite("platnostDo") && (value != DBDateTime.AccessDeny) && !platnostDo.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4RoleSkupina/platnostDo)");
                }
                if (IsAccessWrite("platnostDo"))
                {
                    platnostDo = value;
                }
            }
            get
            {
                if (IsAccessRead("platnostDo"))
                    return platnostDo;
                else
                    return DBDateTime.AccessDeny;
            }
        }
        #endregion
	}
}
