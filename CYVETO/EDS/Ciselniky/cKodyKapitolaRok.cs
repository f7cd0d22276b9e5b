using System;
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using System.Collections.Generic;

namespace CYVETO.EDS.Ciselniky
{
	#region serializace

	/// <summary>
	/// One yearly setting of a chapter code, loaded and saved through the stored procedure named by
	/// SQLObjectName, with read and write rights checked per field.
	/// </summary>
	[Serializable]
	public class cKodyKapitolaRok : Base.cIsprofinCommunication
	{
		public enum Properties
		{
			ID
			,Rok
			,EKodyKapitola_id
			,Naroky
			,Naklady
		}

		private DBInt rok;
		private DBGuid eKodyKapitola_id;
		private DBBool naroky = false;
		private DBBool naklady = false;

		private cKodyKapitolaRok()
		{
		}

        /// <summary>
        /// A new object made through this constructor starts with the claims flag set and the costs
        /// flag cleared, which differs from the field initializers (both false) used by the private
        /// constructor.
        /// </summary>
        public cKodyKapitolaRok(DBGuid sId)
            : base(sId)
        {
            this.naroky = true;
            this.naklady = false;
		}


        /// <summary>
        /// Jméno ukládací procedury.
        /// </summary>
        public override string SQLObjectName { get { return "_eKodyKapitolaRok"; } }


		public void SetPropertiesFromDataRow(System.Data.DataRow dr, params Properties[] propertiesToSet)
		{
			base.SetPropertiesFromDataRow(dr, propertiesToSet);
		}


		#region load and save methods


		/// <summary>
		/// Each column is read as its string form and assigned to the typed field; the names "rok",
		/// "eKodyKapitola_id", "naroky" and "naklady" must match the row columns exactly.
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			// !!! nutne je, aby tahle metodaa již neobsahovala žádnou logiku, ale jen priřazení datovému poli přímou hodnotu. Ta logika případně patří do FillPropertiesFromDataRow

			rok = dr["rok"].ToString();
			eKodyKapitola_id = dr["eKodyKapitola_id"].ToString();
			naroky = dr["naroky"].ToString();
			naklady = dr["naklady"].ToString();
		}

