using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Serializable, so the private fields, including the DB wrapper types, must stay serializable.
    /// </summary>
    [Serializable]
    public class cLogOProvozu : SmallBaseObject
	{
		#region Enumerace názvů vlastností pro hlídání práv

		/// <summary>
		/// The enum names are converted with ToString and used as keys for the rights checks, so
		/// renaming a member changes which right guards that property.
		/// </summary>
		public enum Properties
		{
	
			/// <summary>
			/// ID objektu Log_o_provozu
			/// </summary>
			ID,
	
			/// <summary>
			/// Čas spuštění akce
			/// </summary>
			CasSpusteni,
	
			/// <summary>
			/// Spuštěná metoda
			/// </summary>
			Metoda,
	
			/// <summary>
			/// Identifikátor logované akce
			/// </summary>
			IdAkce,
	
			/// <summary>
			/// Odkaz na session
			/// </summary>
			SessionAjDi,
	
			/// <summary>
			/// Reportuje přidělenou paměť do GC
			/// </summary>
			TotalMemoryAfter,
	
			/// <summary>
			/// Reportuje přidělenou paměť do GC
			/// </summary>
			TotalMemoryBefore,
	
			/// <summary>
			/// Čas ukončení akce
			/// </summary>
			CasUkonceni,
	
			/// <summary>
			/// Podrobnosti o akci
			/// </summary>
			Podrobnosti,
	
		}

		#endregion

		#region Soukromé proměnné

		/// <summary>
		/// Čas spuštění akce
		/// </summary>
		private DBDateTime casSpusteni;
		
		/// <summary>
		/// Spuštěná metoda
		/// </summary>
		private DBString metoda;
		
		/// <summary>
		/// Identifikátor logované akce
		/// </summary>
		private DBString idAkce;
		
		/// <summary>
		/// Odkaz na session
		/// </summary>
		private DBGuid sessionAjDi;
		
		/// <summary>
		/// Reportuje přidělenou paměť do GC
		/// </summary>
		private DBInt totalMemoryAfter;
		
		/// <summary>
		/// Reportuje přidělenou paměť do GC
		/// </summary>
		private DBInt totalMemoryBefore;
		
		/// <summary>
		/// Čas ukončení akce
		/// </summary>
		private DBDateTime casUkonceni;
		
		/// <summary>
		/// Podrobnosti o akci
		/// </summary>
		private DBString podrobnosti;
		

		#endregion

		#region Implementace práv

		protected override SmallBaseObject.CheckRightsEnum checkRights
		{
			get
			{
				// Returns none as the rights check mode for this record type; the property
				// accessors still call IsAccessRead and IsAccessWrite.
				return CheckRightsEnum.none;
			}
		}

		#endregion

		#region Constructor

        /// <summary>
        /// Privátní konstruktor.
        /// </summary>
        private cLogOProvozu() { }

		/// <summary>
		/// Konstruktor objektu cLogOProvozu.
		/// </summary>
		/// <param name="sId">Id</param>
		public cLogOProvozu( DBGuid sId ):base(sId)
		{
		}
		#endregion

		#region Implementace SQLUtils

		public override string SQLObjectName
		{
			get 
			{
				// This name is passed to the record count query as the data store object, so
				// renaming it changes which table or view is read.
				return "cLogOProvozu";
			}
		}

        /// <summary>
        /// Inicializuje cLogOProvozu na základě informací z DataRow.
        /// </summary>
        /// <param name="dr">Zdrojový DataRow.</param>
        /// <param name="propertiesToSet">Enumerátory určující, jaké vlastnosti se mají nastavit.</param>
        public void SetPropertiesFromDataRow(System.Data.DataRow dr, params Properties[] propertiesToSet)
        {
            // Passes the requested subset of Properties to the generic base method, so only the
            // listed values are set from the row.
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			// Every column is read through ToString and converted by the DB type casts, so the
			// column names here must match the table exactly; a missing column throws from the
			// DataRow indexer.
			casSpusteni =(DBDateTime)dr["casSpusteni"].ToString();
			metoda =(DBString)dr["metoda"].ToString();
			idAkce =(DBString)dr["idAkce"].ToString();
			sessionAjDi =(DBGuid)dr["sessionAjDi"].ToString();
			totalMemoryAfter =(DBInt)dr["totalMemoryAfter"].ToString();
			totalMemoryBefore =(DBInt)dr["totalMemoryBefore"].ToString();
			casUkonceni =(DBDateTime)dr["casUkonceni"].ToString();
			podrobnosti =(DBString)dr["podrobnosti"].ToString();
			
		}

		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			// Writes each field's Value into the row before saving; the column names must stay in
			// step with FillPropertiesFromDataRowAfterLoadMDA so a saved record loads back the
			// same.
			dr["casSpusteni"] = casSpusteni.Value;
			dr["metoda"] = metoda.Value;
			dr["idAkce"] = idAkce.Value;
			dr["sessionAjDi"] = sessionAjDi.Value;
			dr["totalMemoryAfter"] = totalMemoryAfter.Value;
			dr["totalMemoryBefore"] = totalMemoryBefore.Value;
			dr["casUkonceni"] = casUkonceni.Value;
			dr["podrobnosti"] = podrobnosti.Value;
			
		}

		#endregion

		#region Metody pro načítání

        /// <summary>
        /// Má tato třída sama zabezpečovat sama proti ztrátě dat?
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            // Returning true marks this class as a modelled object for the base class.
            get { return true; }
        }

		#region SQL

		/// <summary>
		/// Načte List cLogOProvozu ze SQL serveru podle zadaného userfilteru.
		/// </summary>
		/// <returns></returns>
		public static List<cLogOProvozu> LoadToList(
			DBGuid sId,
			string _where = null,
			CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// The instance built from sId serves only to run the generic load; the returned list
			// holds new instances.
			return new cLogOProvozu(sId).LoadToList<cLogOProvozu>(_where, _addp);
		}

		#endregion

		#region CYVETO

		/// <summary>
		/// Načte List cLogOProvozu ze SQL serveru podle zadaného userfilteru.
		/// </summary>
		/// <returns></returns>
		public static List<cLogOProvozu> LoadToList(
			DBGuid sId,
			Expression<Func<cLogOProvozu, bool>> expression,
			CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
            // The expression is translated to an SQL where clause using sId; it is then handled
            // the same way as the string overload.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cLogOProvozu(sId).LoadToList<cLogOProvozu>(_where, _addp);
		}


        /// <summary>
        /// Spočítá záznamy v databázi. Používá funkci COUNT(ID);
        /// </summary>
        /// <returns>Číslo udávající počet záznamů.</returns>
        public static int GetRecordsCount(
			DBGuid sId,
			Expression<Func<cLogOProvozu, bool>> expression,
			CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // A temporary instance is created only to supply SQLObjectName for the count query.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
					new cLogOProvozu(sId).SQLObjectName, sId, _where, parameters);
        }

        /// <summary>
        /// Vrátí bool, jestli existují záznamy, které splňují filtr
        /// </summary>
        public static bool ExistsRecords(
			DBGuid sId,
			Expression<Func<cLogOProvozu, bool>> expression,
			CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            //0 pokud není nalezen žádný záznam
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

		/// <summary>
		/// Načte jediný záznam cLogOProvozu splňující filtr.
		/// Pokud přišel 0 nebo >1 záznam, vrací null (pokud textProViceZaznamuOnlyMessageBoxException != null, vyhodí při více záznamech výjimku s tímto textem).
		/// </summary>
		/// <returns>Nalezenou instanci cLogOProvozu nebo null.</returns>
		public static cLogOProvozu GetSingleOrNull( 
			DBGuid sId,
			Expression<Func<cLogOProvozu, bool>> expression,
			CYVETODataCommunication.CYVETODataProviderParameters parameters = null,
			string textProViceZaznamuOnlyMessageBoxException = null)
		{
            // Returns null for zero matches and also for more than one match, unless the message
            // text is given, in which case more than one match throws with that text.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cLogOProvozu(sId).GetSingleOrNull<cLogOProvozu>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		/// <summary>
		/// Načte jediný záznam cLogOProvozu splňující filtr.
		/// Pokud přišel 0 nebo >1 záznam, vyhodí výjimky se správným textem pokud je tento text != null.
		/// </summary>
		/// <returns>Nalezenou instanci cLogOProvozu.</returns>
		public static cLogOProvozu GetSingle(
			DBGuid sId,
			Expression<Func<cLogOProvozu, bool>> expression,
			CYVETODataCommunication.CYVETODataProviderParameters parameters = null,
			string textProViceZaznamuOnlyMessageBoxException = null,
			string textProNullOnlyMessageBoxException = null)
		{
            // Unlike GetSingleOrNull, zero or several matches lead to an exception when the
            // matching message text is given.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cLogOProvozu(sId).GetSingle<cLogOProvozu>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		#endregion

		#endregion

		#region Vnější properties

		public DBDateTime CasSpusteni
		{
			set 
			{ 
				// A write without write right is tolerated, not thrown, when the value is the
				// AccessDeny marker or equals the stored value; such a write is then silently
				// dropped by the next check. This lets a denied value read from the getter be
				// written back unchanged.
				if(!this.IsAccessWrite(Properties.CasSpusteni.ToString()) && value != DBDateTime.AccessDeny && !(casSpusteni.Equals(value))) 
				{ 
					throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cLogOProvozu/casSpusteni)"); 
				} 
				if( this.IsAccessWrite(Properties.CasSpusteni.ToString()))
				{ 
					casSpusteni = value;
					
				} 
			} 
			get 
			{ 
				// Without read right the getter returns the AccessDeny marker instead of the
				// stored value, so callers must not treat the result as real data.
				if( this.IsAccessRead(Properties.CasSpusteni.ToString())) return casSpusteni; 
				else return DBDateTime.AccessDeny; 
			}
		}
		

		public DBString Metoda
		{
			set 
			{ 
				// Same rule as the other setters: without write right only an unchanged value or
				// the AccessDeny marker passes, and it is not stored.
				if(!this.IsAccessWrite(Properties.Metoda.ToString()) && value != DBString.AccessDeny && !(metoda.Equals(value))) 
				{ 
					throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cLogOProvozu/metoda)"); 
				} 
				if( this.IsAccessWrite(Properties.Metoda.ToString()))
				{ 
					metoda = value;
					
				} 
			} 
			get 
			{ 
				if( this.IsAccessRead(Properties.Metoda.ToString())) return metoda; 
				else return DBString.AccessDeny; 
			}
		}
		

		public DBString IdAkce
		{
			set 
			{ 
				if(!this.IsAccessWrite(Properties.IdAkce.ToString()) && value != DBString.AccessDeny && !(idAkce.Equals(value))) 
				{ 
					throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cLogOProvozu/idAkce)"); 
				} 
				if( this.IsAccessWrite(Properties.IdAkce.ToString()))
				{ 
					idAkce = value;
					
				} 
			} 
			get 
			{ 
				if( this.IsAccessRead(Properties.IdAkce.ToString())) return idAkce; 
				else return DBString.AccessDeny; 
			}
		}
		

		public DBGuid SessionAjDi
		{
			set 
			{ 
				if(!this.IsAccessWrite(Properties.SessionAjDi.ToString()) && value != DBGuid.AccessDeny && !(sessionAjDi.Equals(value))) 
				{ 
					throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cLogOProvozu/sessionAjDi)"); 
				} 
				if( this.IsAccessWrite(Properties.SessionAjDi.ToString()))
				{ 
					sessionAjDi = value;
					
				} 
			} 
			get 
			{ 
				if( this.IsAccessRead(Properties.SessionAjDi.ToString())) return sessionAjDi; 
				else return DBGuid.AccessDeny; 
			}
		}
		

		public DBInt TotalMemoryAfter
		{
			set 
			{ 
				// Same write rule as above; the memory values are DBInt, so values beyond the int
				// range cannot be held here.
				if(!this.IsAccessWrite(Properties.TotalMemoryAfter.ToString()) && value != DBInt.AccessDeny && !(totalMemoryAfter.Equals(value))) 
				{ 
					throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cLogOProvozu/totalMemoryAfter)"); 
				} 
				if( this.IsAccessWrite(Properties.TotalMemoryAfter.ToString()))
				{ 
					totalMemoryAfter = value;
					
				} 
			} 
			get 
			{ 
				if( this.IsAccessRead(Properties.TotalMemoryAfter.ToString())) return totalMemoryAfter; 
				else return DBInt.AccessDeny; 
			}
		}
		

		public DBInt TotalMemoryBefore
		{
			set 
			{ 
				if(!this.IsAccessWrite(Properties.TotalMemoryBefore.ToString()) && value != DBInt.AccessDeny && !(totalMemoryBefore.Equals(value))) 
				{ 
					throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cLogOProvozu/totalMemoryBefore)"); 
				} 
				if( this.IsAccessWrite(Properties.TotalMemoryBefore.ToString()))
				{ 
					totalMemoryBefore = value;
					
				} 
			} 
			get 
			{ 
				if( this.IsAccessRead(Properties.TotalMemoryBefore.ToString())) return totalMemoryBefore; 
				else return DBInt.AccessDeny; 
			}
		}
		

		public DBDateTime CasUkonceni
		{
			set 
			{ 
				if(!this.IsAccessWrite(Properties.CasUkonceni.ToString()) && value != DBDateTime.AccessDeny && !(casUkonceni.Equals(value))) 
				{ 
					throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cLogOProvozu/casUkonceni)"); 
				} 
				if( this.IsAccessWrite(Properties.CasUkonceni.ToString()))
				{ 
					casUkonceni = value;
					
				} 
			} 
			get 
			{ 
				if( this.IsAccessRead(Properties.CasUkonceni.ToString())) return casUkonceni; 
				else return DBDateTime.AccessDeny; 
			}
		}
		

		public DBString Podrobnosti
		{
			set 
			{ 
				if(!this.IsAccessWrite(Properties.Podrobnosti.ToString()) && value != DBString.AccessDeny && !(podrobnosti.Equals(value))) 
				{ 
					throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cLogOProvozu/podrobnosti)"); 
				} 
				if( this.IsAccessWrite(Properties.Podrobnosti.ToString()))
				{ 
					podrobnosti = value;
					
				} 
			} 
			get 
			{ 
				if( this.IsAccessRead(Properties.Podrobnosti.ToString())) return podrobnosti; 
				else return DBString.AccessDeny; 
			}
		}
		

		#endregion
	};
}
