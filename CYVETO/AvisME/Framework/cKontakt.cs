/*
 * Represents one cKontakt row as seven wrapper-typed fields plus the ID kept by the base class,
 * and moves those fields between a DataRow and the object in both directions under the same seven
 * column names. Static query helpers turn a LINQ predicate into a SQL WHERE string with
 * CYVETOExpressionVisitorForLoadToList.GetSQLWhere. They pass it, with the caller's sId, to
 * inherited load or count methods on a new instance. Public properties guard every read and write
 * with IsAccessRead and IsAccessWrite, keyed by the column name. The row-mapping overrides read
 * and write the fields directly.
 */
namespace CYVETO.AvisME.Framework {
    using CYVETO.MileRio;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq.Expressions;
    using CYVETO.MileRio.Exceptions;

    #region Shortcuts
    using DDouble = System.Nullable<double>;
    using Guid = System.String;
    #endregion Shortcuts

    #region ENUM

    #endregion ENUM

    #region DELEGATE

    #endregion DELEGATE

    [Serializable]
    public class cKontakt : SmallHistoricObject, IPlatnostOdDo {

        #region Fields
        /// <summary>
        /// Raw values with no access filtering. The properties below return AccessDeny in place of
        /// these when reading is denied, but the row-mapping overrides read and write them as they
        /// are.
        /// </summary>
        private DBString kontakt;
        private DBString poznamka;
        private DBGuid cDruhKontaktu_id;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        private DBGuid idObjektu;
        private DBString cObjectName;
        #endregion Fields


        #region Structures -- není definováno
        #endregion Structures
        #region Properties
        /// <summary>
        /// SQLObjectName
        /// </summary>
        public override string SQLObjectName {
            get {
                // GetRecordsCount reads this value from a new instance and passes it as the object
                // name of its count query.
                return "cKontakt";
            }
        }

        #endregion Properties

        #region Constructors
        private cKontakt() {
        }

        /// <summary>
        /// Only hands sId to the base class. The static helpers build a temporary instance with it
        /// just to reach the instance-level load methods.
        /// </summary>
        public cKontakt(DBGuid sId)
            : base(sId) {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Nastaví (načte) vlastnosti z DataRow
        /// </summary>
        /// <param name="dr">Načítaný datarow</param>
        /// <param name="propertiesToSet">Vlastnosti, které mají být nastaveny, pokud nejsou uvedeny, nastaví se všechny</param>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            // Calls the inherited generic overload with this class's Properties enum as the type
            // argument, so callers pick members such as Properties.Kontakt. Choosing which members
            // to set happens in that base method.
            this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr) {
			// Each column is read with ToString and assigned through the wrapper type's conversion
			// from string, so a DBNull column arrives as an empty string. An absent column name
			// makes the DataRow indexer throw ArgumentException, and the fields after it are not
			// set.
			kontakt = dr["kontakt"].ToString();
			poznamka = dr["poznamka"].ToString();
			cDruhKontaktu_id = dr["cDruhKontaktu_id"].ToString();
			platnostOd = dr["platnostOd"].ToString();
			platnostDo = dr["platnostDo"].ToString();
			idObjektu = dr["idObjektu"].ToString();
			cObjectName = dr["cObjectName"].ToString();
		}


        
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr) {
            // Writes each field's Value under the same column name the load uses. Because the
            // fields are used directly, no access check applies here, and a value that a getter
            // would hide is still saved.
            dr["kontakt"] = kontakt.Value;
            dr["poznamka"] = poznamka.Value;
            dr["cDruhKontaktu_id"] = cDruhKontaktu_id.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;
            dr["idObjektu"] = idObjektu.Value;
            dr["cObjectName"] = cObjectName.Value;
        }