		/// <summary>
		/// Writes the raw fields, not the properties, so a field the user may not read is still
		/// saved with its stored value rather than an AccessDeny marker.
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			dr["rok"] = this.rok.Value;
			dr["eKodyKapitola_id"] = this.eKodyKapitola_id.Value;
			dr["naroky"] = this.naroky.Value;
			dr["naklady"] = this.naklady.Value;
		}
		#endregion

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// The where text is passed on unchanged; null loads without an extra condition as far as
        /// the base LoadToList allows.
        /// </summary>
        public static List<cKodyKapitolaRok> LoadToList(DBGuid sId,
            string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            return new cKodyKapitolaRok(sId).LoadToList<cKodyKapitolaRok>(
                _where, _addp);
        }

        /// <summary>
        /// Vraci List cKodyKapitolaRok z databaze na zaklade nastaveni parametru pro nacitani.
        /// </summary>
        /// <param name="expression">
        /// Parametr obsahuje podminku lambda expression dotaz pro nacitani ze stredni vrstvy.
        /// </param>
        /// <param name="sId">
        /// Id relace
        /// </param>
        /// <param name="_addp">
        /// CYVETO Data provider parametry
        /// </param>
        /// <returns>List cKodyKapitolaRok</returns>
        public static List<cKodyKapitolaRok> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyKapitolaRok, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The lambda is turned into SQL where text with the session id, so the expression may
            // use only what that visitor can translate.
            string filter = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression,sId);
            return new cKodyKapitolaRok(sId).LoadToList<cKodyKapitolaRok>(
                filter, _addp);
        }


        /// <summary>
        /// Metoda vraci pocet existujicih zaznamu v databazi podle podminky predane v expression lambda vyrazu.
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        /// <param name="parameters"></param>
        /// <returns>Integer</returns>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyKapitolaRok, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // A throwaway instance is built only to read the procedure name, which the count query
            // targets.
            string sqlCommand = new cKodyKapitolaRok(sId).SQLObjectName;
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(sqlCommand, sId, sqlWhere,parameters);
        }

        /// <summary>
        /// Metoda vraci, zda v databazi existuje alespon jeden zaznam podle podminky predane v expression lambda vyrazu.
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        /// <param name="parameters"></param>
        /// <returns>Boolean</returns>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyKapitolaRok, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // Runs a full count rather than stopping at the first match, so it costs the same as
            // GetRecordsCount.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Metoda vraci jeden zaznam z databaze nebo hodi chybu v zavislosti na predanem textu do metody.
        /// </summary>
        /// <param name="sId">
        /// Id relace </param>
        /// <param name="expression">
        /// Parametr obsahuje podminku lambda expression dotaz pro nacitani ze stredni vrstvy.
        /// </param>
        /// <param name="parameters">
        /// CYVETO Data provider parametry
        /// </param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">
        /// Muže nastat pri dvou nebo vice zaznamech, ktere se neshodli s podminkou (lze nastavit:
        ///  null, pokud není specifické hlášení požadováno (pak se zobrazí standardní chybové hlášení);
        ///  prazdny string, ve kterém je provedeno "logování" vše je v pořádku (záznam se nalezl). Často používáno v tabulkách, kdy není jisté, jestli by měl záznam existovat;
        ///  nebo konkrétní textové hlášení, které se zobrazí v případě nenalezení
        /// </param>
        /// <returns>
        /// cKodyKapitolaRok object 
        /// </returns>
        public static cKodyKapitolaRok GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyKapitolaRok, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string filter = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodyKapitolaRok(sId).GetSingleOrNull<cKodyKapitolaRok>(
                filter, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Metoda vraci jeden zaznam z databaze nebo hodi chybu v zavislosti na predanem textu do metody.
        /// </summary>
        /// <param name="sId">
        /// Id relace </param>
        /// <param name="expression">
        /// Parametr obsahuje podminku lambda expression dotaz pro nacitani ze stredni vrstvy.
        /// </param>
        /// <param name="parameters">
        /// CYVETO Data provider parametry
        /// </param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">
        /// Muže nastat pri dvou nebo vice zaznamech, ktere se neshodli s podminkou (lze nastavit:
        ///  null, pokud není specifické hlášení požadováno (pak se zobrazí standardní chybové hlášení);
        ///  prazdny string, ve kterém je provedeno "logování" vše je v pořádku (záznam se nalezl). Často používáno v tabulkách, kdy není jisté, jestli by měl záznam existovat;
        ///  nebo konkrétní textové hlášení, které se zobrazí v případě nenalezení
        /// </param>
        /// <param name="textProNullOnlyMessageBoxException">
        /// Muže nastat pri nenelezeni zaznamu s predanou podminkou (lze nastavit:
        ///  null, pokud není specifické hlášení požadováno (pak se zobrazí standardní chybové hlášení);
        ///  prazdny string, ve kterém je provedeno "logování" vše je v pořádku (záznam se nalezl). Často používáno v tabulkách, kdy není jisté, jestli by měl záznam existovat;
        ///  nebo konkrétní textové hlášení, které se zobrazí v případě nenalezení
        /// </param>
        /// <returns>
        /// cKodyKapitolaRok object 
        /// </returns>
        public static cKodyKapitolaRok GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyKapitolaRok, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string filter = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression,sId);
                return new cKodyKapitolaRok(sId).GetSingle<cKodyKapitolaRok>(
                    filter, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }


		/// <summary>
		/// Setting a field without write right throws only when the value really changes and is not
		/// AccessDeny; writing back the same value or the AccessDeny marker is silently ignored.
		/// Without read right the getter returns AccessDeny instead of the stored value.
		/// </summary>
		public DBInt Rok
		{
			set 
			{
				// Lets a value read as AccessDeny be assigned back without error, e.g. when
				// copying all properties from one object to another.
				if (!IsAccessWrite("rok") && value != DBInt.AccessDeny && !this.rok.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaRok/rok)");
				if (IsAccessWrite("rok"))
					rok = value;
			}
			get 
			{
				if (IsAccessRead("rok"))
					return rok;
				else 
					return DBInt.AccessDeny;
			}
		}

		/// <summary>
		/// Same read and write rules as Rok, keyed on "eKodyKapitola_id".
		/// </summary>
		public DBGuid EKodyKapitola_id
		{
			set 
			{
				if (!IsAccessWrite("eKodyKapitola_id") && value != DBGuid.AccessDeny && !this.eKodyKapitola_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaRok/eKodyKapitola_id)");
				if (IsAccessWrite("eKodyKapitola_id"))
					eKodyKapitola_id = value;
			}
			get 
			{
				if (IsAccessRead("eKodyKapitola_id"))
					return eKodyKapitola_id;
				else 
					return DBGuid.AccessDeny;
			}
		}

		/// <summary>
		/// Same read and write rules as Rok, keyed on "naroky".
		/// </summary>
		public DBBool Naroky
		{
			set 
			{
				if (!IsAccessWrite("naroky") && value != DBBool.AccessDeny && !this.naroky.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaRok/naroky)");
				if (IsAccessWrite("naroky"))
					naroky = value;
			}
			get 
			{
				if (IsAccessRead("naroky"))
					return naroky;
				else 
					return DBBool.AccessDeny;
			}
		}

		/// <summary>
		/// Same read and write rules as Rok, keyed on "naklady".
		/// </summary>
		public DBBool Naklady
		{
			set 
			{
				if (!IsAccessWrite("naklady") && value != DBBool.AccessDeny && !this.naklady.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaRok/naklady)");
				if (IsAccessWrite("naklady"))
					naklady = value;
			}
			get 
			{
				if (IsAccessRead("naklady"))
					return naklady;
				else 
					return DBBool.AccessDeny;
			}
		}

	}

	#endregion
}
