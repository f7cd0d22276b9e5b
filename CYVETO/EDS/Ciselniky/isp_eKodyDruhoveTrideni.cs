using System;
using System.Collections.Generic;

using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using CYVETO.MileRio.Interfaces;
using System.Linq;
using CYVETO.Sys.SQLUtils;
using System.Data;

using CYVETODataProviderParameters = CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters;
using System.Runtime.Serialization.Formatters.Binary;

namespace CYVETO.EDS.Ciselniky {
    [Serializable]
    public class isp_eKodyDruhoveTrideni : CYVETO.MileRio.SmallHistoricObject,
        CYVETO.MileRio.IPlatnostOdDo {

        public enum Properties {
            ID,
            KodPolozky,
            NazevPolozky,
            Uroven,
            Rok,
            EKodyDruhoveTrideni_id,
            EKodySystemovyRok_id,
            PlatnostOd,
            PlatnostDo,
            CUcel_id
        }

        DBString kodPolozky;
        DBString nazevPolozky;
        DBInt uroven;
        DBInt rok;
        DBGuid eKodyDruhoveTrideni_id;
        DBGuid eKodySystemovyRok_id;
        DBDateTime platnostOd;
        DBDateTime platnostDo;
        DBGuid cUcel_id;
        DBGuid cUcetniRok_id;

        /// <summary>
        /// This constructor is parameterless and private, so it is never called from outside the
        /// class. Public creation always goes through the constructor that takes the scope ID.
        /// </summary>
        private isp_eKodyDruhoveTrideni() { }

        public isp_eKodyDruhoveTrideni(DBGuid sId) : base(sId) { }


        /// <summary>
        /// This name is used both for loading and, in GetRecordsCount, as the object counted.
        /// Renaming it changes both.
        /// </summary>
        public override string SQLObjectName {
            get {
                return "isp_eKodyDruhoveTrideni";
            }
        }


        /// <summary>
        /// Only members named in propertiesToSet are taken from the row. The base class does the
        /// work, keyed by the Properties enum.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr,
            params Properties[] propertiesToSet) {
            base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Every column is read through ToString and then cast to its DB wrapper type. The
        /// conversion from text, including the empty text that a DBNull cell yields, is left to
        /// those casts. The column names must match the view named by SQLObjectName.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr) {
            // These assignments go straight to the fields and bypass the property setters, so
            // loading is not subject to access rights.
            kodPolozky = (DBString)dr["kodPolozky"].ToString();
            nazevPolozky = (DBString)dr["nazevPolozky"].ToString();
            uroven = (DBInt)dr["uroven"].ToString();
            rok = (DBInt)dr["rok"].ToString();
            eKodyDruhoveTrideni_id = (DBGuid)dr["eKodyDruhoveTrideni_id"].ToString();
            eKodySystemovyRok_id = (DBGuid)dr["eKodySystemovyRok_id"].ToString();
            platnostOd = (DBDateTime)dr["platnostOd"].ToString();
            platnostDo = (DBDateTime)dr["platnostDo"].ToString();
            cUcel_id = (DBGuid)dr["cUcel_id"].ToString();
            cUcetniRok_id = (DBGuid)dr["cUcetniRok_id"].ToString();
        }


