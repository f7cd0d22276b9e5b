/*
 * Maps one row of the cSVTestProtokolDetail data object onto twelve typed fields and back, and
 * offers static query helpers for that object. Two overrides copy values between a DataRow and the
 * fields, one after load and one before save. Each static helper builds a temporary instance bound
 * to sId so it can call the generic instance method. The LINQ overloads first turn the expression
 * into SQL where text through CYVETOExpressionVisitorForLoadToList. Every public property checks
 * IsAccessRead or IsAccessWrite for its column. A denied read returns the type's AccessDeny value
 * instead of the stored one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using CYVETODataProviderParameters = CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters;
using Exceptions = CYVETO.MileRio.Exceptions;

namespace CYVETO.AvisME.GlobalniCiselniky
{
    [Serializable]
    public class cSVTestProtokolDetail : SmallBaseObject
    {
        /// <summary>
        /// Backing fields, one per column, named exactly as the columns used in both fill methods;
        /// they are assigned from strings in FillPropertiesFromDataRowAfterLoadMDA, so each wrapper
        /// type must accept a string.
        /// </summary>
        DBGuid cSVTestProtokol_id; 
        DBString popisAkce;
        DBString poznamka;
        /// <summary>
        /// Only this field has an initializer, so a new instance starts with vysledek set to false
        /// while the others keep their type's default.
        /// </summary>
        DBBool vysledek = false;
        DBDateTime trvaniOd;
        DBDateTime trvaniDo;
        DBInt rozsahDat;
        DBGuid cSVTestAkce_id;
        DBInt hodnoceni;
        DBString trvani;
        DBGuid cSVDefiniceTestAkce_id;
        DBString vyberovaKriteria;

        /// <summary>
        /// Passing null, rather than listing members of Properties, hands the choice of which
        /// properties to set to the generic overload.
        /// </summary>
        public override void NactiZDataRow(DataRow dr)
        {
            SetPropertiesFromDataRow(dr, null);
        }

        /// <summary>
        /// Being private, this constructor stops outside code from creating an instance without an
        /// sId, which every static helper below needs.
        /// </summary>
        private cSVTestProtokolDetail() { }

        public cSVTestProtokolDetail(DBGuid sId) : base(sId)
        {
        }

        /// <summary>
        /// Also serves as the table name for the count query in GetRecordsCount, so changing it
        /// changes which object both loading and counting address.
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                return "cSVTestProtokolDetail";
            }
        }

        /// <summary>
        /// Typed entry point that lets callers name the properties to set with the Properties enum
        /// below instead of strings.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Each value goes through ToString and the wrapper's string conversion, so a DBNull column
        /// arrives as an empty string. A row missing any of these twelve column names makes the
        /// DataRow indexer throw ArgumentException before the remaining fields are set.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr) 
        { 
            cSVTestProtokol_id = dr["cSVTestProtokol_id"].ToString();
            popisAkce = dr["popisAkce"].ToString();
            poznamka = dr["poznamka"].ToString();
            vysledek = dr["vysledek"].ToString();
            trvaniOd = dr["trvaniOd"].ToString();
            trvaniDo = dr["trvaniDo"].ToString();
            rozsahDat = dr["rozsahDat"].ToString();
            cSVTestAkce_id = dr["cSVTestAkce_id"].ToString();
            hodnoceni = dr["hodnoceni"].ToString();
            trvani = dr["trvani"].ToString();
            cSVDefiniceTestAkce_id = dr["cSVDefiniceTestAkce_id"].ToString();
            vyberovaKriteria = dr["vyberovaKriteria"].ToString();
        }

        /// <summary>
        /// Writes the same twelve columns from each wrapper's Value; ID is not written here. The
        /// target row's table must contain every one of these column names or the indexer throws.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr)
        {
            dr["cSVTestProtokol_id"] = cSVTestProtokol_id.Value;
            dr["popisAkce"] = popisAkce.Value;
            dr["poznamka"] = poznamka.Value;
            dr["vysledek"] = vysledek.Value;
            dr["trvaniOd"] = trvaniOd.Value;
            dr["trvaniDo"] = trvaniDo.Value;
            dr["rozsahDat"] = rozsahDat.Value;
            dr["cSVTestAkce_id"] = cSVTestAkce_id.Value;
            dr["hodnoceni"] = hodnoceni.Value;
            dr["trvani"] = trvani.Value;
            dr["cSVDefiniceTestAkce_id"] = cSVDefiniceTestAkce_id.Value;
            dr["vyberovaKriteria"] = vyberovaKriteria.Value;
        }

        public override bool JeToModelovanyObjekt
        {
            get
            {
                return true;
            }
        }


        /// <summary>
        /// Seznam objektů dané databázi, nekontroluje historii objektů
        /// </summary>
        /// <param name="_where">Podmínka where</param>
        public static List<cSVTestProtokolDetail> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            // The new instance exists only to carry sId into the generic instance LoadToList;
            // passing null for _where is left to that method to interpret.
            return (new cSVTestProtokolDetail(sId)).LoadToList<cSVTestProtokolDetail>(_where, _addp);
        }


        /// <summary>
        /// Seznam objektů dané databázi, nekontroluje historii objektů
        /// </summary>
        /// <param name="dataTable">Data z dataTable budou importnuta do objektů tohoto typu </param>
        public static List<cSVTestProtokolDetail> LoadToList(DBGuid sId, DataTable dataTable)
        {
            // No query is built here; rows already in dataTable are handed to the generic loader,
            // which turns them into objects of this type.
            return (new cSVTestProtokolDetail(sId)).LoadToList<cSVTestProtokolDetail>(dataTable);
        }

        /// <summary>
        /// Seznam objektů dané databázi, nekontroluje historii objektů
        /// </summary>
        /// <param name="expression">selekce LINQ (where)</param>
        public static List<cSVTestProtokolDetail> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cSVTestProtokolDetail, bool>> expression,
            CYVETODataProviderParameters _addp = null)
        {
            // The expression becomes a SQL where string using sId, then follows the same path as
            // the string overload above. For example, x => x.Hodnoceni == 3 yields a where string
            // that the visitor builds.
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return (new cSVTestProtokolDetail(sId)).LoadToList<cSVTestProtokolDetail>(where, _addp);
        }

        /// <summary>
        /// Vrátí počet záznamů, které vyhovují selekci
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cSVTestProtokolDetail, bool>> expression,
            CYVETODataProviderParameters parameters = null)
        {
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // An instance is created only to read SQLObjectName, keeping the counted table
            // identical to the one used for loading.
            var tableName = (new cSVTestProtokolDetail(sId)).SQLObjectName;

            return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(tableName, sId, where, parameters);
        }

        /// <summary>
        /// Vrátí info, zda některá záznam vyhovuje selekci
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cSVTestProtokolDetail, bool>> expression,
            CYVETODataProviderParameters parameters = null)
        {
            // Runs a full count and compares it with zero, so any count of one or more returns
            // true.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }
            /// <summary>
        /// Vrátí záznam z dané selekce LINQ nebo vrací null, pokud je selekce NULL
        /// </summary>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Pokud je null kontrola neproběhne</param>
        public static cSVTestProtokolDetail GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cSVTestProtokolDetail, bool>> expression,
            CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // The message text is passed through unchanged; per the summary, null skips the check
            // for more than one match.
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return (new cSVTestProtokolDetail(sId)).GetSingleOrNull<cSVTestProtokolDetail>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Vrátí záznam z dané selekce LINQ musí existovat právě jeden záznam v datovém úložišti
        /// </summary>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Pokud je null kontrola neproběhne</param>
        /// <param name="textProNullOnlyMessageBoxException">Pokud je null kontrola neproběhne</param>
        public static cSVTestProtokolDetail GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cSVTestProtokolDetail, bool>> expression,
            CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Unlike GetSingleOrNull, this also takes a text for the no-record case; each text
            // left null disables its own check, per the summary.
            return (new cSVTestProtokolDetail(sId)).GetSingle<cSVTestProtokolDetail>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Every public property below follows this pattern. The getter returns the field only when
        /// IsAccessRead allows the column, otherwise the AccessDeny value.
        /// </summary>
        public DBGuid CSVTestProtokol_id
        {
            get
            {
                if (IsAccessRead("cSVTestProtokol_id"))
                    return cSVTestProtokol_id;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                // The setter throws only when all three hold: there is no write right, the value
                // is not AccessDeny, and it differs from the stored field. Writing back a value
                // that was read, including an AccessDeny from a denied getter, therefore passes
                // silently.
                if ((!IsAccessWrite("cSVTestProtokol_id")) &&
                    (value != DBGuid.AccessDeny) &&
                    (!cSVTestProtokol_id.Equals(value)))
                    throw new Exceptions.OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVTestProtokolDetail/cSVTestProtokol_id)");
                // Without a write right the assignment is skipped, so a permitted-but-ignored set
                // such as assigning the same value leaves the field untouched.
                if (IsAccessWrite("cSVTestProtokol_id")) cSVTestProtokol_id = value;
            }
        }
        /// <summary>
        /// Same read/write guard as CSVTestProtokol_id, keyed on the column name popisAkce.
        /// </summary>
        public DBString PopisAkce
        {
            get
            {
                if (IsAccessRead("popisAkce"))
                    return popisAkce;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if ((!IsAccessWrite("popisAkce")) &&
                    (value != DBString.AccessDeny) &&
                    (!popisAkce.Equals(value)))
                    throw new Exceptions.OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVTestProtokolDetail/popisAkce)");
                if (IsAccessWrite("popisAkce")) popisAkce = value;
            }
        }
        public DBString Poznamka
        {
            get
            {
                if (IsAccessRead("poznamka"))
                    return poznamka;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if ((!IsAccessWrite("poznamka")) &&
                    (value != DBString.AccessDeny) &&
                    (!poznamka.Equals(value)))
                    throw new Exceptions.OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVTestProtokolDetail/poznamka)");
                if (IsAccessWrite("poznamka")) poznamka = value;
            }
        }
        /// <summary>
        /// Same guard; note the backing field starts as false, so a read with access on a new
        /// instance returns false rather than the type default.
        /// </summary>
        public DBBool Vysledek
        {
            get
            {
                if (IsAccessRead("vysledek"))
                    return vysledek;
                else
                    return DBBool.AccessDeny;
            }
            set
            {
                if ((!IsAccessWrite("vysledek")) &&
                    (value != DBBool.AccessDeny) &&
                    (!vysledek.Equals(value)))
                    throw new Exceptions.OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVTestProtokolDetail/vysledek)");
                if (IsAccessWrite("vysledek")) vysledek = value;
            }
        }
        /// <summary>
        /// TrvaniOd and TrvaniDo below are guarded independently, so a caller may be able to read
        /// one bound and receive AccessDeny for the other.
        /// </summary>
        public DBDateTime TrvaniOd
        {
            get
            {
                if (IsAccessRead("trvaniOd"))
                    return trvaniOd;
                else
                    return DBDateTime.AccessDeny;
            }
            set
            {
                if ((!IsAccessWrite("trvaniOd")) &&
                    (value != DBDateTime.AccessDeny) &&
                    (!trvaniOd.Equals(value)))
                    throw new Exceptions.OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVTestProtokolDetail/trvaniOd)");
                if (IsAccessWrite("trvaniOd")) trvaniOd = value;
            }
        }
        public DBDateTime TrvaniDo
        {
            get
            {
                if (IsAccessRead("trvaniDo"))
                    return trvaniDo;
                else
                    return DBDateTime.AccessDeny;
            }
            set
            {
                if ((!IsAccessWrite("trvaniDo")) &&
                    (value != DBDateTime.AccessDeny) &&
                    (!trvaniDo.Equals(value)))
                    throw new Exceptions.OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVTestProtokolDetail/trvaniDo)");
                if (IsAccessWrite("trvaniDo")) trvaniDo = value;
            }
        }
        public DBInt RozsahDat
        {
            get
            {
                if (IsAccessRead("rozsahDat"))
                    return rozsahDat;
                else
                    return DBInt.AccessDeny;
            }
            set
            {
                if ((!IsAccessWrite("rozsahDat")) &&
                    (value != DBInt.AccessDeny) &&
                    (!rozsahDat.Equals(value)))
                    throw new Exceptions.OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVTestProtokolDetail/rozsahDat)");
                if (IsAccessWrite("rozsahDat")) rozsahDat = value;
            }
        }
            /// <summary>
            /// Same guard keyed on cSVTestAkce_id; the column-name string must match the field name
            /// used in the fill methods.
            /// </summary>
            public DBGuid CSVTestAkce_id
        {
            get
            {
                if (IsAccessRead("cSVTestAkce_id"))
                    return cSVTestAkce_id;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                if ((!IsAccessWrite("cSVTestAkce_id")) &&
                    (value != DBGuid.AccessDeny) &&
                    (!cSVTestAkce_id.Equals(value)))
                    throw new Exceptions.OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVTestProtokolDetail/cSVTestAkce_id)");
                if (IsAccessWrite("cSVTestAkce_id")) cSVTestAkce_id = value;
            }
        }
        public DBInt Hodnoceni
        {
            get
            {
                if (IsAccessRead("hodnoceni"))
                    return hodnoceni;
                else
                    return DBInt.AccessDeny;
            }
            set
            {
                if ((!IsAccessWrite("hodnoceni")) &&
                    (value != DBInt.AccessDeny) &&
                    (!hodnoceni.Equals(value)))
                    throw new Exceptions.OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVTestProtokolDetail/hodnoceni)");
                if (IsAccessWrite("hodnoceni")) hodnoceni = value;
            }
        }
        /// <summary>
        /// Trvani is a separate string column from TrvaniOd and TrvaniDo and is read and written as
        /// stored.
        /// </summary>
        public DBString Trvani
        {
            get
            {
                if (IsAccessRead("trvani"))
                    return trvani;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if ((!IsAccessWrite("trvani")) &&
                    (value != DBString.AccessDeny) &&
                    (!trvani.Equals(value)))
                    throw new Exceptions.OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVTestProtokolDetail/trvani)");
                if (IsAccessWrite("trvani")) trvani = value;
            }
        }
        /// <summary>
        /// Same guard keyed on cSVDefiniceTestAkce_id.
        /// </summary>
        public DBGuid CSVDefiniceTestAkce_id  
        {
            get
            {
                if (IsAccessRead("cSVDefiniceTestAkce_id"))
                    return cSVDefiniceTestAkce_id;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                if ((!IsAccessWrite("cSVDefiniceTestAkce_id")) &&
                    (value != DBGuid.AccessDeny) &&
                    (!cSVDefiniceTestAkce_id.Equals(value)))
                    throw new Exceptions.OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVTestProtokolDetail/cSVDefiniceTestAkce_id)");
                if (IsAccessWrite("cSVDefiniceTestAkce_id")) cSVDefiniceTestAkce_id = value;
            }
        }
        /// <summary>
        /// Last guarded property; like the others its error message names the class and column for
        /// tracing.
        /// </summary>
        public DBString VyberovaKriteria
        {
            get
            {
                if (IsAccessRead("vyberovaKriteria"))
                    return vyberovaKriteria;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if ((!IsAccessWrite("vyberovaKriteria")) &&
                    (value != DBString.AccessDeny) &&
                    (!vyberovaKriteria.Equals(value)))
                    throw new Exceptions.OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVTestProtokolDetail/vyberovaKriteria)");
                if (IsAccessWrite("vyberovaKriteria")) vyberovaKriteria = value;
            }
        }

        /// <summary>
        /// Names of the selectable properties for SetPropertiesFromDataRow; besides the twelve
        /// columns it includes ID, which the base object carries.
        /// </summary>
        public enum Properties
        {
            ID,
            CSVTestProtokol_id,
            PopisAkce,
            Poznamka,
            Vysledek,
            TrvaniOd,
            TrvaniDo,
            RozsahDat,
            CSVTestAkce_id,
            Hodnoceni,
            Trvani,
            CSVDefiniceTestAkce_id,
            VyberovaKriteria
        }
    }
}