        /// <summary>
        /// Rika, jestli objekt podporuje predani na server / ulozeni vykonano na serveru/
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            get
            {
                return true;
            }
        }
        #region Loads

        /// <summary>
        /// Loads
        /// </summary>
        /// <param name="_where">SQLWhere</param>
        /// <returns>Data fill cKontakt  by _where Where</returns>
        public static List<cKontakt> LoadToList(DBGuid sId, string _where = null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
            // The where text goes to the inherited LoadToList unchanged, including null, so any
            // handling of a null filter happens in that method.
            return new cKontakt(sId).LoadToList<cKontakt>(_where, _addp);
        }

        public static List<cKontakt> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cKontakt, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The predicate is turned into SQL text first. The resulting string then takes the
            // same path as in the string overload above.
            string sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            return new cKontakt(sId).LoadToList<cKontakt>(sqlWhere, _addp);
        }

        

        /// <summary>
        /// Zjistí, kolik záznamů vyhovuje zadané WHERE podmínce. Jedná se o rychlý COUNT().
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cKontakt, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            // Counts in the data store by object name, without loading rows. The name comes from
            // SQLObjectName of a new instance, which is always "cKontakt".
            return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKontakt(sId).SQLObjectName, sId, sqlWhere, parameters);
        }


        public static bool ExistsRecords(DBGuid sId, Expression<Func<cKontakt, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // True for any count above zero. For example, 3 matching rows gives 3 > 0 and so true.
            // The full count is still computed first.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }


        public static cKontakt GetSingleOrNull(DBGuid sId,
            Expression<Func<cKontakt, bool>> expression,
            CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            // Both the predicate's SQL and the optional message text pass unchanged to the
            // inherited GetSingleOrNull, which decides what happens on zero or several matches.
            return new cKontakt(sId).GetSingleOrNull<cKontakt>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }


        public static cKontakt GetSingle(DBGuid sId,
            Expression<Func<cKontakt, bool>> expression,
            CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null,
            string textProNullOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            return new cKontakt(sId).GetSingle<cKontakt>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #endregion Loads

        /// <summary>
        /// Verejna metoda pro test, zda je objekt aktualni. Slouzi pro vyhodnoceni WHERE v CYVETO.Sys.CYVETODataTransactionGenerator.
        /// Vraci:
        ///     TRUE: Objekt je aktualni
        /// </summary>
        /// <returns>true, false</returns>
        public bool CYVETOExpressionIsAktual() {
            // Returns true for every instance, whatever its PlatnostOd, PlatnostDo or other fields
            // hold.
            return true;
            
        }

        #region Properties Read/Write

        /// <summary>
        /// Kontakt
        /// </summary>
        public DBString Kontakt {
            set {
                // A write without permission throws only if it would change something: the value
                // must differ both from AccessDeny and from the stored field. Example: with write
                // denied and kontakt holding "A", assigning "A" or DBString.AccessDeny passes
                // silently, while assigning "B" throws OnlyInformationException.
                if (!IsAccessWrite("kontakt") && value != DBString.AccessDeny && !kontakt.Equals(value)) {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cKontakt/kontakt)");
                }

                // With write denied, only the silent cases above reach this point, and they leave
                // the field untouched. With write allowed, the value is stored without any
                // comparison.
                if (IsAccessWrite("kontakt")) {
					kontakt = value;
				}
            }
            get {
                // A denied read returns the AccessDeny sentinel, which the setter accepts without
                // error. If writing is allowed while reading is not, writing that result back
                // stores the sentinel itself in the field.
                if (IsAccessRead("kontakt")) return kontakt; else return DBString.AccessDeny;
            }
        }
        /// <summary>
        /// Poznamka
        /// </summary>
        public DBString Poznamka {
            set {
                if (!IsAccessWrite("poznamka") && value != DBString.AccessDeny && !poznamka.Equals(value)) {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cKontakt/poznamka)");
                }

                if (IsAccessWrite("poznamka")) {
					poznamka = value;
				}
            }
            get {
                if (IsAccessRead("poznamka")) return poznamka; else return DBString.AccessDeny;
            }
        }
        /// <summary>
        /// CDruhKontaktu_id
        /// </summary>
        public DBGuid CDruhKontaktu_id {
            set {
                // Same guard as Kontakt, compared against DBGuid.AccessDeny. The access key is the
                // field name, which is also the column name used for load and save.
                if (!IsAccessWrite("cDruhKontaktu_id") && value != DBGuid.AccessDeny && !cDruhKontaktu_id.Equals(value)) {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cKontakt/cDruhKontaktu_id)");
                }

                if (IsAccessWrite("cDruhKontaktu_id")) {
					cDruhKontaktu_id = value;
				}
            }
            get {
                if (IsAccessRead("cDruhKontaktu_id")) return cDruhKontaktu_id; else return DBGuid.AccessDeny;
            }
        }
        /// <summary>
        /// PlatnostOd
        /// </summary>
        public DBDateTime PlatnostOd {
            set {
                // Same rule for DBDateTime. Whether a value counts as unchanged is decided by
                // Equals on the wrapper type.
                if (!IsAccessWrite("platnostOd") && value != DBDateTime.AccessDeny && !platnostOd.Equals(value)) {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cKontakt/platnostOd)");
                }

                if (IsAccessWrite("platnostOd")) {
					platnostOd = value;
				}
            }
            get {
                if (IsAccessRead("platnostOd")) return platnostOd; else return DBDateTime.AccessDeny;
            }
        }
        /// <summary>
        /// PlatnostDo
        /// </summary>
        public DBDateTime PlatnostDo {
            set {
                if (!IsAccessWrite("platnostDo") && value != DBDateTime.AccessDeny && !platnostDo.Equals(value)) {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cKontakt/platnostDo)");
                }

                if (IsAccessWrite("platnostDo")) {
					platnostDo = value;
				}
            }
            get {
                if (IsAccessRead("platnostDo")) return platnostDo; else return DBDateTime.AccessDeny;
            }
        }
        /// <summary>
        /// IdObjektu
        /// </summary>
        public DBGuid IdObjektu {
            set {
                if (!IsAccessWrite("idObjektu") && value != DBGuid.AccessDeny && !idObjektu.Equals(value)) {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cKontakt/idObjektu)");
                }

                if (IsAccessWrite("idObjektu")) {
					idObjektu = value;
				}
            }
            get {
                if (IsAccessRead("idObjektu")) return idObjektu; else return DBGuid.AccessDeny;
            }
        }
        /// <summary>
        /// CObjectName
        /// </summary>
        public DBString CObjectName {
            set {
                if (!IsAccessWrite("cObjectName") && value != DBString.AccessDeny && !cObjectName.Equals(value)) {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cKontakt/cObjectName)");
                }

                if (IsAccessWrite("cObjectName")) {
					cObjectName = value;
				}
            }
            get {
                if (IsAccessRead("cObjectName")) return cObjectName; else return DBString.AccessDeny;
            }
        }
        #endregion Properties Read/Write
		
		/// <summary>
		/// Property names
		/// </summary>
		public enum Properties {
			/// <summary>
			/// Lists ID first, then the seven mapped members in field order.
			/// SetPropertiesFromDataRow takes these values to choose which members to set.
			/// </summary>
			ID,
			Kontakt,
			Poznamka,
			CDruhKontaktu_id,
			PlatnostOd,
			PlatnostDo,
			IdObjektu,
			CObjectName
		}

        #endregion Methods
    }
}
