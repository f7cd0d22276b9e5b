/*
 * Represents an address row stored under the SQL object name "cAdresa". Values are copied from a
 * DataRow into private fields after load and written back from those fields before save. Every
 * public property reads and writes through per-column access checks, and returns an AccessDeny
 * value when reading is not allowed. The static helpers turn a lambda into a SQL where clause with
 * CYVETOExpressionVisitorForLoadToList, then pass it to the base-class loaders through a
 * short-lived instance built from the session id. Saving an address whose owner name is
 * "cExterSubj" also bumps the cached version of that code list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.MileRio.Exceptions;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using CYVETO.Sys.SQLUtils;
using static CYVETO.MileRio.CYVETODataCommunication;

namespace CYVETO.MileRio
{
    [Serializable()]
    public class cAdresa : SmallHistoricObject
    {
        #region enum Properties

        /// <summary>
        /// These names let callers of SetPropertiesFromDataRow choose which members to fill from a
        /// row. Stat has no entry here, so it cannot be chosen this way.
        /// </summary>
        public enum Properties
        {
            ID,
            Ulice,
            DruhCislaDomovniho,
            CisloDomovni,
            CisloOrientacni,
            CisloEvidencni,
            CastObce,
            Obec,
            MestskaCast,
            Okres,
            Psc,
            Posta,
            CStat_id,
            Typ,
            Zakladni,
            CObject_name,
            CObject_id        
        }

        #endregion

        #region Properties

        /// <summary>
        /// Backing fields for the guarded properties below. Each one matches a column of the same
        /// name in FillPropertiesFromDataRowAfterLoadMDA and
        /// FillDataRowFromPropertiesBeforeSaveMDA, except stat.
        /// </summary>
        DBString ulice;
        DBString druhCislaDomovniho;
        DBString cisloDomovni;
        DBString cisloOrientacni;
        DBString cisloEvidencni;
        DBString castObce;
        DBString obec;
        DBString mestskaCast;
        DBString okres;
        DBString psc;
        DBString posta;
        /// <summary>
        /// Filled only in NactiZDataRow and never copied back to the row before save, which matches
        /// the read-only column set in SetReadonlyColumns.
        /// </summary>
        DBString stat;
        DBGuid cStat_id;
        DBString typ;
        DBString cObject_name;
        DBGuid cObject_id;

        /// <summary>
        /// The base save runs first, so the cache version changes only after it returns without
        /// throwing. The name comparison is case-sensitive: "cextersubj" would not bump the
        /// version.
        /// </summary>
        public override void ServerSave()
        {
            base.ServerSave();

            // Checking IsNull first means an address with no owner name skips the cache step
            // entirely.
            if (!cObject_name.IsNull && cObject_name.Value.ToString() == "cExterSubj")
                CiselnikCacheCislaVerziServer.Instance.ZmenVerzi("cExterSubj");
        }

        /// <summary>
        /// Runs the base load first, then reads stat separately because the MDA fill method does
        /// not handle it. The row must have a "stat" column, or the DataRow indexer throws.
        /// </summary>
        public override void NactiZDataRow(DataRow dr)
        {
            base.NactiZDataRow(dr);

            stat = dr["stat"].ToString();
        }

        /// <summary>
        /// Vraci true pokud je vyplněna alespoň jedna ze základních součástí adresy (Psč, Obec, Ulice, Číslo Domovní).
        /// </summary>
        public bool JeZakladAdresyVyplneny()
        {
            // Returns false only when all four parts are null together. Example: an address with
            // only Psc set returns true. Ulice counts here, although ZkontrolujAdresu does not
            // require it.
            return !(Psc.IsNull &&
                     Obec.IsNull &&
                     Ulice.IsNull &&
                     CisloDomovni.IsNull);

        }

        /// <summary>
        /// Never returns false: it either returns true or throws OnlyMessageBoxException at the
        /// first failing check. It checks completeness first, then the length of Psc, then the
        /// length of CisloDomovni.
        /// </summary>
        public bool ZkontrolujAdresu()
        {
            bool ok = true;

            // Ulice is not required here; Psc, Obec and CisloDomovni are.
            if (Psc.IsNull || Obec.IsNull || CisloDomovni.IsNull)
                throw new OnlyMessageBoxException("Adresa je neúplná.");

            // Counts the characters of the whole string. So "11000" passes, but "110 00" is six
            // characters and is rejected.
            if (Psc.ToString().Length > 5)
                throw new OnlyMessageBoxException("Nepovolená délka PSČ v adrese.");

            // A house number of up to four characters passes. "12345" throws.
            if (CisloDomovni.ToString().Length > 4)
                throw new OnlyMessageBoxException("Nepovolená délka č.p. v adrese.");

            return ok;
        }

        /// <summary>
        /// Property není namapovaná MDA - sloupec je readonly.
        /// </summary>
        public DBString Stat
        {
            // Unlike the mapped properties, Stat has a read check but no write check, so any
            // caller can overwrite the field. The value still never reaches the database row.
            get
            {
                if (IsAccessRead("stat"))
                    return stat;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                stat = value;
            }
        }

        /// <summary>
        /// Marks stat read-only on the first table so edits made through the data set cannot change
        /// it. This needs a "stat" column in Tables[0]; otherwise the column lookup returns null
        /// and setting ReadOnly throws.
        /// </summary>
        protected override void SetReadonlyColumns(DataSet ObjDataSet)
        {
            base.SetReadonlyColumns(ObjDataSet);
            ObjDataSet.Tables[0].Columns["stat"].ReadOnly = true;
        }

        /// <summary>
        /// The only field given an initial value, false; the other fields keep their type's
        /// default.
        /// </summary>
        DBBool zakladni = false;

        #endregion

        #region Konstruktors

        /// <summary>
        /// Not reachable from outside the class. All the shown code builds instances through the
        /// session-id constructor.
        /// </summary>
        private cAdresa() { }

        /// <summary>
        /// The static helpers below create a temporary instance with this constructor just to reach
        /// the base-class loaders under the same session.
        /// </summary>
        public cAdresa(DBGuid sId)
            : base(sId)
        {
        }
        #endregion

        /// <summary>
        /// Also used by GetRecordsCount as the table name for the count query.
        /// </summary>
        public override string SQLObjectName
        {
            get { return "cAdresa"; }
        }

        /// <summary>
        /// Typed wrapper that fixes the base generic method to this class's Properties enum.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Every column is read through ToString, including the Guid and bool columns, and
        /// converted implicitly into the DB types. Any column missing from the row makes the
        /// indexer throw.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            ulice = dr["ulice"].ToString();
            druhCislaDomovniho = dr["druhCislaDomovniho"].ToString();
            cisloDomovni = dr["cisloDomovni"].ToString();
            cisloOrientacni = dr["cisloOrientacni"].ToString();
            cisloEvidencni = dr["cisloEvidencni"].ToString();
            castObce = dr["castObce"].ToString();
            obec = dr["obec"].ToString();
            mestskaCast = dr["mestskaCast"].ToString();
            okres = dr["okres"].ToString();
            psc = dr["psc"].ToString();
            posta = dr["posta"].ToString();
            cStat_id = dr["cStat_id"].ToString();
            typ = dr["typ"].ToString();
            zakladni = dr["zakladni"].ToString();
            cObject_name = dr["cObject_name"].ToString();
            cObject_id = dr["cObject_id"].ToString();
        }

        /// <summary>
        /// Writes the Value of each field back to the row. stat is left out, so a changed Stat is
        /// never saved.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["ulice"] = ulice.Value;
            dr["druhCislaDomovniho"] = druhCislaDomovniho.Value;
            dr["cisloDomovni"] = cisloDomovni.Value;
            dr["cisloOrientacni"] = cisloOrientacni.Value;
            dr["cisloEvidencni"] = cisloEvidencni.Value;
            dr["castObce"] = castObce.Value;
            dr["obec"] = obec.Value;
            dr["mestskaCast"] = mestskaCast.Value;
            dr["okres"] = okres.Value;
            dr["psc"] = psc.Value;
            dr["posta"] = posta.Value;
            dr["cStat_id"] = cStat_id.Value;
            dr["typ"] = typ.Value;
            dr["zakladni"] = zakladni.Value;
            dr["cObject_name"] = cObject_name.Value;
            dr["cObject_id"] = cObject_id.Value;
        }

        public override bool JeToModelovanyObjekt { get { return true; } }

        /// <summary>
        /// The where text is passed on to the base loader exactly as given.
        /// </summary>
        public static List<cAdresa> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return new cAdresa(sId).LoadToList<cAdresa>(_where, _addp);
        }

        public static List<cAdresa> LoadToList(DBGuid sId, Expression<Func<cAdresa, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // The session id goes to the visitor as well as to the instance, so both parts of the
            // query use the same session.
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            return new cAdresa(sId).LoadToList<cAdresa>(where, _addp);
        }

        /// <summary>
        /// Vrátí počet záznamů odpovídajících výrazu.
        /// Výraz je převeden na SQL where.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cAdresa, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The instance is created only to read SQLObjectName; nothing is loaded through it.
            string tableName= new cAdresa(sId).SQLObjectName;

            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(tableName, sId, where, parameters);
        }

        /// <summary>
        /// Runs the full count query and compares it with zero, so it costs as much as
        /// GetRecordsCount.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cAdresa, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            return (GetRecordsCount(sId, expression, parameters) > 0);
        }

        /// <summary>
        /// Metoda provede načtení z databáze.
        /// Výraz je převeden na SQL where.
        /// </summary>
        public static cAdresa GetSingleOrNull(DBGuid sId, Expression<Func<cAdresa, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            // Both message texts are passed to the base method unchanged; what happens with
            // several or no matches is decided there.
            return new cAdresa(sId).GetSingleOrNull<cAdresa>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Metoda provede načtení z databáze.
        /// Výraz je převeden na SQL where.
        /// </summary>
        public static cAdresa GetSingle(DBGuid sId, Expression<Func<cAdresa, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            return new cAdresa(sId).GetSingle<cAdresa>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// With write access the new value is always stored. Without write access the setter throws
        /// only if the value is not AccessDeny and differs from the stored field; otherwise it does
        /// nothing. For example, assigning back an AccessDeny value read from the getter is
        /// silently ignored.
        /// </summary>
        public DBString Ulice
        {
            set
            {
                // The comparison uses the raw field, not the getter, so an equal value passes even
                // when read access is denied.
                if (!IsAccessWrite("ulice") && value != DBString.AccessDeny && !ulice.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cAdresa/ulice)");

				if (IsAccessWrite("ulice"))
					ulice = value;
			}
            get
            {
                if (IsAccessRead("ulice"))
                    return ulice;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Same guard pattern as Ulice, keyed by the column name "druhCislaDomovniho".
        /// </summary>
        public DBString DruhCislaDomovniho
        {
            set
            {
                if (!IsAccessWrite("druhCislaDomovniho") && value != DBString.AccessDeny && !druhCislaDomovniho.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cAdresa/druhCislaDomovniho)");

				if (IsAccessWrite("druhCislaDomovniho"))
					druhCislaDomovniho = value;
			}
            get
            {
                if (IsAccessRead("druhCislaDomovniho"))
                    return druhCislaDomovniho;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// The setter does not check length; the four-character limit is enforced only in
        /// ZkontrolujAdresu.
        /// </summary>
        public DBString CisloDomovni
        {
            set
            {
                if (!IsAccessWrite("cisloDomovni") && value != DBString.AccessDeny && !cisloDomovni.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cAdresa/cisloDomovni)");

				if (IsAccessWrite("cisloDomovni"))
					cisloDomovni = value;
			}
            get
            {
                if (IsAccessRead("cisloDomovni"))
                    return cisloDomovni;
                else
                    return DBString.AccessDeny;
            }
        }

        public DBString CisloOrientacni
        {
            set
            {
                if (!IsAccessWrite("cisloOrientacni") && value != DBString.AccessDeny && !cisloOrientacni.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cAdresa/cisloOrientacni)");

				if (IsAccessWrite("cisloOrientacni"))
					cisloOrientacni = value;
			}
            get
            {
                if (IsAccessRead("cisloOrientacni"))
                    return cisloOrientacni;
                else
                    return DBString.AccessDeny;
            }
        }

        public DBString CisloEvidencni
        {
            set
            {
                if (!IsAccessWrite("cisloEvidencni") && value != DBString.AccessDeny && !cisloEvidencni.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cAdresa/cisloEvidencni)");

				if (IsAccessWrite("cisloEvidencni"))
					cisloEvidencni = value;
			}
            get
            {
                if (IsAccessRead("cisloEvidencni"))
                    return cisloEvidencni;
                else
                    return DBString.AccessDeny;
            }
        }

        public DBString CastObce
        {
            set
            {
                if (!IsAccessWrite("castObce") && value != DBString.AccessDeny && !castObce.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cAdresa/castObce)");

				if (IsAccessWrite("castObce"))
					castObce = value;
			}
            get
            {
                if (IsAccessRead("castObce"))
                    return castObce;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Required by ZkontrolujAdresu and counted by JeZakladAdresyVyplneny.
        /// </summary>
        public DBString Obec
        {
            set
            {
                if (!IsAccessWrite("obec") && value != DBString.AccessDeny && !obec.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cAdresa/obec)");

				if (IsAccessWrite("obec"))
					obec = value;
			}
            get
            {
                if (IsAccessRead("obec"))
                    return obec;
                else
                    return DBString.AccessDeny;
            }
        }

        public DBString MestskaCast
        {
            set
            {
                if (!IsAccessWrite("mestskaCast") && value != DBString.AccessDeny && !mestskaCast.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cAdresa/mestskaCast)");

				if (IsAccessWrite("mestskaCast"))
					mestskaCast = value;
			}
            get
            {
                if (IsAccessRead("mestskaCast"))
                    return mestskaCast;
                else
                    return DBString.AccessDeny;
            }
        }

        public DBString Okres
        {
            set
            {
                if (!IsAccessWrite("okres") && value != DBString.AccessDeny && !okres.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cAdresa/okres)");

				if (IsAccessWrite("okres"))
					okres = value;
			}
            get
            {
                if (IsAccessRead("okres"))
                    return okres;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// No format or length check on set; a PSČ longer than five characters is stored and only
        /// rejected later by ZkontrolujAdresu.
        /// </summary>
        public DBString Psc
        {
            set
            {
                if (!IsAccessWrite("psc") && value != DBString.AccessDeny && !psc.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cAdresa/psc)");

				if (IsAccessWrite("psc"))
					psc = value;
			}
            get
            {
                if (IsAccessRead("psc"))
                    return psc;
                else
                    return DBString.AccessDeny;
            }
        }

        public DBString Posta
        {
            set
            {
                if (!IsAccessWrite("posta") && value != DBString.AccessDeny && !posta.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cAdresa/posta)");

				if (IsAccessWrite("posta"))
					posta = value;
			}
            get
            {
                if (IsAccessRead("posta"))
                    return posta;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// The Guid version of the pattern, compared against DBGuid.AccessDeny.
        /// </summary>
        public DBGuid CStat_id
        {
            set
            {
                if (!IsAccessWrite("cStat_id") && value != DBGuid.AccessDeny && !cStat_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cAdresa/cStat_id)");

				if (IsAccessWrite("cStat_id"))
					cStat_id = value;
			}
            get
            {
                if (IsAccessRead("cStat_id"))
                    return cStat_id;
                else
                    return DBGuid.AccessDeny;
            }
        }

        public DBString Typ
        {
            set
            {
                if (!IsAccessWrite("typ") && value != DBString.AccessDeny && !typ.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cAdresa/typ)");

				if (IsAccessWrite("typ"))
					typ = value;
			}
            get
            {
                if (IsAccessRead("typ"))
                    return typ;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// The bool version of the pattern. Its field starts as false, unlike the other fields.
        /// </summary>
        public DBBool Zakladni
        {
            set
            {
                if (!IsAccessWrite("zakladni") && value != DBBool.AccessDeny && !zakladni.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cAdresa/zakladni)");

				if (IsAccessWrite("zakladni"))
					zakladni = value;
			}
            get
            {
                if (IsAccessRead("zakladni"))
                    return zakladni;
                else
                    return DBBool.AccessDeny;
            }
        }

        /// <summary>
        /// The value set here decides whether ServerSave bumps the "cExterSubj" cache version.
        /// </summary>
        public DBString CObject_name
        {
            set
            {
                if (!IsAccessWrite("cObject_name") && value != DBString.AccessDeny && !cObject_name.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cAdresa/cObject_name)");

				if (IsAccessWrite("cObject_name"))
					cObject_name = value;
			}
            get
            {
                if (IsAccessRead("cObject_name"))
                    return cObject_name;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// The same guard as the other properties; the access name must match the column name
        /// "cObject_id".
        /// </summary>
        public DBGuid CObject_id
        {
            set
            {
                if (!IsAccessWrite("cObject_id") && value != DBGuid.AccessDeny && !cObject_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cAdresa/cObject_id)");

				if (IsAccessWrite("cObject_id"))
					cObject_id = value;
			}
            get
            {
                if (IsAccessRead("cObject_id"))
                    return cObject_id;
                else
                    return DBGuid.AccessDeny;
            }
        }
    }
}
