using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.MileRio.Exceptions;
using CYVETO.Sys.SQLUtils;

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
	///<term>CRole_id</term>
	///<description>Tato modelovaná odkazová vlastnost (typ cRole) obsluhuje databázový sloupec cRole_id</description>
	///</item>
	///</list>
	///</summary>
	[Serializable()]
	public class cRoleUzivatel : SmallBaseObject {
		#region Blok s instancemi vlastností
		/// <summary>
		/// Holds the raw user id behind the CUzivatel_id property; the persistence overrides read
		/// and write this field directly, so loading and saving never pass through the access
		/// checks.
		/// </summary>
		private DBGuid cUzivatel_id;
		private DBGuid cRole_id;
		#endregion

		#region Blok s overridy metod SmallBaseObject
		/// <summary>
		/// After the base save has stored the row, a "role assigned" entry is added to the user's
		/// history, using this object's own id.
		/// </summary>
		protected override void ServerSaveMDA() {
			base.ServerSaveMDA();
			// The history entry is written after the base save; if the base save throws, no entry
			// is written.
			ulozZmenyDoHistorieUzivatele(false, ID);
		}

		/// <summary>
		/// Removing the link and writing the "role removed" history entry happen in one
		/// transaction, so if either step fails both are rolled back.
		/// </summary>
		public override void ServerDelete(string guid) {
			BeginTransaction();
			try {
				// The history entry has to be written before the base delete, because it loads the
				// link row by guid to find the user and the role, and after the delete that row is
				// gone.
				ulozZmenyDoHistorieUzivatele(true, guid);
				base.ServerDelete(guid);
				CommitTransaction();
			} catch (System.Exception) {
				RollbackTransaction();
				throw;
			}
		}
		#endregion

		#region Blok s historií uživatele
		/// <summary>
		/// Writes one history row for the user: the table name, the user id as the object id, the
		/// role name as the new value, and the next change number. The flag picks the text "role
		/// assigned" or "role removed".
		/// </summary>
		private void ulozZmenyDoHistorieUzivatele(bool delete, string guid) {
			DBGuid roleId;
			DBGuid uzivatelId;
			DataTable table;

			// If the guid is not this object's id, the link row is loaded afresh by guid;
			// otherwise the ids already in this instance are used.
			if (ID != guid) {
				cRoleUzivatel roleUzivatel;
				roleUzivatel = new cRoleUzivatel(this.SessionId);
				roleUzivatel.ServerLoad(guid);
				roleId = roleUzivatel.CRole_id;
				uzivatelId = roleUzivatel.CUzivatel_id;
			} else {
				roleId = this.CRole_id;
				uzivatelId = this.CUzivatel_id;
			}

			SmallHistoricItem tmpHistItem = new SmallHistoricItem(this.SessionId, "cUzivatelHistorie");
			tmpHistItem.TableName = "cUzivatelSkupina";
			tmpHistItem.IDObjektu = uzivatelId.ToString();

			// Fetches the role row by id so its name can be written into the history.
			table = CYVETODataCommunication.GetDataTableFromDataStore("cRole", SessionId, roleId.ToString());

			// Assumes the role lookup returned at least one row; with an empty table, Rows[0]
			// throws, and inside ServerDelete the transaction is rolled back.
			tmpHistItem.NovaHodnota = table.Rows[0]["nazev"].ToString();
			// The change number is one more than the user's last recorded change, e.g. a last
			// change of 7 gives 8.
			tmpHistItem.PoradoveCisloZmeny = SmallHistoricObjectUtils.GetPosledniZmena(nactiUzivatele(this.SessionId, uzivatelId)) + 1;

			if (!delete) {
				tmpHistItem.Property = "Přiřazení role";
			} else {
				tmpHistItem.Property = "Odebrání role";
			}

			tmpHistItem.ClientSave();
		}

		/// <summary>
		/// Loads the user through ClientLoad so that the user's last change number can be read.
		/// </summary>
		private cUzivatel nactiUzivatele(DBGuid sessionId, DBGuid id) {
			cUzivatel tmp;

			tmp = new cUzivatel(sessionId);
			return (cUzivatel)tmp.ClientLoad(id.ToString());
		}
		#endregion

		#region Konstruktory
		/// <summary>
		/// This constructor is private, so outside code has to go through the constructor that
		/// takes a session id.
		/// </summary>
		private cRoleUzivatel() { }

		public cRoleUzivatel(DBGuid sId)
			: base(sId) {
		}
		#endregion

		#region Název objektu na serveru
		/// <summary>
		/// This is the name of the server object used for loading and counting records.
		/// </summary>
		public override string SQLObjectName {
			get {
				return "cRoleUzivatel";
			}
		}
		#endregion

		#region Blok s deklarací metod pro modelování
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet) {
			this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}
		#endregion

		#region Blok s implementací metod definovaných v SmallBaseObject (na straně serveru)
		/// <summary>
		/// Fills the private fields straight from the row, without the access checks in the public
		/// setters.
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr) {
			cUzivatel_id = (DBGuid)dr["cUzivatel_id"].ToString();
			cRole_id = (DBGuid)dr["cRole_id"].ToString();
		}

		/// <summary>
		/// Writes the private fields to the row, so values reach the database even where the
		/// session has no read right on the properties.
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr) {
			dr["cUzivatel_id"] = cUzivatel_id.Value;
			dr["cRole_id"] = cRole_id.Value;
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
		public static List<cRoleUzivatel> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
			cRoleUzivatel tmp = new cRoleUzivatel(sId);
			return tmp.LoadToList<cRoleUzivatel>(_where, _addp);
		}

		/// <summary>
		/// Metoda, která načte záznamy z datového úložiště do seznamu cRoleUzivatel objektů.
		/// </summary>
		/// <param name="sId">GUID session.</param>
		/// <param name="expression">Výraz, který vymezuje podmínky načtených záznamů, na základě kterých bude vytvořena where klausule.</param>
		/// <param name="_addp">Parameter pro třídu CYVETODataProviderParameters, umožňující zadat statement pro objekt SqlCommand ve vlastnosti CYVETODataProviderParameters. StatementProSqlCommand.</param>
		/// <returns>Načtený seznam cRoleUzivatel objektů.</returns>
		public static List<cRoleUzivatel> LoadToList(DBGuid sId, Expression<Func<cRoleUzivatel, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
			// Turns the expression into an SQL WHERE string and then runs the same load as the
			// string overload.
			string where;
			where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			var tmp = new cRoleUzivatel(sId);
			return tmp.LoadToList<cRoleUzivatel>(where, _addp);
		}

		/// <summary>
		/// Metoda, která načte záznamy z datového úložiště za pomocí SQl příkazu COUNT do seznamu cRoleUzivatel objektů.
		/// </summary>
		/// <param name="sId">GUID session.</param>
		/// <param name="expression">Výraz, který vymezuje podmínky načtených záznamů, na základě kterých bude vytvořena where klausule.</param>
		/// <param name="parameters">Parametr pro třídu CYVETODataProviderParameters, umožňující zadat statement pro objekt SqlCommand ve vlastnosti CYVETODataProviderParameters. StatementProSqlCommand.</param>
		/// <returns>Načtený počet objektů.</returns>
		public static int GetRecordsCount(DBGuid sId, Expression<Func<cRoleUzivatel, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Counts with a SELECT COUNT and does not load any objects.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cRoleUzivatel(sId).SQLObjectName, sId, where, parameters);
		}

		/// <summary>
		/// Metoda, která ověřuje jestli existuje ve vybraném datovém úložišti objekt který odpovídá danému předpisu (výrazu).
		/// </summary>
		/// <param name="sId">GUID session.</param>
		/// <param name="expression">Výraz, který vymezuje podmínky, které načtený objekt musí splňovat, na základě kterých bude vytvořena where klausule.</param>
		/// <param name="parameters">Parametr pro třídu CYVETODataProviderParameters, umožňující zadat statement pro objekt SqlCommand ve vlastnosti CYVETODataProviderParameters. StatementProSqlCommand.</param>
		/// <returns>Příznak, zda ve vybraném datovém úložišti existuje objekt odpovídající danému výrazu.</returns>
		public static bool ExistsRecords(DBGuid sId, Expression<Func<cRoleUzivatel, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
			// Runs a full count and compares it with zero; the count does not stop at the first
			// match.
			return cRoleUzivatel.GetRecordsCount(sId, expression, parameters) > 0;
		}

		/// <summary>
		/// Metoda, která načte nejvýše jeden záznam z datového úložiště do cRoleUzivatel objektu.
		/// </summary>
		/// <param name="sId">GUID session.</param>
		/// <param name="expression">Výraz, který vymezuje podmínky načteného záznamu, na základě kterých bude vytvořena where klausule.</param>
		/// <param name="parameters">Parametr, který umožňuje nastavit parametry připojení k datovostému úložišti, nastavit způsob zabezpečení spojení s databází, nastavit databázovou operaci pro správu transakcí.</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">Čitelný a srozumitelný text předaný uživateli MessageBoxem, v případě, že pro daný výraz je načteno více než jeden záznam.</param>
		/// <returns>cRoleUzivatel objekt nebo null, v případě, že splňující objekt neexistuje.</returns>
		public static cRoleUzivatel GetSingleOrNull(DBGuid sId, Expression<Func<cRoleUzivatel, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null) {
			string where;
			where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

			cRoleUzivatel tmp = new cRoleUzivatel(sId);

			return tmp.GetSingleOrNull<cRoleUzivatel>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		/// <summary>
		/// Metoda, která načte záznamy z datového úložiště do cRoleUzivatel objektu.
		/// </summary>
		/// <param name="sId">GUID session.</param>
		/// <param name="expression">Výraz, který vymezuje podmínky, které načtený objekt musí splňovat, na základě kterých bude vytvořena where klausule.</param>
		/// <param name="parameters">Parametr, který umožňuje nastavit parametry připojení k datovostému úložišti, nastavit způsob zabezpečení spojení s databází, nastavit databázovou operaci pro správu transakcí.</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">Čitelný a srozumitelný text předaný uživateli MessageBoxem, v případě, že pro daný výraz je načteno více než jeden záznam.</param>
		/// <param name="textProNullOnlyMessageBoxException">Čitelný a srozumitelný text předaný uživateli MessageBoxem, v případě, že pro daný výraz není načten ani jeden splňující záznam.</param>
		/// <returns>cRoleUzivatel objekt nebo null, v případě, že splňující objekt neexistuje.</returns>
		public static cRoleUzivatel GetSingle(DBGuid sId, Expression<Func<cRoleUzivatel, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
			string where;
			where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

			cRoleUzivatel tmp = new cRoleUzivatel(sId);

			return tmp.GetSingle<cRoleUzivatel>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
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
			/// Konstanta pro práci s vlastností CRole_id.
			/// </summary>
			CRole_id,
		}

		public DBGuid CUzivatel_id {
			set {
				// Throws only when three things hold at once: the session lacks write right, the
				// value is not AccessDeny, and the value differs from the one stored. Writing back
				// an unchanged value or the AccessDeny marker does nothing.
				if ( !IsAccessWrite("cUzivatel_id") && value != (DBGuid)(DBGuid)DBGuid.AccessDeny && !cUzivatel_id.Equals(value) ) {
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRoleUzivatel/cUzivatel_id)");
				}
				// Without write right the assignment is skipped quietly, so a read-modify-write
				// round trip does not throw.
				if ( IsAccessWrite("cUzivatel_id") ) {
					cUzivatel_id = value; 
				}
			} get {
				// Without read right the getter returns the AccessDeny marker instead of the
				// stored id.
				if ( IsAccessRead("cUzivatel_id") ) return cUzivatel_id; else return (DBGuid)DBGuid.AccessDeny;
			}
		}

		public DBGuid CRole_id {
			set {
				// Works the same way as the CUzivatel_id setter: it throws only for a real change
				// made without write right.
				if ( !IsAccessWrite("cRole_id") && value != (DBGuid)(DBGuid)DBGuid.AccessDeny && !cRole_id.Equals(value) ) {
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRoleUzivatel/cRole_id)");
				}
				if ( IsAccessWrite("cRole_id") ) {
					cRole_id = value; 
				}
			} get {
				// Without read right the getter returns the AccessDeny marker.
				if ( IsAccessRead("cRole_id") ) return cRole_id; else return (DBGuid)DBGuid.AccessDeny;
			}
		}
		#endregion
	}
}
