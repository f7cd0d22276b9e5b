using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.MileRio.CInterfaces;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.MileRio {
	///<summary>
	///Třída Vztahu. Tato třída je standardního typu, je modelovaná a nesprávuje svoje historické záznamy.
	///<list type="table">
	///<listheader>
	///<term>Název vlastnosti</term>
	///<description>Popis vlastnosti</description>
	///</listheader>
	///<item>
	///<term>CUzivatel_id</term>
	///<description>Tato modelovaná odkazová vlastnost (typ cUzivatel) obsluhuje databázový sloupec cUzivatel_id</description>
	///</item>
	///<item>
	///<term>CSkupinaUziv_id</term>
	///<description>Tato modelovaná odkazová vlastnost (typ cSkupinaUziv) obsluhuje databázový sloupec cSkupinaUziv_id</description>
	///</item>
	///</list>
	///</summary>

	[Serializable()]
	public class cUzivatelSkupina : SmallBaseObject, ICUzivatelSkupina {
		#region Blok s instancemi vlastností

		/// <summary>
		/// Holds the raw user id; the persistence code and the history code use this field
		/// directly, past the access checks.
		/// </summary>
		private DBGuid cUzivatel_id;
		private DBGuid cSkupinaUziv_id;
		private bool apq;
		#endregion

		#region Vlastnosti

		/// <summary>
		/// Set to true on save and to false on delete before SpolecneZmeny.UdelejZmeny runs, so
		/// that call can tell an addition from a removal.
		/// </summary>
		public bool PridatDoSkupiny {
			get {
				return this.apq;
			}
			set {
				this.apq = value;
			}
		}

		#endregion
		
		#region Metody

		public override void ServerLoad(string Guid) {
			base.ServerLoad(Guid);
		}

		/// <summary>
		/// Builds a new row from FillEmpty instead of going through the base save, so only the two
		/// id columns are filled here before the transactional save.
		/// </summary>
		public override void ServerSave() {
			System.Data.DataSet tmpDS = this.FillEmpty();
			// Assumes FillEmpty returns a data set whose first table has at least one row.
			System.Data.DataRow tmpRow = tmpDS.Tables[0].Rows[0];
			tmpRow["cUzivatel_id"] = cUzivatel_id.Value;
			tmpRow["cSkupinaUziv_id"] = cSkupinaUziv_id.Value;
			serverSaveSOperaci(tmpDS);
		}

		/// <summary>
		/// Saves the data set, writes the history, then applies the shared changes, all in one
		/// transaction; any failure rolls back all three.
		/// </summary>
		private void serverSaveSOperaci(System.Data.DataSet ObjDataSet) {
			// The flag is set before the transaction starts, so it is already set even if the save
			// later fails.
			this.PridatDoSkupiny = true;
			this.BeginTransaction();
			try {
				base.SaveDataSet(ObjDataSet);
				ulozZmenyDoHistorieUzivatele(false);
				SpolecneZmeny.UdelejZmeny(this);
				this.CommitTransaction();
			} catch (System.Exception) {
				this.RollbackTransaction();
				throw;
			}
		}

		/// <summary>
		/// Clears the flag, then writes the history, deletes the link and applies the shared
		/// changes inside one transaction.
		/// </summary>
		public override void ServerDelete(string guid) {
			this.PridatDoSkupiny = false;
			this.BeginTransaction();
			try {
				// History is written before the delete, while the link row and its referenced ids
				// are still available.
				ulozZmenyDoHistorieUzivatele(true);
				base.ServerDelete(guid);
				SpolecneZmeny.UdelejZmeny(this);
				this.CommitTransaction();
			} catch (System.Exception) {
				this.RollbackTransaction();
				throw;
			}
		}
		#endregion

		#region Blok s historií uživatele
		/// <summary>
		/// The history entry's object id comes from the CUzivatel_id property, which goes through
		/// the read check; the group id comes from the raw field.
		/// </summary>
		private void ulozZmenyDoHistorieUzivatele(bool delete) {
			SmallHistoricItem tmpHistItem = new SmallHistoricItem(this.SessionId, "cUzivatelHistorie");
			tmpHistItem.TableName = "cUzivatelSkupina";
			tmpHistItem.IDObjektu = this.CUzivatel_id.ToString();
			// The group is loaded only so that its name can be written as the history value.
			cSkupinaUziv skup = nactiSkupinu(this.SessionId, this.cSkupinaUziv_id);
			tmpHistItem.NovaHodnota = skup.Nazev;
			// The change number is one more than the user's last recorded change, e.g. 3 gives 4.
			tmpHistItem.PoradoveCisloZmeny = SmallHistoricObjectUtils.GetPosledniZmena(nactiUzivatele(this.SessionId, this.CUzivatel_id)) + 1;
			if (!delete) {
				tmpHistItem.Property = "Přiřazení do skupiny";
			} else {
				tmpHistItem.Property = "Odebrání ze skupiny";
			}
			tmpHistItem.ClientSave();
		}

		/// <summary>
		/// Loads the group through ClientLoad so its name can be read.
		/// </summary>
		private cSkupinaUziv nactiSkupinu(DBGuid sessionId, DBGuid id) {
			cSkupinaUziv tmp = new cSkupinaUziv(sessionId);
			return (cSkupinaUziv)tmp.ClientLoad(id.ToString());
		}

		private cUzivatel nactiUzivatele(DBGuid sessionId, DBGuid id) {
			// Refuses to load a user whose id reference is null and throws an information
			// exception instead.
			if (id == null) {
				throw new OnlyInformationException("nelze načíst uživatele s id null");
			}
			cUzivatel tmp = new cUzivatel(sessionId);
			cUzivatel ret = (cUzivatel)tmp.ClientLoad(id.ToString());
			return ret;
		}
		#endregion

		#region Konstruktory
		/// <summary>
		/// This constructor is private; outside code has to supply a session id.
		/// </summary>
		private cUzivatelSkupina() { }

		public cUzivatelSkupina(DBGuid sId)
			: base(sId) {
		}
		#endregion

		#region Název objektu na serveru

		public override string SQLObjectName {
			get {
				return "cUzivatelSkupina";
			}
		}
		#endregion

		#region Blok s deklarací metod pro modelování

		public void SetPropertiesFromDataRow(System.Data.DataRow dr, params Properties[] propertiesToSet) {
			this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}

		#endregion

		#region Blok s implementací metod definovaných v SmallBaseObject (na straně serveru)
		/// <summary>
		/// Fills the fields straight from the row, without the access checks.
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr) {
			cUzivatel_id = (DBGuid)dr["cUzivatel_id"].ToString();
			cSkupinaUziv_id = (DBGuid)dr["cSkupinaUziv_id"].ToString();

		}

		/// <summary>
		/// Writes the raw fields to the row, bypassing the getters and their AccessDeny
		/// substitution.
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr) {
			dr["cUzivatel_id"] = cUzivatel_id.Value;
			dr["cSkupinaUziv_id"] = cSkupinaUziv_id.Value;
		}

		/// <summary>
		/// Metoda která vrací informaci zda je objekt modelovaný nebo ne
		/// </summary>
		public override bool JeToModelovanyObjekt {
			get { return true; }
		}
		#endregion

		#region Metody poskytnuté zvenčí

		/// <summary>
		/// Metoda, která vrací seznam vybraných záznamů
		/// </summary>
		/// <param name="sId">GUID sessions</param>
		/// <param name="_where">Klauzule WHERE SQL dotazu</param>
		/// <param name="_addp">Další možné parametry (volitelné)</param>
		/// <returns>Seznam</returns>
		public static List<cUzivatelSkupina> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
			cUzivatelSkupina tmp = new cUzivatelSkupina(sId);
			return tmp.LoadToList<cUzivatelSkupina>(_where, _addp);
		}

		/// <summary>
		/// Metoda, která načte záznamy z datového úložiště do seznamu cUzivatelSkupina objektů.
		/// </summary>
		/// <param name="sId">GUID session.</param>
		/// <param name="expression">Výraz, který vymezuje podmínky načtených záznamů, na základě kterých bude vytvořena where klausule.</param>
		/// <param name="_addp">Parameter pro třídu CYVETODataProviderParameters, umožňující zadat statement pro objekt SqlCommand ve vlastnosti CYVETODataProviderParameters. StatementProSqlCommand.</param>
		/// <returns>Načtený seznam cUzivatelSkupina objektů.</returns>
		public static List<cUzivatelSkupina> LoadToList(DBGuid sId, Expression<Func<cUzivatelSkupina, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
			string where;
			where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			var tmp = new cUzivatelSkupina(sId);
			return tmp.LoadToList<cUzivatelSkupina>(where, _addp);
		}

		/// <summary>
		/// Metoda, která načte záznamy z datového úložiště za pomocí SQl příkazu COUNT do seznamu cUzivatelSkupina objektů.
		/// </summary>
		/// <param name="sId">GUID session.</param>
		/// <param name="expression">Výraz, který vymezuje podmínky načtených záznamů, na základě kterých bude vytvořena where klausule.</param>
		/// <param name="parameters">Parametr pro třídu CYVETODataProviderParameters, umožňující zadat statement pro objekt SqlCommand ve vlastnosti CYVETODataProviderParameters. StatementProSqlCommand.</param>
		/// <returns>Načtený počet objektů.</returns>
		public static int GetRecordsCount(DBGuid sId, Expression<Func<cUzivatelSkupina, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Counts with a SELECT COUNT and does not load any objects.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cUzivatelSkupina(sId).SQLObjectName, sId, where, parameters);
		}

		/// <summary>
		/// Metoda, která ověřuje jestli existuje ve vybraném datovém úložišti objekt který odpovídá danému předpisu (výrazu).
		/// </summary>
		/// <param name="sId">GUID session.</param>
		/// <param name="expression">Výraz, který vymezuje podmínky, které načtený objekt musí splňovat, na základě kterých bude vytvořena where klausule.</param>
		/// <param name="parameters">Parametr pro třídu CYVETODataProviderParameters, umožňující zadat statement pro objekt SqlCommand ve vlastnosti CYVETODataProviderParameters. StatementProSqlCommand.</param>
		/// <returns>Příznak, zda ve vybraném datovém úložišti existuje objekt odpovídající danému výrazu.</returns>
		public static bool ExistsRecords(DBGuid sId, Expression<Func<cUzivatelSkupina, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
			// Runs a full count and compares it with zero.
			return cUzivatelSkupina.GetRecordsCount(sId, expression, parameters) > 0;
		}

		/// <summary>
		/// Metoda, která načte nejvýše jeden záznam z datového úložiště do cUzivatelSkupina objektu.
		/// </summary>
		/// <param name="sId">GUID session.</param>
		/// <param name="expression">Výraz, který vymezuje podmínky načteného záznamu, na základě kterých bude vytvořena where klausule.</param>
		/// <param name="parameters">Parametr, který umožňuje nastavit parametry připojení k datovostému úložišti, nastavit způsob zabezpečení spojení s databází, nastavit databázovou operaci pro správu transakcí.</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">Čitelný a srozumitelný text předaný uživateli MessageBoxem, v případě, že pro daný výraz je načteno více než jeden záznam.</param>
		/// <returns>cUzivatelSkupina objekt nebo null, v případě, že splňující objekt neexistuje.</returns>
		public static cUzivatelSkupina GetSingleOrNull(DBGuid sId, Expression<Func<cUzivatelSkupina, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null) {
			string where;
			where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

			cUzivatelSkupina tmp = new cUzivatelSkupina(sId);

			return tmp.GetSingleOrNull<cUzivatelSkupina>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		/// <summary>
		/// Metoda, která načte záznamy z datového úložiště do cUzivatelSkupina objektu.
		/// </summary>
		/// <param name="sId">GUID session.</param>
		/// <param name="expression">Výraz, který vymezuje podmínky, které načtený objekt musí splňovat, na základě kterých bude vytvořena where klausule.</param>
		/// <param name="parameters">Parametr, který umožňuje nastavit parametry připojení k datovostému úložišti, nastavit způsob zabezpečení spojení s databází, nastavit databázovou operaci pro správu transakcí.</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">Čitelný a srozumitelný text předaný uživateli MessageBoxem, v případě, že pro daný výraz je načteno více než jeden záznam.</param>
		/// <param name="textProNullOnlyMessageBoxException">Čitelný a srozumitelný text předaný uživateli MessageBoxem, v případě, že pro daný výraz není načten ani jeden splňující záznam.</param>
		/// <returns>cUzivatelSkupina objekt nebo null, v případě, že splňující objekt neexistuje.</returns>
		public static cUzivatelSkupina GetSingle(DBGuid sId, Expression<Func<cUzivatelSkupina, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
			string where;
			where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

			cUzivatelSkupina tmp = new cUzivatelSkupina(sId);

			return tmp.GetSingle<cUzivatelSkupina>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}
		#endregion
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
			/// Konstanta pro práci s vlastností CUzivatel_id.
			/// </summary>
			CUzivatel_id,
			/// <summary>
			/// Konstanta pro práci s vlastností CSkupinaUziv_id.
			/// </summary>
			CSkupinaUziv_id
		}

		public DBGuid CUzivatel_id {
			set {
				// Throws only for a real change made without write right; an unchanged value or
				// the AccessDeny marker passes through.
				if ( !IsAccessWrite("cUzivatel_id") && value != (DBGuid)(DBGuid)DBGuid.AccessDeny && !cUzivatel_id.Equals(value) ) {
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUzivatelSkupina/cUzivatel_id)");
				}
				// Without write right the assignment is skipped quietly.
				if ( IsAccessWrite("cUzivatel_id") ) {
					cUzivatel_id = value; 
				}
			} get {
				if ( IsAccessRead("cUzivatel_id") ) return cUzivatel_id; else return (DBGuid)DBGuid.AccessDeny;
			}
		}

		public DBGuid CSkupinaUziv_id {
			set {
				// Works the same way as the CUzivatel_id setter: it throws only for a real change
				// made without write right.
				if ( !IsAccessWrite("cSkupinaUziv_id") && value != (DBGuid)(DBGuid)DBGuid.AccessDeny && !cSkupinaUziv_id.Equals(value) ) {
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUzivatelSkupina/cSkupinaUziv_id)");
				}
				if ( IsAccessWrite("cSkupinaUziv_id") ) {
					cSkupinaUziv_id = value; 
				}
			} get {
				// Without read right the getter returns the AccessDeny marker.
				if ( IsAccessRead("cSkupinaUziv_id") ) return cSkupinaUziv_id; else return (DBGuid)DBGuid.AccessDeny;
			}
		}
		#endregion
	}
}
