using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.SqlServer.Server;
using Sys = CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using System.Windows;
using System.Linq.Expressions;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using static CYVETO.MileRio.CYVETODataCommunication;
using Ciselniky = CYVETO.EDS.Ciselniky;
using Base = CYVETO.EDS.Base;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Objekt katalogu bank
    /// </summary>
    [Serializable]
    public class cKodyBanky : Base.cIsprofinCommunication, IPlatnostOdDo
    {

        #region zakazane_metody

        /// <summary>
        /// kontroly před uložením objektu - validace
        /// </summary>
        public override void CheckBeforeSave()
        {
            // Base validation runs first, so its messages take precedence over the bank-specific
            // rules below.
            base.CheckBeforeSave();

            // Abbreviation rule: fewer than 4 characters blocks the save, so a 3-letter
            // abbreviation is rejected and a 4-letter one passes. This runs after the base checks,
            // so a base failure is reported first.
            if (zkratka.Length < 4)
            {
                throw new OnlyMessageBoxException("Zkratka banky musí mít minimálně 4 znaky.");
            }

            // SWIFT is optional. A null value skips the check, but a value of 1 to 7 characters
            // blocks the save. An 8-character code passes, and so does an 11-character one.
            if (!swift.IsNull && swift.Length < 8)
            {
                throw new OnlyMessageBoxException("SWIFT kód musí mít minimálně 8 znaků.");
            }

        }

        #endregion

        #region privatni

        #region atributy

        /// <summary>
        /// Kód banky
        /// </summary>
        private DBString kodBanky;

        /// <summary>
        /// Swift kód
        /// </summary>
        private DBString swift;

        /// <summary>
        /// Název
        /// </summary>
        private DBString nazev;

        /// <summary>
        /// Zkratka banky
        /// </summary>
        private DBString zkratka;

        /// <summary>
        /// Platnost od
        /// </summary>
        private DBDateTime platnostOd;

        /// <summary>
        /// Platnost do
        /// </summary>
        private DBDateTime platnostDo;

        /// <summary>
        /// kód země z katalogu
        /// </summary>
        private DBGuid cStat_id;

        /// <summary>
        /// SMVS - hromadný výpis z účtu
        /// </summary>
        private DBBool smvs;

        #endregion

        #region konstruktory

        /// <summary>
        /// Konstruktor pro serializaci
        /// </summary>
        private cKodyBanky() { }

        /// <summary>
        /// Konstruktor objektu banky
        /// </summary>
        /// <param name="sId">ID objektu</param>
        public cKodyBanky(DBGuid sId)
            : base(sId)
        {
        }

        #endregion

        /// <summary>
        /// Vlastnosti indentifikující objekt (SQL, XML) - sloupce v DB, vlastnosti objektu
        /// </summary>
        public enum Properties
        {

            /// <summary>
            /// The order of these members is the list of columns the generic row mapping handles.
            /// It must match the private fields.
            /// </summary>
            ID,

            /// <summary>
            /// Kód banky
            /// </summary>
            KodBanky,

            /// <summary>
            /// Swift kód
            /// </summary>
            Swift,

            /// <summary>
            /// Název
            /// </summary>
            Nazev,

            /// <summary>
            /// Zkratka banky
            /// </summary>
            Zkratka,

            /// <summary>
            /// Platnost od
            /// </summary>
            PlatnostOd,

            /// <summary>
            /// Platnost do
            /// </summary>
            PlatnostDo,

            /// <summary>
            /// kód země z katalogu
            /// </summary>
            CStat_id,

            /// <summary>
            /// SMVS - hromadný výpis z účtu
            /// </summary>
            Smvs,

        }

        #endregion

        #region public members

        /// <summary>
        /// Objekt odpovídá SQL view [isp_eKodyBanky]
        /// </summary>
        public override string SQLObjectName
        {
            // The name of the SQL object that loading, counting and saving go through.
            get { return "_eKodyBanky"; }
        }

        /// <summary>
        /// Nastavení vlastností načtených dat do objektu
        /// </summary>
        /// <param name="dr">načtený datový řádek</param>
        /// <param name="propertiesToSet">sada vlastností ke zpracování. Pokud není uvedeno, zpracovávají se všechny vlastnosti</param>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            // With no properties listed, all properties are set from the row.
            this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Metoda doplní vlastnosti objektu z předaného datového řádku
        /// </summary>
        /// <param name="dr">datový řádek s načtenou hodnotou</param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Every column is read through ToString and converted by the DB wrapper types. The
            // columns kodBanky through smvs must all exist in the row, or the indexer throws.
            kodBanky = dr["kodBanky"].ToString();
            swift = dr["swift"].ToString();
            nazev = dr["nazev"].ToString();
            zkratka = dr["zkratka"].ToString();
            platnostOd = dr["platnostOd"].ToString();
            platnostDo = dr["platnostDo"].ToString();
            cStat_id = dr["cStat_id"].ToString();
            smvs = dr["smvs"].ToString();
        }

        /// <summary>
        /// metoda doplní hodnotu vlastností z datového řádku na konci Save metody přímo v DB
        /// </summary>
        /// <param name="dr">datový řádek</param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Values are written through .Value, so a null wrapper goes to the row in whatever
            // form the wrapper holds. Column names must match those read on load.
            dr["kodBanky"] = kodBanky.Value;
            dr["swift"] = swift.Value;
            dr["nazev"] = nazev.Value;
            dr["zkratka"] = zkratka.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;
            dr["cStat_id"] = cStat_id.Value;
            dr["smvs"] = smvs.Value;
        }

        /// <summary>
        /// Identifikuje, zda jde o modelový objekt
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Vrací filtrovaný výčet kolekce objektů cKodyBanky ve formě seznamu 
        /// </summary>
        /// <param name="sId">Guid kontextu</param>
        /// <param name="_where">WHERE podmínka bez klíčového slova</param>
        /// <param name="_addp">parametry pro generické načítání</param>
        public static List<cKodyBanky> LoadToList(DBGuid sId, String _where = null, CYVETODataProviderParameters _addp = null)
        {
            return (new cKodyBanky(sId)).LoadToList<cKodyBanky>(_where, _addp);
        }

        /// <summary>
        /// Vrací filtrovaný výčet kolekce objektů cKodyBanky ve formě seznamu 
        /// </summary>
        /// <param name="sId">Guid kontextu</param>
        /// <param name="expression">Lambda expression</param>
        /// <param name="_addp">parametry pro generické načítání</param>
        public static List<cKodyBanky> LoadToList(DBGuid sId, Expression<Func<cKodyBanky, Boolean>> expression, CYVETODataProviderParameters _addp = null)
        {
            // The lambda is translated into SQL WHERE text in the given context before loading.
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            return (new cKodyBanky(sId)).LoadToList<cKodyBanky>(where, _addp);
        }

        /// <summary>
        /// Vrací filtrovaný počet záznamů
        /// </summary>
        /// <param name="sId">Kontext</param>
        /// <param name="expression">Lambda expression</param>
        /// <param name="parameters">parametry pro generické načítání</param>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cKodyBanky, Boolean>> expression, CYVETODataProviderParameters parameters = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            // This counts rows in the same SQL object the loaders use, with the WHERE text built
            // from the expression.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyBanky(sId).SQLObjectName, sId, where, parameters);
        }

        /// <summary>
        /// Vrací filtrovaný existenci záznamů
        /// </summary>
        /// <param name="sId">Kontext</param>
        /// <param name="expression">Lambda expression</param>
        /// <param name="parameters">parametry pro generické načítání</param>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cKodyBanky, Boolean>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Existence is a count greater than zero. A full COUNT runs even when one row would be
            // enough.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Vrací filtrovaný prvek kolekce cKodyBanky
        /// </summary>
        /// <param name="sId">Kontext</param>
        /// <param name="expression">Lambda expression</param>
        /// <param name="parameters">parametry pro generické načítání</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text vyjímky v případě více záznamů v DB</param>
        public static cKodyBanky GetSingleOrNull(DBGuid sId, Expression<Func<cKodyBanky, Boolean>> expression, CYVETODataProviderParameters parameters = null
            , string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            // This returns null when nothing matches. More than one match uses the optional
            // message text.
            return (new cKodyBanky(sId)).GetSingleOrNull<cKodyBanky>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Vrací filtrovaný prvek kolekce cKodyBanky, požaduje alespoň jednu existenci v kolekci
        /// </summary>
        /// <param name="sId">Kontext</param>
        /// <param name="expression">Lambda expression</param>
        /// <param name="parameters">parametry pro generické načítání</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text vyjímky v případě více prvků v kolekci</param>
        /// <param name="textProNullOnlyMessageBoxException">Text vyjímky v případě neexistence požadovaného prvku v kolekci</param>
        public static cKodyBanky GetSingle(DBGuid sId, Expression<Func<cKodyBanky, Boolean>> expression, CYVETODataProviderParameters parameters = null
            , string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            // Unlike GetSingleOrNull, no match is an error here, reported with the second optional
            // message.
            return (new cKodyBanky(sId)).GetSingle<cKodyBanky>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// vždy true - vlastnost Aktual nikde není definována
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            // Always true, because this catalog has no Aktual property to filter on.
            return true;
        }

        #region public properties

        /// <summary>
        /// Kód banky
        /// </summary>
        public DBString KodBanky
        {

            set
            {
                // pravo na zapis?
                if ((!IsAccessWrite("kodBanky")) &&
                    (value != DBString.AccessDeny) &&
                    (!kodBanky.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBanky/kodBanky)");
                }

                // The field changes only with write rights. A write without them never reaches
                // this point unless it was ignored above.
                if (IsAccessWrite("kodBanky"))
                {
                    kodBanky = value;
                }

            }
            get
            {
                // Without read rights the caller gets the AccessDeny marker instead of the stored
                // code. Writing that marker back later is ignored by the setter.
                if (IsAccessRead("kodBanky")) return kodBanky;
                return DBString.AccessDeny;
            }

        }

        /// <summary>
        /// Swift kód
        /// </summary>
        public DBString Swift
        {

            set
            {
                // pravo na zapis?
                if ((!IsAccessWrite("swift")) &&
                    (value != DBString.AccessDeny) &&
                    (!swift.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBanky/swift)");
                }

                if (IsAccessWrite("swift"))
                {
                    swift = value;
                }

            }
            get
            {
                // A hidden SWIFT comes back as AccessDeny, so save-time length checks read the
                // private field rather than this getter.
                if (IsAccessRead("swift")) return swift;
                return DBString.AccessDeny;
            }

        }

        /// <summary>
        /// Název
        /// </summary>
        public DBString Nazev
        {

            set
            {
                // pravo na zapis?
                if ((!IsAccessWrite("nazev")) &&
                    (value != DBString.AccessDeny) &&
                    (!nazev.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBanky/nazev)");
                }

                if (IsAccessWrite("nazev"))
                {
                    nazev = value;
                }

            }
            get
            {
                if (IsAccessRead("nazev")) return nazev;
                return DBString.AccessDeny;
            }

        }

        /// <summary>
        /// Zkratka banky
        /// </summary>
        public DBString Zkratka
        {

            set
            {
                // pravo na zapis?
                if ((!IsAccessWrite("zkratka")) &&
                    (value != DBString.AccessDeny) &&
                    (!zkratka.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBanky/zkratka)");
                }

                if (IsAccessWrite("zkratka"))
                {
                    zkratka = value;
                }

            }
            get
            {
                if (IsAccessRead("zkratka")) return zkratka;
                return DBString.AccessDeny;
            }

        }

        /// <summary>
        /// Platnost od
        /// </summary>
        public DBDateTime PlatnostOd
        {

            set
            {
                // pravo na zapis?
                if ((!IsAccessWrite("platnostOd")) &&
                    (value != DBDateTime.AccessDeny) &&
                    (!platnostOd.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBanky/platnostOd)");
                }

                if (IsAccessWrite("platnostOd"))
                {
                    platnostOd = value;
                }

            }
            get
            {
                if (IsAccessRead("platnostOd")) return platnostOd;
                return DBDateTime.AccessDeny;
            }

        }

        /// <summary>
        /// Platnost do
        /// </summary>
        public DBDateTime PlatnostDo
        {

            set
            {
                // pravo na zapis?
                if ((!IsAccessWrite("platnostDo")) &&
                    (value != DBDateTime.AccessDeny) &&
                    (!platnostDo.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBanky/platnostDo)");
                }

                if (IsAccessWrite("platnostDo"))
                {
                    platnostDo = value;
                }

            }
            get
            {
                if (IsAccessRead("platnostDo")) return platnostDo;
                return DBDateTime.AccessDeny;
            }

        }

        /// <summary>
        /// kód země z katalogu
        /// </summary>
        public DBGuid CStat_id
        {

            set
            {
                // pravo na zapis?
                if ((!IsAccessWrite("cStat_id")) &&
                    (value != DBGuid.AccessDeny) &&
                    (!cStat_id.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBanky/cStat_id)");
                }

                if (IsAccessWrite("cStat_id"))
                {
                    cStat_id = value;
                }

            }
            get
            {
                if (IsAccessRead("cStat_id")) return cStat_id;
                return DBGuid.AccessDeny;
            }

        }

        /// <summary>
        /// SMVS - hromadný výpis z účtu
        /// </summary>
        public DBBool Smvs
        {

            set
            {
                // pravo na zapis?
                if ((!IsAccessWrite("smvs")) &&
                    (value != DBBool.AccessDeny) &&
                    (!smvs.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBanky/smvs)");
                }

                if (IsAccessWrite("smvs"))
                {
                    smvs = value;
                }

            }
            get
            {
                if (IsAccessRead("smvs")) return smvs;
                return DBBool.AccessDeny;
            }

        }
        #endregion

        #endregion
    }
}
