/*
 * Models one attendance record for an employee: a start and end time, a working flag, a note, and
 * links to a project, an activity, a place and the employee, stored through the framework data
 * store. Saving runs CheckBeforeSave, which calls CustomCheckBeforeSave to check time formats,
 * time ordering, overlap with other records through a proxy call, and a window for retroactive
 * edits. A hard delete applies the same window. LzeUpravovatPoXDnech reads the window length from
 * the VISDO_uzavritDny parameter into UzavritPoDnech, and the error messages read that value
 * afterwards. Static helpers list the records active at the current server time, tell whether an
 * activity needs approval, and load, count or fetch single records from LINQ expressions
 * translated into SQL where clauses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;

using System.Data;

namespace CYVETO.AvisME.Mivezo
{
    [Serializable]
    public class cMivezoOfficeDochazka : SmallHistoricObject
    {
        /// <summary>
        /// Backing fields for the stored columns. The two MDA fill methods read and write them
        /// directly, so the read and write right checks in the public properties do not apply
        /// there.
        /// </summary>
        private DBDateTime datumOd;
        private DBDateTime datumDo;
        /// <summary>
        /// New objects start as non-working; loading a row overwrites this value.
        /// </summary>
        private DBBool pracovni = false;
        private DBString poznamka;
        private DBGuid cProjekt_id;
        private DBGuid cMivezoOfficeDochazkaCinnost_id;
        private DBGuid cMivezoOfficeDochazkaMisto_id;
        private DBGuid cZamestnanec_id;
        private DBBool zmenaData;

        /// <summary>
        /// Only the format of CasOd is checked, in CustomCheckBeforeSave, and only when it is not
        /// null.
        /// </summary>
        private string casOd;
        public string CasOd
        {
            get { return casOd; }
            set { casOd = value; }
        }
        private string casDo;
        public string CasDo
        {
            get { return casDo; }
            set { casDo = value; }
        }
        /// <summary>
        /// Passed to the overlap check together with the interval and the working flag.
        /// </summary>
        private bool jeDovolenka;
        public bool JeDovolenka
        {
            get { return jeDovolenka; }
            set { jeDovolenka = value; }
        }
        /// <summary>
        /// Static, so every instance in the process shares one value.
        /// </summary>
        private static bool isNepritomnost = false;
        [DefaultValue(false)]
        public static bool IsNepritomnost
        {
            get { return isNepritomnost; }
            set { isNepritomnost = value; }
        }

        /// <summary>
        /// Refuses to delete a record whose start lies beyond the edit window, unless the user has
        /// the UplynulyMesic right.
        /// </summary>
        public override void ClientHardDelete(string guid)
        {
            bool lzeUpravovat = LzeUpravovatPoXDnech(CYVETO.MileRio.Session.Current.ID);
            if (!lzeUpravovat)
                throw new OnlyInformationException(String.Format("Smazat záznam více než {0} " + cMivezoOfficeUtils.VratSpravnyTvarDne(UzavritPoDnech) + " zpětně může jen ten, kdo má na to zvláštní právo.", UzavritPoDnech));

            base.ClientHardDelete(guid);
        }

        /// <summary>
        /// Custom checks run first, so if one of them throws, the base checks never run.
        /// </summary>
        public override void CheckBeforeSave()
        {
            // The session ID is passed as a string and converted to DBGuid by the parameter type.
            CustomCheckBeforeSave(CYVETO.MileRio.Session.Current.ID.ToString());

            base.CheckBeforeSave();
        }
        /// <summary>
        /// The checks run in a fixed order: format, ordering, overlap (a remote call), then the
        /// edit window. The first failure throws OnlyMessageBoxException and stops the rest.
        /// </summary>
        public void CustomCheckBeforeSave(DBGuid sessionID)
        {
            // With no employee set, every check below is skipped.
            if ((CZamestnanec_id != null) == true)
            {
                // A null time string skips the format check.
                if (CasOd != null)
                {
                    if (cMivezoOfficeUtils.IsValidCas(CasOd) == false)
                    {
                        throw new OnlyMessageBoxException("Formát času Od není správný");
                    }
                }
                if (CasDo != null)
                {
                    if (cMivezoOfficeUtils.IsValidCas(CasDo) == false)
                    {
                        throw new OnlyMessageBoxException("Formát času Do není správný");
                    }
                }

                // Compares only the times of day. For example, 22:00 on one day to 06:00 on the
                // next is rejected here, even though the full date and time check below would
                // pass.
                if (((DateTime)DatumOd).TimeOfDay.CompareTo(((DateTime)DatumDo).TimeOfDay) == 1)
                {
                    throw new OnlyMessageBoxException("Čas OD je větší než čas DO");
                }
                // Compares the full date and time. A start equal to the end passes.
                if (((DateTime)datumOd).CompareTo((DateTime)DatumDo) == 1)
                {
                    throw new OnlyMessageBoxException("Datum a čas OD je větší než datum a čas DO");
                }

                // The call also receives this record's ID, the working flag and the holiday flag.
                // Its result is inverted relative to the variable name: false means the record
                // collides.
                bool prekryv = cMivezoOfficeDochazkaSingl_Proxy.KontrolaPrekryvaniCasu(sessionID, (DateTime)DatumOd, (DateTime)DatumDo, CZamestnanec_id, (bool)Pracovni, ID, JeDovolenka);
                if (prekryv == false)
                {
                    throw new OnlyMessageBoxException("Nelze uložit, protože se tento záznam překrývá s jiným.");
                }
            
                // The edit window is checked last, after the overlap query has already run.
                bool lzeUpravovat = LzeUpravovatPoXDnech(sessionID);
                if (!lzeUpravovat)
                    throw new OnlyMessageBoxException(String.Format("Přidat/uložit záznam více než {0} " + cMivezoOfficeUtils.VratSpravnyTvarDne(UzavritPoDnech) + " zpětně může jen ten, kdo má na to zvláštní právo.", UzavritPoDnech));
            }
        }

        /// <summary>
        /// Returns every record whose interval strictly contains the current server time, whoever
        /// the employee is.
        /// </summary>
        public static DataTable VratKdeJsou(DBGuid sessionId)
        {
            string aktualniCas = Enviroment.ServerInfo.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The strict comparisons matter: at 10:00:00, a record from 08:00 to 16:00 is
            // returned, but one ending exactly at 10:00:00 is not.
            string filter = String.Format("datumOd < '{0}' and datumDo > '{0}'", aktualniCas);
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStore("cMivezoOfficeDochazka", sessionId, null, filter);
            return dt;
        }
        /// <summary>
        /// Loads the activity by its ID and reports whether its schvalovani column holds exactly
        /// "A".
        /// </summary>
        public static bool JeCinnostSchvalovana(DBGuid sessionId, string cinnostId)
        {
            bool vrat = false;           
            // A null or empty ID returns false without querying.
            if (String.IsNullOrEmpty(cinnostId) == false)
            { 
                DataTable cinnost = CYVETODataCommunication.GetDataTableFromDataStore("cMivezoOfficeDochazkaCinnost", sessionId,cinnostId.ToString());
                // An activity that is not found also gives false.
                if (cinnost.Rows.Count > 0)
                {
                    if (cinnost.Rows[0]["schvalovani"].ToString().Equals("A"))
                    vrat = true;
                }
            }
            return vrat;
        }
        /// <summary>
        /// Also stores the window length in UzavritPoDnech as a side effect, which the callers'
        /// error messages rely on.
        /// </summary>
        public bool LzeUpravovatPoXDnech(DBGuid sessionId)
        {
            UzavritPoDnech = vratUzavritPoDnech(sessionId);
            DateTime aktualni = Enviroment.ServerInfo.Now;
            // TimeSpan.Days truncates to whole days. With a window of 7, a start 7 days and 23
            // hours ago gives 7, which is allowed, while 8 days ago is blocked unless the
            // UplynulyMesic right holds. A start in the future gives a negative count and is
            // always allowed.
            if ((aktualni.Subtract(DatumOd.ToDateTime()).Days > UzavritPoDnech) && !IsAccessExecute("UplynulyMesic"))
                return false;
            return true;
        }
        /// <summary>
        /// Zero until LzeUpravovatPoXDnech runs on this instance.
        /// </summary>
        public int UzavritPoDnech { get; private set; }

        private int vratUzavritPoDnech(DBGuid sessionId)
        {
            int pocet = 0;
            string hodnota = cParametry.DejHodnotu("VISDO_uzavritDny", sessionId);
            // A missing or non-numeric parameter leaves 0. Any record started at least one full
            // day ago then needs the UplynulyMesic right.
            int.TryParse(hodnota, out pocet);
            return pocet;
        }
        #region Vlastni metody nad objektem
        /// <summary>
        /// Private, so outside code must construct instances with a session ID.
        /// </summary>
        private cMivezoOfficeDochazka()
        {
        }
        /// <summary>
        /// The session ID is handed to the base class; every static helper below builds a temporary
        /// instance this way.
        /// </summary>
        public cMivezoOfficeDochazka(DBGuid sId) : base(sId) 
		{
		}
		
		/// <summary>
		/// Data store object name; GetRecordsCount queries by it.
		/// </summary>
		public override string SQLObjectName
		{
			get { return "cMivezoOfficeDochazka"; }
		}
		
		/// <summary>
		/// Names the stored columns, with the same spelling as the fields apart from the first
		/// letter. SetPropertiesFromDataRow accepts these values to choose which columns to copy.
		/// </summary>
		public enum Properties
		{
			ID,
			DatumOd,
			DatumDo,
			Pracovni,
			Poznamka,
			CProjekt_id,
			CMivezoOfficeDochazkaCinnost_id,
			CMivezoOfficeDochazkaMisto_id,
			CZamestnanec_id,
			ZmenaData,
			
		}
        public enum TypSestavy
        {
            AVK,
            CYVETO
        }



        /// <summary>
        /// Returns true for every instance; the base class reads this flag.
        /// </summary>
        public override bool UkladatPrimoPresSQL
        {
            get
            {
                return true;
            }
        }
		
		#region Funkce pro hromadne nacteni

		/// <summary>
		/// The where string is passed through unchanged; null leaves the query without a filter.
		/// </summary>
		public static System.Collections.Generic.List<cMivezoOfficeDochazka> LoadToList(MileRio.DBGuid sId, string _where = null, MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
            return new cMivezoOfficeDochazka(sId).LoadToList<cMivezoOfficeDochazka>(_where, _addp);
		}

		/// <summary>
		/// Translates the LINQ expression into an SQL where string with GetSQLWhere, then loads the
		/// same way as the string overload.
		/// </summary>
		public static System.Collections.Generic.List<cMivezoOfficeDochazka> LoadToList(MileRio.DBGuid sId, System.Linq.Expressions.Expression<Func<Mivezo.cMivezoOfficeDochazka, bool>> expression, MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
            return new cMivezoOfficeDochazka(sId).LoadToList<cMivezoOfficeDochazka>(CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null), _addp);
		}
		#endregion

		#region Hodnoty nactene pouze spolu s jinymi (Funkce GetRecordsCount, ExistsRecords,GetSingleOrNull,GetSingle)

		/// <summary>
		/// Vrací počet záznamů, který je vrácen při dotazu expression
		/// </summary>
		/// <param name="sId">Identifikátor session </param>
		/// <param name="expression">LINQ výraz nad objektem Mivezo.cMivezoOfficeDochazka</param>
		/// <param name="parameters">Parametry datového poskytovatele (nepovinný parametr)</param>
		public static int GetRecordsCount(MileRio.DBGuid sId, System.Linq.Expressions.Expression<Func<Mivezo.cMivezoOfficeDochazka, bool>> expression, MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			// Counts rows with a select-count query on the server instead of loading records.
			return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
				new Mivezo.cMivezoOfficeDochazka(sId).SQLObjectName,
				sId,
				CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null),
				parameters);					
		}

		/// <summary>
		/// Vrací true/false, pokud expression vrátil záznamy nebo nevrátil
		/// </summary>
		/// <param name="sId">Identifikátor session</param>
		/// <param name="expression">LINQ výraz nad objektem Mivezo.cMivezoOfficeDochazka</param>
		/// <param name="parameters">Parametry datového poskytovatele (nepovinný parametr)</param>
		public static bool ExistsRecords(MileRio.DBGuid sId, System.Linq.Expressions.Expression<Func<Mivezo.cMivezoOfficeDochazka, bool>> expression, MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			// Costs one count query; no rows are loaded.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		/// <summary>
		/// Vrací 1-1 načtený záznam nebo null
		/// </summary>
		/// <param name="sId">Identifikátor session</param>
		/// <param name="expression">LINQ výraz nad objektem Mivezo.cMivezoOfficeDochazka</param>
		/// <param name="parameters">Parametry datového poskytovatele (nepovinný parametr)</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">Text zprávy, pokud je nalezeno víc záznamů (nepovinný parametr)</param>
		public static Mivezo.cMivezoOfficeDochazka GetSingleOrNull(MileRio.DBGuid sId, System.Linq.Expressions.Expression<Func<Mivezo.cMivezoOfficeDochazka, bool>> expression, MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
            // The message text is optional and is shown when more than one record matches.
            return new Mivezo.cMivezoOfficeDochazka(sId).GetSingleOrNull<cMivezoOfficeDochazka>(
				CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null), 
				parameters,
				textProViceZaznamuOnlyMessageBoxException);
		}

		/// <summary>
		/// Vrací 1-1 načtený záznam
		/// </summary>
		/// <param name="sId">Identifikátor session</param>
		/// <param name="expression">LINQ výraz nad objektem Mivezo.cMivezoOfficeDochazka</param>
		/// <param name="parameters">Parametry datového poskytovatele (nepovinný parametr)</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">Text zprávy, pokud je nalezeno víc záznamů (nepovinný parametr)</param>
		/// <param name="textProNullOnlyMessageBoxException">Text zprávy, pokud není nalezen žádný záznam (nepovinný parametr)</param>
		public static Mivezo.cMivezoOfficeDochazka GetSingle(MileRio.DBGuid sId, System.Linq.Expressions.Expression<Func<Mivezo.cMivezoOfficeDochazka, bool>> expression, MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			// Unlike GetSingleOrNull, this one also takes a message for the case where nothing
			// matches.
			return new Mivezo.cMivezoOfficeDochazka(sId).GetSingle<cMivezoOfficeDochazka>(
                CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null),
				parameters, 
				textProViceZaznamuOnlyMessageBoxException, 
				textProNullOnlyMessageBoxException);
		}

		#endregion

		#endregion
		#region Generovaný kód (nedoporuèuji editovat)

		/// <summary>
		/// Copies only the listed columns from the row, through the base generic method.
		/// </summary>
		public void SetPropertiesFromDataRow(System.Data.DataRow dr, params Properties[] propertiesToSet)
		{
			SetPropertiesFromDataRow<cMivezoOfficeDochazka.Properties>(dr, propertiesToSet);
		}
		
		protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr)
		{		
			// Each column is turned into a string before conversion, so a DBNull column reaches
			// the DB type as an empty string.
			datumOd = (DBDateTime)dr["datumOd"].ToString();
			datumDo = (DBDateTime)dr["datumDo"].ToString();
			pracovni = (DBBool)dr["pracovni"].ToString();
			poznamka = (DBString)dr["poznamka"].ToString();
			cProjekt_id = (DBGuid)dr["cProjekt_id"].ToString();
			cMivezoOfficeDochazkaCinnost_id = (DBGuid)dr["cMivezoOfficeDochazkaCinnost_id"].ToString();
			cMivezoOfficeDochazkaMisto_id = (DBGuid)dr["cMivezoOfficeDochazkaMisto_id"].ToString();
			cZamestnanec_id = (DBGuid)dr["cZamestnanec_id"].ToString();
			zmenaData = (DBBool)dr["zmenaData"].ToString();
			
			
		}
		
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr)
		{
			// Writes the wrapped values straight into the row, skipping the right checks in the
			// properties.
			dr["datumOd"] = datumOd.Value;
			dr["datumDo"] = datumDo.Value;
			dr["pracovni"] = pracovni.Value;
			dr["poznamka"] = poznamka.Value;
			dr["cProjekt_id"] = cProjekt_id.Value;
			dr["cMivezoOfficeDochazkaCinnost_id"] = cMivezoOfficeDochazkaCinnost_id.Value;
			dr["cMivezoOfficeDochazkaMisto_id"] = cMivezoOfficeDochazkaMisto_id.Value;
			dr["cZamestnanec_id"] = cZamestnanec_id.Value;
			dr["zmenaData"] = zmenaData.Value;
			
		}

		public override bool JeToModelovanyObjekt
		{
			get { return true; }
		}

		/// <summary>
		/// Each property below follows the same rules. Without the write right, assigning
		/// AccessDeny or the current value is silently ignored, and any other value throws.
		/// Round-tripping a value read without rights therefore does nothing.
		/// </summary>
		public DBDateTime DatumOd
		{
			set
			{
				if (!IsAccessWrite("datumOd") && value != DBDateTime.AccessDeny && !datumOd.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cMivezoOfficeDochazka/datumOd)");
				if (IsAccessWrite("datumOd")) datumOd = value;
			}
			// Without the read right the getter returns the AccessDeny sentinel, not the stored
			// value.
			get { if (IsAccessRead("datumOd")) return this.datumOd; return DBDateTime.AccessDeny; }
		}

		public DBDateTime DatumDo
		{
			set
			{
				if (!IsAccessWrite("datumDo") && value != DBDateTime.AccessDeny && !datumDo.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cMivezoOfficeDochazka/datumDo)");
				if (IsAccessWrite("datumDo")) datumDo = value;
			}
			get { if (IsAccessRead("datumDo")) return this.datumDo; return DBDateTime.AccessDeny; }
		}

		/// <summary>
		/// Same access pattern as DatumOd, keyed by the column name pracovni.
		/// </summary>
		public DBBool Pracovni
		{
			set
			{
				if (!IsAccessWrite("pracovni") && value != DBBool.AccessDeny && !pracovni.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cMivezoOfficeDochazka/pracovni)");
				if (IsAccessWrite("pracovni")) pracovni = value;
			}
			get { if (IsAccessRead("pracovni")) return this.pracovni; return DBBool.AccessDeny; }
		}

		public DBString Poznamka
		{
			set
			{
				if (!IsAccessWrite("poznamka") && value != DBString.AccessDeny && !poznamka.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cMivezoOfficeDochazka/poznamka)");
				if (IsAccessWrite("poznamka")) poznamka = value;
			}
			get { if (IsAccessRead("poznamka")) return this.poznamka; return DBString.AccessDeny; }
		}

		public DBGuid CProjekt_id
		{
			set
			{
				if (!IsAccessWrite("cProjekt_id") && value != DBGuid.AccessDeny && !cProjekt_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cMivezoOfficeDochazka/cProjekt_id)");
				if (IsAccessWrite("cProjekt_id")) cProjekt_id = value;
			}
			get { if (IsAccessRead("cProjekt_id")) return this.cProjekt_id; return DBGuid.AccessDeny; }
		}

		public DBGuid CMivezoOfficeDochazkaCinnost_id
		{
			set
			{
				if (!IsAccessWrite("cMivezoOfficeDochazkaCinnost_id") && value != DBGuid.AccessDeny && !cMivezoOfficeDochazkaCinnost_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cMivezoOfficeDochazka/cMivezoOfficeDochazkaCinnost_id)");
				if (IsAccessWrite("cMivezoOfficeDochazkaCinnost_id")) cMivezoOfficeDochazkaCinnost_id = value;
			}
			get { if (IsAccessRead("cMivezoOfficeDochazkaCinnost_id")) return this.cMivezoOfficeDochazkaCinnost_id; return DBGuid.AccessDeny; }
		}

		public DBGuid CMivezoOfficeDochazkaMisto_id
		{
			set
			{
				if (!IsAccessWrite("cMivezoOfficeDochazkaMisto_id") && value != DBGuid.AccessDeny && !cMivezoOfficeDochazkaMisto_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cMivezoOfficeDochazka/cMivezoOfficeDochazkaMisto_id)");
				if (IsAccessWrite("cMivezoOfficeDochazkaMisto_id")) cMivezoOfficeDochazkaMisto_id = value;
			}
			get { if (IsAccessRead("cMivezoOfficeDochazkaMisto_id")) return this.cMivezoOfficeDochazkaMisto_id; return DBGuid.AccessDeny; }
		}

		/// <summary>
		/// CustomCheckBeforeSave runs its checks only when this getter's result is not null.
		/// </summary>
		public DBGuid CZamestnanec_id
		{
			set
			{
				if (!IsAccessWrite("cZamestnanec_id") && value != DBGuid.AccessDeny && !cZamestnanec_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cMivezoOfficeDochazka/cZamestnanec_id)");
				if (IsAccessWrite("cZamestnanec_id")) cZamestnanec_id = value;
			}
			get { if (IsAccessRead("cZamestnanec_id")) return this.cZamestnanec_id; return DBGuid.AccessDeny; }
		}

		/// <summary>
		/// Same access pattern, keyed by zmenaData; nothing else in this class reads this flag.
		/// </summary>
		public DBBool ZmenaData
		{
			set
			{
				if (!IsAccessWrite("zmenaData") && value != DBBool.AccessDeny && !zmenaData.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cMivezoOfficeDochazka/zmenaData)");
				if (IsAccessWrite("zmenaData")) zmenaData = value;
			}
			get { if (IsAccessRead("zmenaData")) return this.zmenaData; return DBBool.AccessDeny; }
		}

		

        #endregion
    }
}
