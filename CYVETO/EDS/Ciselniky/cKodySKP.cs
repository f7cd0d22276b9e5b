/*
 * Holds one record of the hierarchical code list stored in the "_eKodySKP" data object:
 * classification, code, name, level, parent link and validity interval. The base class does
 * loading and saving and calls FillPropertiesFromDataRowAfterLoadMDA and
 * FillDataRowFromPropertiesBeforeSaveMDA to map columns to fields. Before a save, CheckBeforeSave
 * loads the parent record and requires this record's validity interval to fit inside the parent's.
 * The static helpers turn a LINQ expression into an SQL where clause and pass it to the base query
 * methods. Each public property checks per-column read and write rights before it touches its
 * field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYVETO.MileRio;
using CYVETO.Sys.SQLUtils;
using CYVETO.EDS.Base;
using CYVETO.MileRio.Exceptions;
using static CYVETO.MileRio.CYVETODataCommunication;
using System.Linq.Expressions;

namespace CYVETO.EDS.Ciselniky
{
    [System.Serializable()]
    public class cKodySKP : cIsprofinCommunication, IPlatnostOdDo, ITreeParent
    {

		private DBString klasifikace;
		private DBString kod;
		private DBString nazev;
		private DBInt uroven;
		/// <summary>
		/// Id of the parent record; when it is null the record counts as top level and
		/// CheckBeforeSave skips the validity check.
		/// </summary>
		private DBGuid eKodySKP_id;
		/// <summary>
		/// A null validity bound is treated as open by CheckBeforeSave: a null start counts as the
		/// minimum date and a null end as the maximum.
		/// </summary>
		private DBDateTime platnostOd;
		private DBDateTime platnostDo;

        /// <summary>
        /// Runs the base checks first, then compares validity only when a parent id is set. The
        /// parent is loaded with the same session, so that load is subject to the session's access
        /// rules.
        /// </summary>
        public override void CheckBeforeSave()
        {
            base.CheckBeforeSave();

            if (!eKodySKP_id.IsNull) {

                cKodySKP ksNadrizeny = new cKodySKP(this.SessionId);
                ksNadrizeny = (cKodySKP) ksNadrizeny.ClientLoad(eKodySKP_id.ToString());

                DBDateTime platnostOdNadrizeny = new DBDateTime();
                DBDateTime platnostDoNadrizeny = new DBDateTime();
                DBDateTime platnostOdTento = new DBDateTime();
                DBDateTime platnostDoTento = new DBDateTime();
                
                platnostOdNadrizeny = ksNadrizeny.PlatnostOd;
                // Replacing nulls with the extreme dates makes the comparison work on open
                // intervals. For example, a parent valid from day 10 with no end accepts a child
                // from day 12 with no end, because MaxValue < MaxValue is false. It rejects a
                // child with no start, because that start becomes MinValue, which is earlier than
                // day 10.
                if (platnostOdNadrizeny.IsNull) platnostOdNadrizeny = DateTime.MinValue; //minvalue
                platnostDoNadrizeny = ksNadrizeny.PlatnostDo;
                if (platnostDoNadrizeny.IsNull) platnostDoNadrizeny = DateTime.MaxValue; //maxvalue
                platnostOdTento = this.PlatnostOd;
                if (platnostOdTento.IsNull) platnostOdTento = DateTime.MinValue; //minvalue
                platnostDoTento = this.PlatnostDo;
                if (platnostDoTento.IsNull) platnostDoTento = DateTime.MaxValue; //maxvalue

                // The comparisons are strict, so a child whose bounds equal the parent's bounds
                // passes.
                if (platnostOdNadrizeny > platnostOdTento || platnostDoNadrizeny < platnostDoTento) {
                    // The message reads the parent's fields directly rather than its properties,
                    // so the parent's read rights do not hide values here.
                    throw new OnlyMessageBoxException(string.Format("Platnost kódu {0} neodpovídá platnosti nadřízeného záznamu {1} {2} - {3} .", 
                                                                    this.kod.ToString(),
                                                                    ksNadrizeny.kod.ToString(),
                                                                    ksNadrizeny.platnostOd,
                                                                    ksNadrizeny.platnostDo));
                }
            }

        }

        /// <summary>
        /// Names accepted by SetPropertiesFromDataRow to choose which properties get filled.
        /// </summary>
        public enum Properties
 		{
			ID,
			Klasifikace,
			Kod,
			Nazev,
			Uroven,
			EKodySKP_id,
			PlatnostOd,
			PlatnostDo		}

        /// <summary>
        /// The parameterless constructor is private, so outside code must always supply a session
        /// id.
        /// </summary>
        private cKodySKP()
		{
		}


		/// <summary>
		/// Contructor for this class.
		/// </summary>
		/// <param name="sId"></param>
  		public cKodySKP(DBGuid sId) : base(sId)
		{
		}


		#region mother class implementation
		/// <summary>
		/// Source name for loads and saves; GetRecordsCount also passes it to the count query.
		/// </summary>
		public override string SQLObjectName
		{
			get
			{
				return "_eKodySKP";
			}
		}

		
        /// <summary>
        /// Sets specified properties from the specified DataRow.
        /// </summary>
        /// <param name="dr">The DataRow.</param>
        /// <param name="propertiesToSet">The array of properties to set. If not specified, all properties are set.</param>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            // Forwards the typed enum array to the base implementation; when the array is empty,
            // all properties are set.
            base.SetPropertiesFromDataRow( dr, propertiesToSet );
        }


        /// <summary>
        /// Fills class properties from DataRow.
        /// </summary>
        /// <param name="dr">SQL query DataRow.</param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			// Each column is turned into a string and then converted implicitly to its DB type.
			// The DB types therefore have to accept the string form of the column value, including
			// the GUID and date columns.
			klasifikace = dr["klasifikace"].ToString();
			kod = dr["kod"].ToString();
			nazev = dr["nazev"].ToString();
			uroven = dr["uroven"].ToString();
			eKodySKP_id = dr["eKodySKP_id"].ToString();
			platnostOd = dr["platnostOd"].ToString();
			platnostDo = dr["platnostDo"].ToString();
		}


		/// <summary>
        /// Fills DataRow with class properties.
		/// </summary>
        /// <param name="dr">SQL insert / update DataRow.</param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			// These column names must match the ones read in
			// FillPropertiesFromDataRowAfterLoadMDA, or a round trip loses data.
			dr["klasifikace"] = klasifikace.Value;
			dr["kod"] = kod.Value;
			dr["nazev"] = nazev.Value;
			dr["uroven"] = uroven.Value;
			dr["eKodySKP_id"] = eKodySKP_id.Value;
			dr["platnostOd"] = platnostOd.Value;
			dr["platnostDo"] = platnostDo.Value;
		}

		/// <summary>
		/// 	Rozlišuje nemodelované a modelované mdat, pro správné fungování transakcí distribuované databáze.

		/// </summary>
		public override bool JeToModelovanyObjekt
		{
			get
			{
				return true;
			}
		}
        #endregion

        #region static methods
        /// <summary>
        /// Passes the raw where text and provider parameters unchanged to the base LoadToList.
        /// </summary>
        public static List<cKodySKP> LoadToList(
                                        DBGuid sId
                                        , string _where = null
                                        , CYVETODataProviderParameters _addp = null)
        {
            return new cKodySKP(sId).LoadToList<cKodySKP>(_where, _addp);
        }

        public static List<cKodySKP> LoadToList(DBGuid sId, Expression<Func<cKodySKP, bool>> expression,
                                                      CYVETODataProviderParameters _addp = null)
        {
            // The expression is translated with the session id, and the resulting SQL is used like
            // the raw-string overload's where text.
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            return new cKodySKP(sId).LoadToList<cKodySKP>(sqlWhere, _addp);
        }
            


        /// <summary>
        /// Counts matching rows in the data store without loading them. A throwaway instance is
        /// created only to read SQLObjectName.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cKodySKP, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            string sTableName = (new cKodySKP(sId)).SQLObjectName;

            return MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(sTableName, sId, sqlWhere, parameters);
        }


        public static bool ExistsRecords(DBGuid sId, Expression<Func<cKodySKP, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // True when at least one row matches; it costs the same count query as
            // GetRecordsCount.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// The optional text is passed to the base method for the case where more than one record
        /// matches.
        /// </summary>
        public static cKodySKP GetSingleOrNull(DBGuid sId, Expression<Func<cKodySKP, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            return new cKodySKP(sId).GetSingleOrNull<cKodySKP>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }


        /// <summary>
        /// Like GetSingleOrNull, but it also takes a text for the base method to use when no record
        /// matches.
        /// </summary>
        public static cKodySKP GetSingle(DBGuid sId, Expression<Func<cKodySKP, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            return new cKodySKP(sId).GetSingle<cKodySKP>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #endregion

        /// <summary>
        /// Marked with CYVETOExpressionSQLMethod; its C# body always returns true, so its effect
        /// inside a filter expression depends on how the expression visitor handles marked methods.
        /// </summary>
        [CYVETOExpressionSQLMethod]
        public bool CYVETOExpressionIsAktual() { return true; }

        /// <summary>
        /// Parent id as a string for ITreeParent. It reads the field directly, so it ignores read
        /// rights, unlike the EKodySKP_id getter.
        /// </summary>
        public virtual string ParentID
        {
            get { return eKodySKP_id.ToString(); }
        }

        #region properties

        public DBString Klasifikace
		{
			set
			{
				// Throws only when write access is missing and the value is neither AccessDeny nor
				// equal to the current value. Assigning back a denied or unchanged value therefore
				// does nothing instead of failing, so a value read without rights can be written
				// back safely.
				if (!this.IsAccessWrite("klasifikace") && value != DBString.AccessDeny && !klasifikace.Equals(value))
				{
					throw new OnlyInformationException( "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySKP/klasifikace)" );
				}
				if (this.IsAccessWrite("klasifikace")) klasifikace = value;		}
			get
			{
				// Without read rights callers get the AccessDeny marker instead of the stored
				// value.
				if (this.IsAccessRead("klasifikace")) return klasifikace;
				else return DBString.AccessDeny;			}
		}

		public DBString Kod
		{
			set
			{
				// Same rights handling as Klasifikace; this code appears in the CheckBeforeSave
				// error message.
				if (!this.IsAccessWrite("kod") && value != DBString.AccessDeny && !kod.Equals(value))
				{
					throw new OnlyInformationException( "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySKP/kod)" );
				}
				if (this.IsAccessWrite("kod")) kod = value;		}
			get
			{
				if (this.IsAccessRead("kod")) return kod;
				else return DBString.AccessDeny;			}
		}

		public DBString Nazev
		{
			set
			{
				if (!this.IsAccessWrite("nazev") && value != DBString.AccessDeny && !nazev.Equals(value))
				{
					throw new OnlyInformationException( "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySKP/nazev)" );
				}
				if (this.IsAccessWrite("nazev")) nazev = value;		}
			get
			{
				if (this.IsAccessRead("nazev")) return nazev;
				else return DBString.AccessDeny;			}
		}

		public DBInt Uroven
		{
			set
			{
				// Same rights handling as Klasifikace, compared against DBInt.AccessDeny.
				if (!this.IsAccessWrite("uroven") && value != DBInt.AccessDeny && !uroven.Equals(value))
				{
					throw new OnlyInformationException( "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySKP/uroven)" );
				}
				if (this.IsAccessWrite("uroven")) uroven = value;		}
			get
			{
				if (this.IsAccessRead("uroven")) return uroven;
				else return DBInt.AccessDeny;			}
		}

		public DBGuid EKodySKP_id
		{
			set
			{
				// Changing this value changes which record CheckBeforeSave loads as the parent and
				// compares against.
				if (!this.IsAccessWrite("eKodySKP_id") && value != DBGuid.AccessDeny && !eKodySKP_id.Equals(value))
				{
					throw new OnlyInformationException( "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySKP/eKodySKP_id)" );
				}
				if (this.IsAccessWrite("eKodySKP_id")) eKodySKP_id = value;		}
			get
			{
				if (this.IsAccessRead("eKodySKP_id")) return eKodySKP_id;
				else return DBGuid.AccessDeny;			}
		}

		public DBDateTime PlatnostOd
		{
			set
			{
				// Setting this to null makes the start open, and CheckBeforeSave treats it as the
				// earliest possible date.
				if (!this.IsAccessWrite("platnostOd") && value != DBDateTime.AccessDeny && !platnostOd.Equals(value))
				{
					throw new OnlyInformationException( "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySKP/platnostOd)" );
				}
				if (this.IsAccessWrite("platnostOd")) platnostOd = value;		}
			get
			{
				if (this.IsAccessRead("platnostOd")) return platnostOd;
				else return DBDateTime.AccessDeny;			}
		}

		public DBDateTime PlatnostDo
		{
			set
			{
				// Setting this to null makes the end open, and CheckBeforeSave treats it as the
				// latest possible date.
				if (!this.IsAccessWrite("platnostDo") && value != DBDateTime.AccessDeny && !platnostDo.Equals(value))
				{
					throw new OnlyInformationException( "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySKP/platnostDo)" );
				}
				if (this.IsAccessWrite("platnostDo")) platnostDo = value;		}
			get
			{
				if (this.IsAccessRead("platnostDo")) return platnostDo;
				else return DBDateTime.AccessDeny;			}
		}
		#endregion

	}
}
