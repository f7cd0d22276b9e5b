/*
 * Reads and writes configuration parameters keyed by a string, optionally narrowed to one module.
 * The static DejHodnotu and UlozHodnotu overloads only forward to cParametrySingl_Proxy. Instance
 * loading reads the server cache held under CACHE_PARAMETRY, filtered by id or by key and module,
 * and copies the first row into private fields through fillFromDataRow. ServerSave writes those
 * fields back through FillEmpty and SaveDataSet, then drops the whole cache entry so that later
 * cache reads see the change. The public properties guard every field with read and write rights.
 */
namespace CYVETO.MileRio
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Security.Cryptography;
    using CYVETO.Sys.Parametry;

    [Serializable]
    public class cParametry : SmallHistoricObject
    {
        /// <summary>
        /// Serves three roles: the cache key, the value of SQLObjectName, and the object name
        /// passed to every cache lookup here. It is also the entry ServerSave removes, so changing
        /// it moves all of these together.
        /// </summary>
        public const string CACHE_PARAMETRY = "cParametry";
        /// <summary>
        /// These backing fields stay null until fillFromDataRow or a property setter assigns them.
        /// ServerSave reads Value on all seven, so each must be filled before saving.
        /// </summary>
        private DBString hodnota = null;
        private DBString klic = null;
        private DBString poznamka = null;
        private DBString typ = null;
        private DBBool systemovy = null;
        private DBGuid cModul_id = null;
        private DBString vychoziHodnota = null;

        /// <summary>
        /// This define minimal rights, if is some right required, is set to 2 (this is means read necessery)
        /// </summary>
        protected override SmallBaseObject.CheckRightsEnum checkRights
        {
            get
            {
                // Combines three flags with bitwise OR into one CheckRightsEnum mask, so ID, Stav
                // and Poznamka all apply together.
                return (CheckRightsEnum.ID | CheckRightsEnum.Stav | CheckRightsEnum.Poznamka);
            }
        }

        /// <summary>
        /// Every DejHodnotu overload forwards its arguments, in the same order, to the matching
        /// cParametrySingl_Proxy.DejHodnotu. The decrypt, dejDefault and idStrediska arguments are
        /// only inputs to that call, and modul defaults to an empty string.
        /// </summary>
        public static string DejHodnotu(string klic, DBGuid sId, bool dejDefault, string modul = "")
        {
            return cParametrySingl_Proxy.DejHodnotu(klic, sId, dejDefault, modul);
        }

        public static string DejHodnotu(string klic, DBGuid sId, string idStrediska, string modul = "")
        {
            return cParametrySingl_Proxy.DejHodnotu(klic, sId, idStrediska, modul);
        }

        public static string DejHodnotu(string klic, DBGuid sId, string modul = "")
        {
            return cParametrySingl_Proxy.DejHodnotu(klic, sId, modul);
        }

        public static string DejHodnotu(string klic, DBGuid sId, bool dejDefault, string idStrediska, string modul = "")
        {
            return cParametrySingl_Proxy.DejHodnotu(klic, sId, dejDefault, idStrediska, modul);
        }

        public static string DejHodnotu(bool decrypt, string klic, DBGuid sId, bool dejDefault, string modul = "")
        {
            return cParametrySingl_Proxy.DejHodnotu(decrypt, klic, sId, dejDefault, modul);
        }

        public static string DejHodnotu(bool decrypt, string klic, DBGuid sId, string idStrediska, string modul = "")
        {
            return cParametrySingl_Proxy.DejHodnotu(decrypt, klic, sId, idStrediska, modul);
        }

        public static string DejHodnotu(bool decrypt, string klic, DBGuid sId, string modul = "")
        {
            return cParametrySingl_Proxy.DejHodnotu(decrypt, klic, sId, modul);
        }

        public static string DejHodnotu(bool decrypt, string klic, DBGuid sId, bool dejDefault, string idStrediska, string modul = "")
        {
            return cParametrySingl_Proxy.DejHodnotu(decrypt, klic, sId, dejDefault, idStrediska, modul);
        }

        /// <summary>
        /// Every UlozHodnotu overload likewise passes its arguments unchanged to
        /// cParametrySingl_Proxy.UlozHodnotu and returns nothing. These methods themselves do not
        /// call Remove on the cache entry that ServerSave clears.
        /// </summary>
        public static void UlozHodnotu(string klic, DBGuid sId, string novaHodnota, string modul = "")
        {
            cParametrySingl_Proxy.UlozHodnotu(klic, sId, novaHodnota, modul);
        }

        public static void UlozHodnotu(string klic, DBGuid sId, string novaHodnota, string idStrediska, bool ulozDoDefault, string modul = "")
        {
            cParametrySingl_Proxy.UlozHodnotu(klic, sId, novaHodnota, idStrediska, ulozDoDefault, modul);
        }

        public static void UlozHodnotu(string klic, DBGuid sId, string novaHodnota, string idStrediska, string modul = "")
        {
            cParametrySingl_Proxy.UlozHodnotu(klic, sId, novaHodnota, idStrediska, modul);
        }

        public static void UlozHodnotu(bool crypt, string klic, DBGuid sId, string novaHodnota, string modul = "")
        {
            cParametrySingl_Proxy.UlozHodnotu(crypt, klic, sId, novaHodnota, modul);
        }

        public static void UlozHodnotu(bool crypt, string klic, DBGuid sId, string novaHodnota, string idStrediska, bool ulozDoDefault, string modul = "")
        {
            cParametrySingl_Proxy.UlozHodnotu(crypt, klic, sId, novaHodnota, idStrediska, ulozDoDefault, modul);
        }

        public static void UlozHodnotu(bool crypt, string klic, DBGuid sId, string novaHodnota, string idStrediska, string modul = "")
        {
            cParametrySingl_Proxy.UlozHodnotu(crypt, klic, sId, novaHodnota, idStrediska, modul);
        }

        /// <summary>
        /// Load cParametr from server cache (filter by key, and by modul when given)
        /// </summary>
        /// <param name="key">filter and name of parametr for load</param>
        /// <param name="modul">filter for cModul, ignored for empty string or null</param>
        public void ServerLoadByKeyAndModul(string key, string modul = "")
        {
            // A null modul reaches vratParametrZCache unchanged and, like an empty one, leaves the
            // module condition off.
            DataSet dsParametr = vratParametrZCache(SessionId, key, modul);

            // Only the first matching row is used. If the module condition was left off and the
            // key exists under two modules, row order in the cached table decides which one loads.
            // With no row at all, NeexistujiciParametrException is thrown carrying the key.
            if (dsParametr.Tables[0].Rows.Count > 0)
            {
                fillFromDataRow(dsParametr.Tables[0].Rows[0]);
                NastavObjektNaStary(dsParametr);
            }
            else
                // Pokud nebyl nalezen zadny parametr vyhodi se vyjimka
                throw new Exceptions.NeexistujiciParametrException { NazevParametru = key };
        }

        #region Overrides

        /// <summary>
        /// Konstruktor objektu
        /// </summary>
        public cParametry(DBGuid sId)
            : base(sId)
        {
        }
        public override string SQLObjectName
        {
            get
            {
                return CACHE_PARAMETRY;
            }
        }

        /// <summary>
        /// Looks up by id in the same cache. Single quotes in Guid are doubled so the value stays
        /// one literal, and null becomes an empty string. There is no NeexistujiciParametrException
        /// path here: an empty result fails at the Rows[0] index.
        /// </summary>
        public override void ServerLoad(string Guid /*id v DB*/)
        {
            DataSet ds = CYVETOServerCacheSingl_Proxy.GetDataSetFromCache(SessionId, CACHE_PARAMETRY, SQLObjectName, string.Format("id = '{0}'", (Guid ?? string.Empty).Replace("'", "''")));
            NastavObjektNaStary(ds);
            fillFromDataRow(ds.Tables[0].Rows[0]);
        }

        private static DataSet vratParametrZCache(DBGuid sId, string klic, string modul = null)
        {
            // Example: klic ab'c gives the filter klic = 'ab''c', and a null klic gives klic = ''.
            string filtr = string.Format("klic = '{0}'", (klic ?? string.Empty).Replace("'", "''"));

            // The module condition is appended only when modul is non-empty and Utils.VratIdModulu
            // returns a non-empty id. Otherwise the filter matches the key in every module.
            if (!string.IsNullOrEmpty(modul))
            {
                string idModulu = Utils.VratIdModulu(modul, sId);
                if (!string.IsNullOrEmpty(idModulu))
                    filtr += string.Format(" and cModul_id = '{0}'", idModulu);
            }

            // Uses CACHE_PARAMETRY as both the cache key and the object name, the same pair
            // ServerLoad reaches through SQLObjectName.
            return CYVETOServerCacheSingl_Proxy.GetDataSetFromCache(sId, CACHE_PARAMETRY, CACHE_PARAMETRY, filtr);
        }

        /// <summary>
        /// Ulozi cParametr do DB a vymaze cache parametru
        /// </summary>
        public override void ServerSave()
        {
            // FillEmpty supplies the DataSet. Its first row is overwritten with the seven field
            // values before SaveDataSet persists it.
            DataSet dsParametr = FillEmpty();
            DataRow dr = dsParametr.Tables[0].Rows[0];

            dr["klic"] = this.klic.Value;
            dr["hodnota"] = this.hodnota.Value;
            dr["typ"] = this.typ.Value;
            dr["systemovy"] = this.systemovy.Value;
            dr["cModul_id"] = this.cModul_id.Value;
            dr["vychoziHodnota"] = this.vychoziHodnota.Value;
            dr["poznamka"] = this.poznamka.Value;

            SaveDataSet(dsParametr);

            //Pokud je zmena parametru, smaze se cache
            CYVETOServerCacheSingl_Proxy.Remove(SessionId, CACHE_PARAMETRY);
        }

        #endregion

        /// <summary>
        /// Copies each column as text. DBNull.ToString() yields an empty string, so null columns
        /// load as empty values. Implicit conversions then turn the text into DBString, DBBool and
        /// DBGuid.
        /// </summary>
        private void fillFromDataRow(DataRow row)
        {
            ID = row["id"].ToString();
            klic = row["klic"].ToString();
            hodnota = row["hodnota"].ToString();
            typ = row["typ"].ToString();
            systemovy = row["systemovy"].ToString();
            cModul_id = row["cModul_id"].ToString();
            poznamka = row["poznamka"].ToString();
            vychoziHodnota = row["vychoziHodnota"].ToString();
        }

        /// <summary>
        /// Hledaci klic
        /// </summary>
        public DBString Klic
        {
            // Each property getter returns the AccessDeny value instead of the field when read
            // rights are missing. Each setter silently ignores the assignment when write rights
            // are missing, and no exception is thrown either way.
            get
            {
                if (IsAccessRead("klic"))
                    return klic;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("klic"))
                    klic = value;
            }
        }
        /// <summary>
        /// Hledana hodnota - nactena podle klice
        /// </summary>
        public DBString Hodnota
        {
            get
            {
                if (IsAccessRead("hodnota"))
                    return hodnota;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("hodnota"))
                    hodnota = value;
            }
        }
        /// <summary>
        /// Typ parametru
        /// </summary>
        public DBString Typ
        {
            get
            {
                if (IsAccessRead("typ"))
                    return typ;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("typ"))
                    typ = value;
            }
        }
        /// <summary>
        /// Vyklad parametru - k cemu slouzi atd.
        /// </summary>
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
                if (IsAccessWrite("poznamka"))
                    poznamka = value;
            }
        }
        /// <summary>
        /// Vychozi hodnota parametru
        /// </summary>
        public DBString VychoziHodnota
        {
            get
            {
                if (IsAccessRead("vychoziHodnota"))
                    return vychoziHodnota;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("vychoziHodnota"))
                    vychoziHodnota = value;
            }
        }
        /// <summary>
        /// Uses the same guard as the other properties, with DBBool.AccessDeny as the denied value.
        /// </summary>
        public DBBool Systemovy
        {
            get
            {
                if (IsAccessRead("systemovy"))
                    return systemovy;
                else
                    return DBBool.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("systemovy"))
                    systemovy = value;
            }
        }
        /// <summary>
        /// ID modulu do kterého tento parametr patři
        /// </summary>
        public DBGuid CModul_id
        {
            get
            {
                if (IsAccessRead("cModul_id"))
                    return cModul_id;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("cModul_id"))
                    cModul_id = value;
            }
        }
    }
}
