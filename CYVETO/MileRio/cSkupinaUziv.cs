namespace CYVETO.MileRio {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq.Expressions;
    using CYVETO.MileRio.CInterfaces;
    using CYVETO.MileRio.Exceptions;
    using CYVETO.Sys.SQLUtils;
    
    
    /// <summary>
    ///Třída cSkupinaUziv. Tato třída je standardního typu, je modelovaná a nesprávuje svoje historické záznamy.
    ///<list type="table">
    ///<listheader>  
    ///<term>Název vlastnosti</term>  
    ///<description>Popis vlastnosti</description> 
    ///</listheader>  
    ///<item>
    ///<term>Kod</term> 
    ///<description>Tato vlastnost obsluhuje databázový sloupec Kod </description> 
    ///</item>
    ///<item>
    ///<term>Nazev</term> 
    ///<description>Tato vlastnost obsluhuje databázový sloupec nazev </description> 
    ///</item>
    ///<item>
    ///<term>Popis</term> 
    ///<description>Tato vlastnost obsluhuje databázový sloupec Popis </description> 
    ///</item>
    ///<item>
    ///<term>PlatnostOd</term> 
    ///<description>Tato vlastnost obsluhuje databázový sloupec PlatnostOd </description> 
    ///</item>
    ///<item>
    ///<term>PlatnostDo</term> 
    ///<description>Tato vlastnost obsluhuje databázový sloupec PlatnostDo </description> 
    ///</item>
    ///</list> 
    ///</summary>
    [global::System.SerializableAttribute()]
    public class cSkupinaUziv : SmallHistoricObject, IPlatnostOdDo {
        
        /// <summary>
        /// Holds the raw value behind Kod; the persistence overrides use these fields directly,
        /// past the access checks.
        /// </summary>
        private DBString kod;
        
        private DBString nazev;
        
        private DBString popis;
        
        private DBDateTime platnostOd;
        
        private DBDateTime platnostDo;
        
        /// <summary>
        /// This constructor is private; outside code has to supply a session id.
        /// </summary>
        private cSkupinaUziv() {
        }
        
        public cSkupinaUziv(DBGuid sId) : 
                base(sId) {
        }
        
        /// <summary>
        /// This is the name of the server object used for loading and counting records.
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                return "cSkupinaUziv";
            }
        }
        
        /// <summary>
        /// Metoda, která umožňuje naplnit vlastnosti hodnotami z datového záznamu. Pro optimální chod je vhodné vždy udávat seznam vlastností, které se mají napínit.
        /// </summary>
        /// <param name="dr">Datový záznam, ze kterého se mají data načítat.</param>
        /// <param name="propertiesToSet">Seznam vlastností, které se mají naplnit z datového záznamu.</param>
        public void SetPropertiesFromDataRow(System.Data.DataRow dr, params Properties[] propertiesToSet) {
            // Fills only the listed properties from the row; listing only the ones needed keeps
            // the load lighter.
            this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }
        
        /// <summary>
        /// Every column is turned into a string first and then converted into the DB wrapper type;
        /// that conversion decides how an empty or DBNull value is stored.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr) {
			// The column names here are lower-case, while the summary lists them as Kod, Popis and
			// so on; they must match the columns in the data row.
			kod = (DBString)dr["kod"].ToString();
			nazev = (DBString)dr["nazev"].ToString();
			popis = (DBString)dr["popis"].ToString();
			platnostOd = (DBDateTime)dr["platnostOd"].ToString();
			platnostDo = (DBDateTime)dr["platnostDo"].ToString();
        }
        
        /// <summary>
        /// Writes every field back on each save, including the ones that did not change.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr) {
			dr["kod"] = kod.Value;
			dr["nazev"] = nazev.Value;
			dr["popis"] = popis.Value;
			dr["platnostOd"] = platnostOd.Value;
			dr["platnostDo"] = platnostDo.Value;
        }
        
		/// <summary>
		/// Metoda která vrací informaci zda je objekt modelovaný nebo ne
		/// </summary>
		public override bool JeToModelovanyObjekt {
			// The object reports itself as modelled.
			get { return true; }
		}
        
		/// <summary>
		/// Metoda, která vrací seznam vybraných záznamů 
		/// </summary>
		/// <param name="sId">GUID sessions</param>
		/// <param name="_where">Klauzule WHERE SQL dotazu</param> 
		/// <param name="_addp">Další možné parametry (volitelné)</param> 
		/// <returns>Seznam</returns> 
		public static System.Collections.Generic.List<cSkupinaUziv> LoadToList(DBGuid sId, string _where=null, CYVETODataCommunication.CYVETODataProviderParameters _addp=null) {
			cSkupinaUziv tmp = new cSkupinaUziv(sId);
			return tmp.LoadToList<cSkupinaUziv>(_where, _addp);
		}
        
        /// <summary>
        /// Metoda, která načte záznamy z datového úložiště do seznamu cSkupinaUziv objektů.
        /// </summary>
        /// <param name="sId">GUID session.</param>
        /// <param name="expression">Výraz, který vymezuje podmínky načtených záznamů, na základě kterých bude vytvořena where klausule.</param>
        /// <param name="_addp">Parameter pro třídu CYVETODataProviderParameters, umožňující zadat statement pro objekt SqlCommand ve vlastnosti CYVETODataProviderParameters. StatementProSqlCommand.</param>
        /// <returns>Načtený seznam cSkupinaUziv objektů.</returns>
        public static List<cSkupinaUziv> LoadToList(DBGuid sId, Expression<Func<cSkupinaUziv, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
            string where;
            where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            var tmp = new cSkupinaUziv(sId);
            return tmp.LoadToList<cSkupinaUziv>(where, _addp);
        }
        
        /// <summary>
        /// Metoda, která načte záznamy z datového úložiště za pomocí SQl příkazu COUNT do seznamu cSkupinaUziv objektů.
        /// </summary>
        /// <param name="sId">GUID session.</param>
        /// <param name="expression">Výraz, který vymezuje podmínky načtených záznamů, na základě kterých bude vytvořena where klausule.</param>
        /// <param name="parameters">Parametr pro třídu CYVETODataProviderParameters, umožňující zadat statement pro objekt SqlCommand ve vlastnosti CYVETODataProviderParameters. StatementProSqlCommand.</param>
        /// <returns>Načtený počet objektů.</returns>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cSkupinaUziv, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Counts with a SELECT COUNT and does not load any objects.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cSkupinaUziv(sId).SQLObjectName, sId, where, parameters);
        }
        
        /// <summary>
        /// Metoda, která ověřuje jestli existuje ve vybraném datovém úložišti objekt který odpovídá danému předpisu (výrazu).
        /// </summary>
        /// <param name="sId">GUID session.</param>
        /// <param name="expression">Výraz, který vymezuje podmínky, které načtený objekt musí splňovat, na základě kterých bude vytvořena where klausule.</param>
        /// <param name="parameters">Parametr pro třídu CYVETODataProviderParameters, umožňující zadat statement pro objekt SqlCommand ve vlastnosti CYVETODataProviderParameters. StatementProSqlCommand.</param>
        /// <returns>Příznak, zda ve vybraném datovém úložišti existuje objekt odpovídající danému výrazu.</returns>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cSkupinaUziv, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
            // Runs a full count and compares it with zero; the count does not stop at the first
            // match.
            return cSkupinaUziv.GetRecordsCount(sId, expression, parameters) > 0;
        }
        
        /// <summary>
        /// Metoda, která načte nejvýše jeden záznam z datového úložiště do cSkupinaUziv objektu.
        /// </summary>
        /// <param name="sId">GUID session.</param>
        /// <param name="expression">Výraz, který vymezuje podmínky načteného záznamu, na základě kterých bude vytvořena where klausule.</param>
        /// <param name="parameters">Parametr, který umožňuje nastavit parametry připojení k datovostému úložišti, nastavit způsob zabezpečení spojení s databází, nastavit databázovou operaci pro správu transakcí.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Čitelný a srozumitelný text předaný uživateli MessageBoxem, v případě, že pro daný výraz je načteno více než jeden záznam.</param>
        /// <returns>cSkupinaUziv objekt nebo null, v případě, že splňující objekt neexistuje.</returns>
        public static cSkupinaUziv GetSingleOrNull(DBGuid sId, Expression<Func<cSkupinaUziv, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters=null, string textProViceZaznamuOnlyMessageBoxException=null) {
            string where;
            where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            
            cSkupinaUziv tmp = new cSkupinaUziv(sId);
            
            // Returns null when nothing matches; more than one match raises the optional message
            // text.
            return tmp.GetSingleOrNull<cSkupinaUziv>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        
        /// <summary>
        /// Metoda, která načte záznamy z datového úložiště do cSkupinaUziv objektu.
        /// </summary>
        /// <param name="sId">GUID session.</param>
        /// <param name="expression">Výraz, který vymezuje podmínky, které načtený objekt musí splňovat, na základě kterých bude vytvořena where klausule.</param>
        /// <param name="parameters">Parametr, který umožňuje nastavit parametry připojení k datovostému úložišti, nastavit způsob zabezpečení spojení s databází, nastavit databázovou operaci pro správu transakcí.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Čitelný a srozumitelný text předaný uživateli MessageBoxem, v případě, že pro daný výraz je načteno více než jeden záznam.</param>
        /// <param name="textProNullOnlyMessageBoxException">Čitelný a srozumitelný text předaný uživateli MessageBoxem, v případě, že pro daný výraz není načten ani jeden splňující záznam.</param>
        /// <returns>cSkupinaUziv objekt nebo null, v případě, že splňující objekt neexistuje.</returns>
        public static cSkupinaUziv GetSingle(DBGuid sId, Expression<Func<cSkupinaUziv, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters=null, string textProViceZaznamuOnlyMessageBoxException=null, string textProNullOnlyMessageBoxException=null) {
            string where;
            where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            
            cSkupinaUziv tmp = new cSkupinaUziv(sId);
            
            // Passes both optional message texts: one for more than one match and one for no
            // match.
            return tmp.GetSingle<cSkupinaUziv>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }


        /// <summary>
        /// Always returns true; the method never looks at the validity dates.
        /// </summary>
        public bool CYVETOExpressionIsAktual() {
            return true;
        }
        
		#region Blok s vlastnostmi

		/// <summary>
		/// Konstanty slouží pro hlídání práv na přístup k datům a pro tvorbu výpisu rozdílů.
		/// </summary>
		public enum Properties {
			/// <summary>
			/// Konstanta pro práci s vlastností ID.
			/// </summary>
			ID,
			/// <summary>
			/// Konstanta pro práci s vlastností Kod.
			/// </summary>
			Kod,
			/// <summary>
			/// Konstanta pro práci s vlastností Nazev.
			/// </summary>
			Nazev,
			/// <summary>
			/// Konstanta pro práci s vlastností Popis.
			/// </summary>
			Popis,
			/// <summary>
			/// Konstanta pro práci s vlastností PlatnostOd.
			/// </summary>
			PlatnostOd,
			/// <summary>
			/// Konstanta pro práci s vlastností PlatnostDo.
			/// </summary>
			PlatnostDo
		}
		public DBString Kod {
			set {
				// Throws only when the session lacks write right and the value is a real change
				// that is not the AccessDeny marker.
				if ( !IsAccessWrite("kod") && value != (DBString)(DBString)DBString.AccessDeny && !kod.Equals(value) ) {
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSkupinaUziv/kod)");
				}
				// Without write right the assignment is skipped quietly, so writing back an
				// unchanged value does not throw.
				if ( IsAccessWrite("kod") ) {
					kod = value; 
				}
			} get {
				// Without read right the getter returns the AccessDeny marker, and that marker is
				// what gets written into the user history as the group name.
				if ( IsAccessRead("kod") ) return kod; else return (DBString)DBString.AccessDeny;
			}
		}
		public DBString Nazev {
			set {
				// Works the same way as the Kod setter: it throws only for a real change made
				// without write right.
				if ( !IsAccessWrite("nazev") && value != (DBString)(DBString)DBString.AccessDeny && !nazev.Equals(value) ) {
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSkupinaUziv/nazev)");
				}
				if ( IsAccessWrite("nazev") ) {
					nazev = value; 
				}
			} get {
				// Without read right the getter returns the AccessDeny marker instead of the
				// stored name.
				if ( IsAccessRead("nazev") ) return nazev; else return (DBString)DBString.AccessDeny;
			}
		}
		public DBString Popis {
			set {
				// Works the same way as the other setters: unchanged values and the AccessDeny
				// marker are accepted.
				if ( !IsAccessWrite("popis") && value != (DBString)(DBString)DBString.AccessDeny && !popis.Equals(value) ) {
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSkupinaUziv/popis)");
				}
				if ( IsAccessWrite("popis") ) {
					popis = value; 
				}
			} get {
				if ( IsAccessRead("popis") ) return popis; else return (DBString)DBString.AccessDeny;
			}
		}
		public DBDateTime PlatnostOd {
			set {
				// The validity dates follow the same access rule; nothing here checks that
				// PlatnostOd comes before PlatnostDo.
				if ( !IsAccessWrite("platnostOd") && value != (DBDateTime)(DBDateTime)DBDateTime.AccessDeny && !platnostOd.Equals(value) ) {
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSkupinaUziv/platnostOd)");
				}
				if ( IsAccessWrite("platnostOd") ) {
					platnostOd = value; 
				}
			} get {
				if ( IsAccessRead("platnostOd") ) return platnostOd; else return (DBDateTime)DBDateTime.AccessDeny;
			}
		}
		public DBDateTime PlatnostDo {
			set {
				// Works the same way as the PlatnostOd setter; the order of the two dates is not
				// checked here either.
				if ( !IsAccessWrite("platnostDo") && value != (DBDateTime)(DBDateTime)DBDateTime.AccessDeny && !platnostDo.Equals(value) ) {
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSkupinaUziv/platnostDo)");
				}
				if ( IsAccessWrite("platnostDo") ) {
					platnostDo = value; 
				}
			} get {
				// Without read right the getter returns the AccessDeny marker instead of the
				// stored date.
				if ( IsAccessRead("platnostDo") ) return platnostDo; else return (DBDateTime)DBDateTime.AccessDeny;
			}
		}
		#endregion
    }
}