        /// <summary>
        /// Fields are written directly, so values whose read access is denied are still saved. The
        /// column names mirror those in FillPropertiesFromDataRowAfterLoadMDA.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr) {
            dr["kodPolozky"] = kodPolozky.Value;
            dr["nazevPolozky"] = nazevPolozky.Value;
            dr["uroven"] = uroven.Value;
            dr["rok"] = rok.Value;
            dr["eKodyDruhoveTrideni_id"] = eKodyDruhoveTrideni_id.Value;
            dr["eKodySystemovyRok_id"] = eKodySystemovyRok_id.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;
            dr["cUcel_id"] = cUcel_id.Value;
            dr["cUcetniRok_id"] = cUcetniRok_id.Value;
        }


        /// <summary>
        /// This marks the type as a modelled object for the base class.
        /// </summary>
        public override bool JeToModelovanyObjekt {
            get {
                return true;
            }
        }


        #region Load To List Methods

        /// <summary>
        /// Naplní seznam objekty isp_eKodyDruhoveTrideni na základě SQL klausule where.
        /// </summary>        
        /// <param name="sId">CYVETO ID to istit db scope. Set type to DBGuid.Empty to take the current CYVETO ID from context.</param>
        /// <param name="_where">SQL where klausule</param>
        /// <param name="_addp">Umožňuje uložit dodatečné informace pro časově náročné operace.</param>
        public static List<isp_eKodyDruhoveTrideni> LoadToList(DBGuid sId,
            string _where = null, CYVETODataProviderParameters _addp = null) {
            return new isp_eKodyDruhoveTrideni(sId).LoadToList<isp_eKodyDruhoveTrideni>(_where, _addp);
        }

        /// <summary>
        /// Naplní seznam objekty isp_eKodyDruhoveTrideni na základě datové tabulky.
        /// </summary>        
        /// <param name="sId">CYVETO ID to istit db scope. Set type to DBGuid.Empty to take the current CYVETO ID from context.</param>
        /// <param name="dataTable">Datová tabulka</param>
        public static List<isp_eKodyDruhoveTrideni> LoadToList(DBGuid sId, DataTable dataTable) {

            return new isp_eKodyDruhoveTrideni(sId).LoadToList<isp_eKodyDruhoveTrideni>(dataTable);
        }

        /// <summary>
        /// Naplní seznam objekty isp_eKodyDruhoveTrideni na základě výrazu LINQ.
        /// </summary>        
        /// <param name="sId">CYVETO ID to istit db scope. Set type to DBGuid.Empty to take the current CYVETO ID from context.</param>
        /// <param name="expression">LINQ expression</param>  
        /// <param name="_addp">Umožňuje uložit dodatečné informace pro časově náročné operace.</param>      
        public static List<isp_eKodyDruhoveTrideni> LoadToList(DBGuid sId,
            System.Linq.Expressions.Expression<Func<isp_eKodyDruhoveTrideni, bool>> expression, CYVETODataProviderParameters _addp = null) {
            // The LINQ expression is translated to an SQL where clause before loading. It is
            // translated in the same sId scope that the instance below uses.
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new isp_eKodyDruhoveTrideni(sId).LoadToList<isp_eKodyDruhoveTrideni>(where, _addp);
        }
        #endregion

        #region GetRecordsCount
        /// <summary>
        /// Vrátí počet záznamů získaných ze zdroje dat. Používá short ověření oprávnění.
        /// </summary>
        /// <param name="sId">SSWID</param>
        /// <param name="expression">LINQ expression</param>
        /// <param name="parameters">Parametry dotazu</param>
        /// <returns>Počet záznamů</returns>
        public static int GetRecordsCount(DBGuid sId,
            System.Linq.Expressions.Expression<Func<isp_eKodyDruhoveTrideni, bool>> expression
            , CYVETODataProviderParameters parameters = null) {
            // The count is computed at the data source from the translated where clause, without
            // loading any objects.
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            string sqlName = new isp_eKodyDruhoveTrideni(sId).SQLObjectName;
            return MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
                            sqlName, sId, where, parameters);
        }

        /// <summary>
        /// Vrací true, pokud existuje seznam objektů isp_eKodyDruhoveTrideni získaných ze zdroje dat.
        /// </summary>
        /// <param name="sId">SSWID</param>
        /// <param name="expression">LINQ expression</param>
        /// <param name="parameters">Parametry dotazu</param>
        /// <returns>true/false</returns>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<isp_eKodyDruhoveTrideni, bool>> expression, CYVETODataProviderParameters parameters = null) {

            // The count is computed first, so the cost of this check is that of a full count.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }
        #endregion

        #region Select Single Methods

        /// <summary>
        /// Vrátí objekt typu isp_eKodyDruhoveTrideni na základě LINQ. Pokud selže, tak ve variantě OrNull
        /// vrátí null a v druhé variantě vyvolá výjimku.
        /// </summary>       
        /// <param name="sId">CYVETO ID to istit db scope. Set type to DBGuid.Empty to take the current CYVETO ID from context.</param>
        /// <param name="expression">LINQ expression</param>
        /// <param name="parameters">Parametry dotazu</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Pokud najde více než 1 záznam,vyhodí do této property nastavenýtext ve výjimce typu OnlyMessageBoxException. Pokud není nastavena, pak se do textu zapíše systémový text generické výjimky.</param>
        /// <returns></returns>
        public static isp_eKodyDruhoveTrideni GetSingleOrNull(DBGuid sId,
            System.Linq.Expressions.Expression<Func<isp_eKodyDruhoveTrideni, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null) {
            // The multiple-match case is reported using the text in
            // textProViceZaznamuOnlyMessageBoxException. When that text is null, a generic system
            // message is used instead.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new isp_eKodyDruhoveTrideni(sId).GetSingleOrNull<isp_eKodyDruhoveTrideni>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Vrátí objekt typu isp_eKodyDruhoveTrideni na základě LINQ. Pokud selže, tak ve variantě OrNull
        /// vrátí null a v druhé variantě vyvolá výjimku.
        /// </summary>        
        /// <param name="sId">CYVETO ID to istit db scope. Set type to DBGuid.Empty to take the current CYVETO ID from context.</param>
        /// <param name="expression">LINQ expression</param>
        /// <param name="parameters">Parametry dotazu</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Pokud najde více než 1 záznam,vyhodí do této property nastavenýtext ve výjimce typu OnlyMessageBoxException. Pokud není nastavena, pak se do textu zapíše systémový text generické výjimky.</param>
        /// <param name="textProNullOnlyMessageBoxException">Pokud nenajde žádný záznam, vyhodí do této property nastavený text ve výjimce typu OnlyMessageBoxException. Pokud není nastavena, pak se do textu výjimky zapíše syatémový text generické výjimky.</param>
        /// <returns></returns>
        public static isp_eKodyDruhoveTrideni GetSingle(DBGuid sId,
            System.Linq.Expressions.Expression<Func<isp_eKodyDruhoveTrideni, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
            // Unlike GetSingleOrNull, a missing record also raises an exception here.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new isp_eKodyDruhoveTrideni(sId).GetSingle<isp_eKodyDruhoveTrideni>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #endregion


        #region Expression IsAktual

        /// <summary>
        /// Posoudí aktuálnost objektu typu isp_eKodyDruhoveTrideni; vždy vrací true.
        /// </summary>
        public bool CYVETOExpressionIsAktual() {
            // This returns true without any check, so every record counts as current.
            return true;
        }
        #endregion

        /// <summary>
        /// Kód položky.
        /// </summary>
        public DBString KodPolozky {
            get {
                // Without read access the getter returns the AccessDeny marker, never the stored
                // value. Callers must compare against DBString.AccessDeny before using the result
                // as data.
                if (this.IsAccessRead("kodPolozky"))
                    return kodPolozky;
                else return DBString.AccessDeny;
            }
            set {

                // The setter throws only when all three hold: the caller lacks write access, the
                // value is not the AccessDeny marker, and it differs from the stored value. A
                // value read under denied access comes back as AccessDeny, so writing it back is a
                // silent no-op. Writing back an unchanged value is also a silent no-op.
                if ((!this.IsAccessWrite("kodPolozky")
                && value != DBString.AccessDeny)
                && (!kodPolozky.Equals(value))) {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. " +
                        "(isp_eKodyDruhoveTrideni/kodPolozky)");
                }

                // Without write access nothing is stored, even when the check above let the call
                // pass. The field keeps its loaded value, so
                // FillDataRowFromPropertiesBeforeSaveMDA writes the old value back.
                if (this.IsAccessWrite("kodPolozky"))
                    kodPolozky = value;
            }
        }

        /// <summary>
        /// Název položky.
        /// </summary>
        public DBString NazevPolozky {
            get {
                if (this.IsAccessRead("nazevPolozky"))
                    return nazevPolozky;
                else return DBString.AccessDeny;
            }
            set {

                // This follows the same rule as KodPolozky. Assigning AccessDeny or the current
                // value never throws, whatever the rights.
                if ((!this.IsAccessWrite("nazevPolozky")
                && value != DBString.AccessDeny)
                && (!nazevPolozky.Equals(value))) {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. " +
                        "(isp_eKodyDruhoveTrideni/nazevPolozky)");
                }

                if (this.IsAccessWrite("nazevPolozky"))
                    nazevPolozky = value;
            }
        }

        /// <summary>
        /// Úroveň.
        /// </summary>
        public DBInt Uroven {
            get {
                if (this.IsAccessRead("uroven"))
                    return uroven;
                else return DBInt.AccessDeny;
            }
            set {

                // This follows the same rule as KodPolozky. A denied read yields DBInt.AccessDeny,
                // and passing that back here does not throw.
                if ((!this.IsAccessWrite("uroven")
                && value != DBInt.AccessDeny)
                && (!uroven.Equals(value))) {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. " +
                        "(isp_eKodyDruhoveTrideni/uroven)");
                }

                if (this.IsAccessWrite("uroven"))
                    uroven = value;
            }
        }

        /// <summary>
        /// Rok.
        /// </summary>
        public DBInt Rok {
            get {
                if (this.IsAccessRead("rok"))
                    return rok;
                else return DBInt.AccessDeny;
            }
            set {

                // This follows the same rule as KodPolozky. A denied read yields DBInt.AccessDeny,
                // and passing that back here does not throw.
                if ((!this.IsAccessWrite("rok")
                && value != DBInt.AccessDeny)
                && (!rok.Equals(value))) {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. " +
                        "(isp_eKodyDruhoveTrideni/rok)");
                }

                if (this.IsAccessWrite("rok"))
                    rok = value;
            }
        }

        public DBGuid EKodyDruhoveTrideni_id {
            get {
                if (this.IsAccessRead("eKodyDruhoveTrideni_id"))
                    return eKodyDruhoveTrideni_id;
                else return DBGuid.AccessDeny;
            }
            set {

                // This follows the same rule as KodPolozky, using DBGuid.AccessDeny as the marker.
                if ((!this.IsAccessWrite("eKodyDruhoveTrideni_id")
                && value != DBGuid.AccessDeny)
                && (!eKodyDruhoveTrideni_id.Equals(value))) {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. " +
                        "(isp_eKodyDruhoveTrideni/eKodyDruhoveTrideni_id)");
                }

                if (this.IsAccessWrite("eKodyDruhoveTrideni_id"))
                    eKodyDruhoveTrideni_id = value;
            }
        }

        public DBGuid EKodySystemovyRok_id {
            get {
                if (this.IsAccessRead("eKodySystemovyRok_id"))
                    return eKodySystemovyRok_id;
                else return DBGuid.AccessDeny;
            }
            set {

                // This follows the same rule as KodPolozky, using DBGuid.AccessDeny as the marker.
                if ((!this.IsAccessWrite("eKodySystemovyRok_id")
                && value != DBGuid.AccessDeny)
                && (!eKodySystemovyRok_id.Equals(value))) {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. " +
                        "(isp_eKodyDruhoveTrideni/eKodySystemovyRok_id)");
                }

                if (this.IsAccessWrite("eKodySystemovyRok_id"))
                    eKodySystemovyRok_id = value;
            }
        }

        /// <summary>
        /// Datum a čas platnosti OD
        /// </summary>
        public DBDateTime PlatnostOd {
            get {
                if (this.IsAccessRead("platnostOd"))
                    return platnostOd;
                else return DBDateTime.AccessDeny;
            }
            set {

                // This follows the same rule as KodPolozky. Because of the equality test,
                // re-setting the same date does not throw even without write rights.
                if ((!this.IsAccessWrite("platnostOd")
                && value != DBDateTime.AccessDeny)
                && (!platnostOd.Equals(value))) {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. " +
                        "(isp_eKodyDruhoveTrideni/platnostOd)");
                }

                if (this.IsAccessWrite("platnostOd"))
                    platnostOd = value;
            }
        }

        /// <summary>
        /// Datum a čas platnosti DO
        /// </summary>
        public DBDateTime PlatnostDo {
            get {
                if (this.IsAccessRead("platnostDo"))
                    return platnostDo;
                else return DBDateTime.AccessDeny;
            }
            set {

                // This follows the same rule as KodPolozky. Because of the equality test,
                // re-setting the same date does not throw even without write rights.
                if ((!this.IsAccessWrite("platnostDo")
                && value != DBDateTime.AccessDeny)
                && (!platnostDo.Equals(value))) {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. " +
                        "(isp_eKodyDruhoveTrideni/platnostDo)");
                }

                if (this.IsAccessWrite("platnostDo"))
                    platnostDo = value;
            }
        }

        /// <summary>
        /// Účel.
        /// </summary>
        public DBGuid CUcel_id {
            get {
                if (this.IsAccessRead("cUcel_id"))
                    return cUcel_id;
                else return DBGuid.AccessDeny;
            }
            set {

                // This follows the same rule as KodPolozky, using DBGuid.AccessDeny as the marker.
                if ((!this.IsAccessWrite("cUcel_id")
                && value != DBGuid.AccessDeny)
                && (!cUcel_id.Equals(value))) {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. " +
                        "(isp_eKodyDruhoveTrideni/cUcel_id)");
                }

                if (this.IsAccessWrite("cUcel_id"))
                    cUcel_id = value;
            }
        }

        /// <summary>
        /// Účetní rok.
        /// </summary>
        public DBGuid CUcetniRok_id {
            get {
                if (this.IsAccessRead("cUcetniRok_id"))
                    return cUcetniRok_id;
                else return DBGuid.AccessDeny;
            }
            set {

                // This follows the same rule as KodPolozky, using DBGuid.AccessDeny as the marker.
                if ((!this.IsAccessWrite("cUcetniRok_id")
                && value != DBGuid.AccessDeny)
                && (!cUcetniRok_id.Equals(value))) {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. " +
                        "(isp_eKodyDruhoveTrideni/cUcetniRok_id)");
                }

                if (this.IsAccessWrite("cUcetniRok_id"))
                    cUcetniRok_id = value;
            }
        }

    }
}
