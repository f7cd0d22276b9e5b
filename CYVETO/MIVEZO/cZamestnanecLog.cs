/*
 * Maps one row of the cZamestnanecLog data object to typed wrapper fields. The row holds login and
 * activity times, machine details, a correction, a note and an excused-late-arrival flag. The
 * SmallHistoricObject base calls FillPropertiesFromDataRowAfterLoadMDA after loading and
 * FillDataRowFromPropertiesBeforeSaveMDA before saving. The static helpers turn a lambda into an
 * SQL WHERE string with CYVETOExpressionVisitorForLoadToList and run it on a throwaway instance
 * built from the session id. Each public property checks IsAccessRead or IsAccessWrite against the
 * lowercase field name, and a denied read yields the type's AccessDeny sentinel instead of the
 * stored value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.MIVEZO
{
    /// <summary>
    /// cZamestnanecLog =
    /// Informace o přihlášení zaměstnance
    /// </summary>
    [Serializable()]
    public class cZamestnanecLog : SmallHistoricObject
    {
		#region Pole
		
        /// <summary>
        /// Outside the load and save hooks these fields are reached through the access-checked
        /// properties below; the hooks themselves read and write them directly, with no access
        /// check.
        /// </summary>
        CYVETO.MileRio.DBGuid cZamestnanec_id;
        CYVETO.MileRio.DBDateTime prvniPrihlaseni;
        CYVETO.MileRio.DBDateTime posledniAktivita;
        CYVETO.MileRio.DBString ip;
        CYVETO.MileRio.DBString domena;
        CYVETO.MileRio.DBString nazevPocitace;
        CYVETO.MileRio.DBDateTime casOdhlaseni;
        CYVETO.MileRio.DBDecimal korekce;
        CYVETO.MileRio.DBString poznamka;
        /// <summary>
        /// This is the only field with an initializer, so a new record that never sets the flag
        /// still writes false on save, while the other fields start at their type's default.
        /// </summary>
        CYVETO.MileRio.DBBool omluvenyPozdniPrichod = (CYVETO.MileRio.DBBool)false;
		#endregion
		#region (Konstruktory/Destruktory)
        

		/// <summary>
		/// Defaultní zakázaný konstruktor
		/// </summary>
		private cZamestnanecLog()	{} 

		/// <summary>
		/// Vytvoreni objektu a jeho spravy
		/// </summary>
		/// <param name="sId">sessionID</param>
		public cZamestnanecLog(CYVETO.MileRio.DBGuid sId) : base(sId) {}
		
		#endregion
		#region Metody

        /// <summary>
        /// Fixed name of the data store object; GetRecordsCount passes it straight to the SELECT
        /// COUNT call, so it has to match the stored object's name.
        /// </summary>
        public override string SQLObjectName
        {
            get { return "cZamestnanecLog"; }
        }

        /// <summary>
        /// Nastavi parametry objektu ze vstupni property object v argumentu
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="propertiesToSet"></param>
		public void SetPropertiesFromDataRow(DataRow dr, params cZamestnanecLog.Properties[] propertiesToSet)
		{
			// Forwards to the generic base overload, with the Properties enum limiting which names
			// a caller can ask to copy from dr; an empty propertiesToSet array is passed on
			// unchanged.
			SetPropertiesFromDataRow<cZamestnanecLog.Properties>(dr, propertiesToSet);
		}
        /// <summary>
        /// Metoda se spusti po načtení instance objektu z datového zdroje
        /// Zavolane metody:
        /// LoadMDA()
        /// </summary>
        /// <param name="dr"></param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each column goes through ToString before the explicit wrapper cast, so a DBNull
            // value arrives as an empty string and the cast decides what that becomes. The column
            // names must match those written in FillDataRowFromPropertiesBeforeSaveMDA.
            this.cZamestnanec_id = (CYVETO.MileRio.DBGuid)dr["cZamestnanec_id"].ToString();
            this.prvniPrihlaseni = (CYVETO.MileRio.DBDateTime)dr["prvniPrihlaseni"].ToString();
            this.posledniAktivita = (CYVETO.MileRio.DBDateTime)dr["posledniAktivita"].ToString();
            this.ip = (CYVETO.MileRio.DBString)dr["ip"].ToString();
            this.domena = (CYVETO.MileRio.DBString)dr["domena"].ToString();
            this.nazevPocitace = (CYVETO.MileRio.DBString)dr["nazevPocitace"].ToString();
            this.casOdhlaseni = (CYVETO.MileRio.DBDateTime)dr["casOdhlaseni"].ToString();
            this.korekce = (CYVETO.MileRio.DBDecimal)dr["korekce"].ToString();
            this.poznamka = (CYVETO.MileRio.DBString)dr["poznamka"].ToString();
            this.omluvenyPozdniPrichod = (CYVETO.MileRio.DBBool)dr["omluvenyPozdniPrichod"].ToString();
        }
        /// <summary>
        /// Metoda se spusti pred ulozenim instance objekt do datoveho zdroje
        /// Zavolane metody:
        /// PreUloz()
        /// </summary>
        /// <param name="dr"></param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes the raw Value of each wrapper, bypassing the property getters, so access
            // rights never replace stored data with AccessDeny; the column set mirrors the load
            // hook, and a column added to one must be added to the other.
            dr["cZamestnanec_id"] = this.cZamestnanec_id.Value;
            dr["prvniPrihlaseni"] = this.prvniPrihlaseni.Value;
            dr["posledniAktivita"] = this.posledniAktivita.Value;
            dr["ip"] = this.ip.Value;
            dr["domena"] = this.domena.Value;
            dr["nazevPocitace"] = this.nazevPocitace.Value;
            dr["casOdhlaseni"] = this.casOdhlaseni.Value;
            dr["korekce"] = this.korekce.Value;
            dr["poznamka"] = this.poznamka.Value;
            dr["omluvenyPozdniPrichod"] = this.omluvenyPozdniPrichod.Value;
        }
        /// <summary>
        /// Predpokládá se že modelovaný objekt má všechna povinná pole vyplněna - tj. je kompletně inicializován
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            // Always true for this class, so the object is reported as modeled whichever fields
            // are filled.
            get { return true; }
        }

		/// <summary>
		/// Raw SQL overload: _where reaches the base LoadToList exactly as written, so the caller
		/// owns its correctness; the temporary instance only carries sId.
		/// </summary>
		public static List<cZamestnanecLog> LoadToList(CYVETO.MileRio.DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			return new cZamestnanecLog(sId).LoadToList<cZamestnanecLog>(_where, _addp);
		}
		
		public static List<cZamestnanecLog> LoadToList(CYVETO.MileRio.DBGuid sId, Expression<Func<cZamestnanecLog, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// The lambda becomes an SQL WHERE string here, using sId; from this point the path is
			// the same as the string overload.
			string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
					
			return new cZamestnanecLog(sId).LoadToList<cZamestnanecLog>(_where, _addp);
		}
		
		/// <summary>
		/// Metoda vrací počet záznamů dle podmínek ve @where
		/// </summary>
		/// <param name="expression">lambda WHERE</param>
		/// <param name="parameters">dodatečné parametry pro SELECT COUNT(1)</param>
		public static int GetRecordsCount(DBGuid sId, Expression<Func<cZamestnanecLog, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			// Builds the same WHERE as LoadToList but counts rows instead of loading them; the new
			// instance is created only to read SQLObjectName.
			string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
				
			string filterSQLObjectName = new cZamestnanecLog(sId).SQLObjectName;

			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(filterSQLObjectName, sId, _where, parameters);
		}
		
		/// <summary>
		/// Metoda vrací jestli objekt existuje dle podmínek ve @where
		/// </summary>
		/// <param name="expression">lambda WHERE</param>
		/// <param name="parameters">dodatečné parametry pro SELECT COUNT(1)</param>
		public static bool ExistsRecords(DBGuid sId, Expression<Func<cZamestnanecLog, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			// True when the count is at least 1, e.g. a count of 3 gives true and 0 gives false; a
			// full count still runs even when only existence matters.
			return ((cZamestnanecLog.GetRecordsCount(sId, expression, parameters) > 0) ? true : false);
		}
		
		/// <summary>
		/// Same WHERE translation as LoadToList, handed to the base GetSingleOrNull together with
		/// the optional message text.
		/// </summary>
		public static cZamestnanecLog GetSingleOrNull(DBGuid sId, Expression<Func<cZamestnanecLog, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
					
			return new cZamestnanecLog(sId).GetSingleOrNull<cZamestnanecLog>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}
				
		/// <summary>
		/// Same translation again, with both optional message texts passed through to the base
		/// GetSingle.
		/// </summary>
		public static cZamestnanecLog GetSingle(DBGuid sId, Expression<Func<cZamestnanecLog, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
					
			return new cZamestnanecLog(sId).GetSingle<cZamestnanecLog>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}
		#endregion
		
        /// <summary>
        /// Vlastnosti pro pouziti v metode SetPropertiesFromDataRow (enum omezuje mnozinu pouzitelnych vlastnosti)
        /// </summary>
		public enum Properties
		{
		    #region ID
            /// <summary>
            /// Identifikátor objektu (může být Guid nebo unikátní klíč)
            /// </summary>
		    ID,
		    #endregion
		    #region CZamestnanec_id

		    /// <summary>
		    /// Enum member names are the PascalCase property names, while the access keys and
		    /// columns use the lowercase field names, e.g. CZamestnanec_id against cZamestnanec_id.
		    /// </summary>
		    CZamestnanec_id,
		    #endregion
		    #region PrvniPrihlaseni

		    PrvniPrihlaseni,
		    #endregion
		    #region PosledniAktivita

		    PosledniAktivita,
		    #endregion
		    #region Ip

		    Ip,
		    #endregion
		    #region Domena

		    Domena,
		    #endregion
		    #region NazevPocitace

		    NazevPocitace,
		    #endregion
		    #region CasOdhlaseni

		    CasOdhlaseni,
		    #endregion
		    #region Korekce

		    Korekce,
		    #endregion
		    #region Poznamka

		    Poznamka,
		    #endregion
		    #region OmluvenyPozdniPrichod

		    OmluvenyPozdniPrichod,
		    #endregion
		};
		
		#region Vlastnosti
		#region Vlastnost CZamestnanec_id
		
		/// <summary>
		/// Pro nastavovani musí mít právo čtení i zápisu
		/// </summary>
		public CYVETO.MileRio.DBGuid CZamestnanec_id {
			set { 
				// Throws only when all three conditions hold: no write right, a value other than
				// the AccessDeny sentinel, and a value different from the current field. Writing
				// back a value just read, even the AccessDeny returned by a denied getter, is
				// therefore accepted without error, so copying properties between objects does not
				// fail on unchanged or hidden fields.
				if (!IsAccessWrite("cZamestnanec_id") && (value != CYVETO.MileRio.DBGuid.AccessDeny) && (!cZamestnanec_id.Equals(value))) 
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cZamestnanecLog/cZamestnanec_id)");
				// This is checked again rather than handled with an else: with no write right the
				// assignment is skipped, so the tolerated cases above leave the field as it was.
				if (IsAccessWrite("cZamestnanec_id")) cZamestnanec_id = value; 
			}
			get { 
				// Without read right the caller gets the AccessDeny sentinel instead of the stored
				// value; the field itself is untouched.
				if (IsAccessRead("cZamestnanec_id")) return cZamestnanec_id;
				else return (CYVETO.MileRio.DBGuid)CYVETO.MileRio.DBGuid.AccessDeny;
			}
		}
		#endregion
		#region Vlastnost PrvniPrihlaseni
		
		/// <summary>
		/// Pro nastavovani musí mít právo čtení i zápisu
		/// </summary>
		public CYVETO.MileRio.DBDateTime PrvniPrihlaseni {
			set { 
				// Same three-part guard as CZamestnan_id, keyed by the field name prvniPrihlaseni.
				if (!IsAccessWrite("prvniPrihlaseni") && (value != CYVETO.MileRio.DBDateTime.AccessDeny) && (!prvniPrihlaseni.Equals(value))) 
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cZamestnanecLog/prvniPrihlaseni)");
				if (IsAccessWrite("prvniPrihlaseni")) prvniPrihlaseni = value; 
			}
			get { 
				if (IsAccessRead("prvniPrihlaseni")) return prvniPrihlaseni;
				else return (CYVETO.MileRio.DBDateTime)CYVETO.MileRio.DBDateTime.AccessDeny;
			}
		}
		#endregion
		#region Vlastnost PosledniAktivita
		
		/// <summary>
		/// Pro nastavovani musí mít právo čtení i zápisu
		/// </summary>
		[System.ComponentModel.ReadOnly(true)]
		public CYVETO.MileRio.DBDateTime PosledniAktivita {
			// The ReadOnly attribute only affects designers and property grids; this setter still
			// assigns in code whenever the session has write right on posledniAktivita.
			set { 
				if (!IsAccessWrite("posledniAktivita") && (value != CYVETO.MileRio.DBDateTime.AccessDeny) && (!posledniAktivita.Equals(value))) 
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cZamestnanecLog/posledniAktivita)");
				if (IsAccessWrite("posledniAktivita")) posledniAktivita = value; 
			}
			get { 
				if (IsAccessRead("posledniAktivita")) return posledniAktivita;
				else return (CYVETO.MileRio.DBDateTime)CYVETO.MileRio.DBDateTime.AccessDeny;
			}
		}
		#endregion
		#region Vlastnost Ip
		
		/// <summary>
		/// Pro nastavovani musí mít právo čtení i zápisu
		/// </summary>
		public CYVETO.MileRio.DBString Ip {
			set { 
				// For string fields the sentinel compared is DBString.AccessDeny; the sentinel
				// test uses != while the change test uses Equals.
				if (!IsAccessWrite("ip") && (value != CYVETO.MileRio.DBString.AccessDeny) && (!ip.Equals(value))) 
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cZamestnanecLog/ip)");
				if (IsAccessWrite("ip")) ip = value; 
			}
			get { 
				if (IsAccessRead("ip")) return ip;
				else return (CYVETO.MileRio.DBString)CYVETO.MileRio.DBString.AccessDeny;
			}
		}
		#endregion
		#region Vlastnost Domena
		
		/// <summary>
		/// Pro nastavovani musí mít právo čtení i zápisu
		/// </summary>
		public CYVETO.MileRio.DBString Domena {
			set { 
				if (!IsAccessWrite("domena") && (value != CYVETO.MileRio.DBString.AccessDeny) && (!domena.Equals(value))) 
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cZamestnanecLog/domena)");
				if (IsAccessWrite("domena")) domena = value; 
			}
			get { 
				if (IsAccessRead("domena")) return domena;
				else return (CYVETO.MileRio.DBString)CYVETO.MileRio.DBString.AccessDeny;
			}
		}
		#endregion
		#region Vlastnost NazevPocitace
		
		/// <summary>
		/// Pro nastavovani musí mít právo čtení i zápisu
		/// </summary>
		public CYVETO.MileRio.DBString NazevPocitace {
			set { 
				if (!IsAccessWrite("nazevPocitace") && (value != CYVETO.MileRio.DBString.AccessDeny) && (!nazevPocitace.Equals(value))) 
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cZamestnanecLog/nazevPocitace)");
				if (IsAccessWrite("nazevPocitace")) nazevPocitace = value; 
			}
			get { 
				if (IsAccessRead("nazevPocitace")) return nazevPocitace;
				else return (CYVETO.MileRio.DBString)CYVETO.MileRio.DBString.AccessDeny;
			}
		}
		#endregion
		#region Vlastnost CasOdhlaseni
		
		/// <summary>
		/// Pro nastavovani musí mít právo čtení i zápisu
		/// </summary>
		public CYVETO.MileRio.DBDateTime CasOdhlaseni {
			set { 
				if (!IsAccessWrite("casOdhlaseni") && (value != CYVETO.MileRio.DBDateTime.AccessDeny) && (!casOdhlaseni.Equals(value))) 
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cZamestnanecLog/casOdhlaseni)");
				if (IsAccessWrite("casOdhlaseni")) casOdhlaseni = value; 
			}
			get { 
				if (IsAccessRead("casOdhlaseni")) return casOdhlaseni;
				else return (CYVETO.MileRio.DBDateTime)CYVETO.MileRio.DBDateTime.AccessDeny;
			}
		}
		#endregion
		#region Vlastnost Korekce
		
		/// <summary>
		/// Pro nastavovani musí mít právo čtení i zápisu
		/// </summary>
		public CYVETO.MileRio.DBDecimal Korekce {
			set { 
				// A decimal equal to the stored correction passes the guard even without write
				// right, and the field keeps its value.
				if (!IsAccessWrite("korekce") && (value != CYVETO.MileRio.DBDecimal.AccessDeny) && (!korekce.Equals(value))) 
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cZamestnanecLog/korekce)");
				if (IsAccessWrite("korekce")) korekce = value; 
			}
			get { 
				if (IsAccessRead("korekce")) return korekce;
				else return (CYVETO.MileRio.DBDecimal)CYVETO.MileRio.DBDecimal.AccessDeny;
			}
		}
		#endregion
		#region Vlastnost Poznamka
		
		/// <summary>
		/// Pro nastavovani musí mít právo čtení i zápisu
		/// </summary>
		public CYVETO.MileRio.DBString Poznamka {
			set { 
				if (!IsAccessWrite("poznamka") && (value != CYVETO.MileRio.DBString.AccessDeny) && (!poznamka.Equals(value))) 
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cZamestnanecLog/poznamka)");
				if (IsAccessWrite("poznamka")) poznamka = value; 
			}
			get { 
				if (IsAccessRead("poznamka")) return poznamka;
				else return (CYVETO.MileRio.DBString)CYVETO.MileRio.DBString.AccessDeny;
			}
		}
		#endregion
		#region Vlastnost OmluvenyPozdniPrichod
		
		/// <summary>
		/// Pro nastavovani musí mít právo čtení i zápisu
		/// </summary>
		public CYVETO.MileRio.DBBool OmluvenyPozdniPrichod {
			set { 
				// The change test compares against the current flag, which on a fresh object
				// starts as false rather than an unset value.
				if (!IsAccessWrite("omluvenyPozdniPrichod") && (value != CYVETO.MileRio.DBBool.AccessDeny) && (!omluvenyPozdniPrichod.Equals(value))) 
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cZamestnanecLog/omluvenyPozdniPrichod)");
				if (IsAccessWrite("omluvenyPozdniPrichod")) omluvenyPozdniPrichod = value; 
			}
			get { 
				if (IsAccessRead("omluvenyPozdniPrichod")) return omluvenyPozdniPrichod;
				else return (CYVETO.MileRio.DBBool)CYVETO.MileRio.DBBool.AccessDeny;
			}
		}
		#endregion
		#endregion
    }
}
