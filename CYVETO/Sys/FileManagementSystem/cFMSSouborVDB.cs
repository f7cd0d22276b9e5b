/*
 * Holds one stored file's bytes, an optional second converted-and-signed byte content, and typed
 * metadata, and maps them to and from a DataRow for the SmallHistoricObject persistence base. The
 * static query helpers turn a lambda into a SQL WHERE string using the sId. Each then calls the
 * matching generic method on a throwaway instance built from that sId. ServerSave recomputes both
 * content hashes before the base save runs, so the stored hashes match the bytes at save time. The
 * DB-typed properties go through read and write right checks, and IsAccessDeny appends an object
 * link to every right key; the two byte-array properties have no such checks.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;
using System.Security.Cryptography;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using CYVETODataProviderParameters = CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters;

namespace CYVETO.Sys.FileManagementSystem
{
/// <summary>
///  Objekt pro ukládání souborů do databáze
/// </summary>
    [Serializable()]
    public class cFMSSouborVDB : SmallHistoricObject, IPlatnostOdDo
    {
#region Constructors
#pragma warning restore 1591
        /// <summary>
        /// Takes no sId, so nothing reaches the base constructor; callers outside the class must
        /// use the public constructor.
        /// </summary>
        private cFMSSouborVDB() {}

        /// <summary>
        /// Konstruktor objektu.
        /// </summary>
        /// <param name="sId"></param>
        public cFMSSouborVDB(DBGuid sId) : base(sId)
        {
            // Sets samostatnyPodpis to false again after the base constructor has run, so a new
            // instance starts with that flag false.
            samostatnyPodpis = false;
        }

#pragma warning disable 1591

        /// <summary />
        public override string SQLObjectName { get { return "cFMSSouborVDB"; } }

        /// <summary />
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet) { SetPropertiesFromDataRow<Properties>(dr, propertiesToSet); }

        /// <summary />
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Casting DBNull to byte[] would throw InvalidCastException, so a NULL column leaves
            // the byte field as it was, which is null on a fresh object.
            if (dr["obsahSouboru"] != DBNull.Value)
                obsahSouboru = (byte[])dr["obsahSouboru"];
            // The scalar columns are not null-checked, because DBNull.ToString() returns an empty
            // string, which each field's own type then converts.
            typSouboru = dr["typSouboru"].ToString();
            vazbaNaObjekt = dr["vazbaNaObjekt"].ToString();
            cObjectID = dr["cObjectID"].ToString();
            datumVlozeni = dr["datumVlozeni"].ToString();
            nazevSouboru = dr["nazevSouboru"].ToString();
            hashSouboru = dr["hashSouboru"].ToString();
            platnostOd = dr["platnostOd"].ToString();
            platnostDo = dr["platnostDo"].ToString();
            // Same DBNull guard as the main content, for the converted-and-signed bytes.
            if (dr["obsahSouboruKonverzePodepsany"] != DBNull.Value)
                obsahSouboruKonverzePodepsany = (byte[])dr["obsahSouboruKonverzePodepsany"];
            typSouboruKonverzePodepsany = dr["typSouboruKonverzePodepsany"].ToString();
            samostatnyPodpis = dr["samostatnyPodpis"].ToString();
            // Reads the same columns that FillDataRowFromPropertiesBeforeSaveMDA writes, so a save
            // followed by a load round-trips every field.
            hashSouboruKonverzePodepsany = dr["hashSouboruKonverzePodepsany"].ToString();            
        }

        /// <summary />
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // The byte arrays go into the row as they are, while every DB-typed field is written
            // through its Value.
            dr["obsahSouboru"] = obsahSouboru;            
            dr["typSouboru"] = typSouboru.Value;
            dr["vazbaNaObjekt"] = vazbaNaObjekt.Value;
            dr["cObjectID"] = cObjectID.Value;
            dr["datumVlozeni"] = datumVlozeni.Value;
            dr["nazevSouboru"] = nazevSouboru.Value;
            dr["hashSouboru"] = hashSouboru.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;
            // The converted content is written without a length check; OtestujVelikost is the only
            // size check here and must be called separately.
            dr["obsahSouboruKonverzePodepsany"] = obsahSouboruKonverzePodepsany;
            dr["typSouboruKonverzePodepsany"] = typSouboruKonverzePodepsany.Value;
            // The DBBool flag is stored through its Value like the other typed fields, and is read
            // back from its string form on load.
            dr["samostatnyPodpis"] = samostatnyPodpis.Value;
            dr["hashSouboruKonverzePodepsany"] = hashSouboruKonverzePodepsany.Value;
        }

        /// <summary />
        public override bool JeToModelovanyObjekt { get { return true; } }
#pragma warning restore 1591

        /// <summary>Vrátí seznam objektů vyhovujících zadané podmínce.</summary>
        public static List<cFMSSouborVDB> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            // Builds a temporary instance only to carry sId into the generic instance LoadToList.
            // A null _where and null _addp are passed through unchanged.
            return new cFMSSouborVDB(sId).LoadToList<cFMSSouborVDB>(_where, _addp);
        }

        /// <summary>Vrátí seznam objektů vyhovujících zadanému výrazu.</summary>
        public static List<cFMSSouborVDB> LoadToList(DBGuid sId, Expression<Func<cFMSSouborVDB, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // The lambda becomes a SQL WHERE string for this sId before loading, so only
            // conditions that CYVETOExpressionVisitorForLoadToList can translate can be used.
            return new cFMSSouborVDB(sId).LoadToList<cFMSSouborVDB>(CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), _addp);
        }

        /// <summary>Vrací celkový počet záznamů vyhovujících zadanému výrazu.</summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cFMSSouborVDB, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            var sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Counts rows by SQLObjectName with the translated WHERE, without loading any objects.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cFMSSouborVDB(sId).SQLObjectName, sId, sqlWhere, parameters);
        }

        /// <summary>Vrací true, pokud existují záznamy vyhovující zadanému výrazu</summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cFMSSouborVDB, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Reuses the count query; any count above zero, for example 1 or 500, gives true.
            return (GetRecordsCount(sId, expression, parameters) > 0);
        }

        /// <summary>Vrací vybraný záznam, nebo NULL, pokud nic nenaleze.</summary>
        public static cFMSSouborVDB GetSingleOrNull(DBGuid sId, Expression<Func<cFMSSouborVDB, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            var sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Both optional message texts are passed through unchanged to the generic instance
            // method.
            return new cFMSSouborVDB(sId).GetSingleOrNull<cFMSSouborVDB>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>Vrací vybraný záznam; pokud nic nenaleze nebo naleze více záznamů, generuje výjimku s předaným textem.</summary>
        public static cFMSSouborVDB GetSingle(DBGuid sId, Expression<Func<cFMSSouborVDB, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Same translation as GetSingleOrNull, but the generic GetSingle is used, and it also
            // receives the text for the no-record case.
            return new cFMSSouborVDB(sId).GetSingle<cFMSSouborVDB>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>Metoda CYVETOExpressionIsAktual využívaná při výběru z DB pomocí lambda výrazů</summary>
        public bool CYVETOExpressionIsAktual()
        {
            // Returns true unconditionally when invoked directly, so its body filters nothing at
            // run time.
            return true;
        }
#endregion

#region FinalCode
        /// <summary>Před uložením přepočítá hashe obsahu souborů.</summary>
        public override void ServerSave()
        {
            // The hashes must be refreshed before base.ServerSave. Saving first would persist the
            // hash values computed for the bytes at the previous save.
            aktualizujHash();
            base.ServerSave();
        }

        private void aktualizujHash()
        {
            // Null content and zero-length content both store the marker "EMPTY_FILE" instead of a
            // hash, so no hash is computed for an empty array.
            hashSouboru = "EMPTY_FILE";
            if (obsahSouboru != null && obsahSouboru.Length > 0)
            {
                // SHA-1 gives 20 bytes, and Base64 of 20 bytes is 28 characters ending in one '='
                // pad. A 3-byte file therefore stores a 28-character hash. A new provider is
                // created and disposed for each hash.
                using (var sha = new SHA1CryptoServiceProvider())
                    hashSouboru = Convert.ToBase64String(sha.ComputeHash(obsahSouboru));
            }
            // Unlike the main hash, an empty or missing converted content stores null rather than
            // a marker. The string cast selects the string conversion for the null.
            hashSouboruKonverzePodepsany = (string)null;
            if (obsahSouboruKonverzePodepsany != null && obsahSouboruKonverzePodepsany.Length > 0)
            {
                using (var sha = new SHA1CryptoServiceProvider())
                    hashSouboruKonverzePodepsany = Convert.ToBase64String(sha.ComputeHash(obsahSouboruKonverzePodepsany));
            }
        }

        /// <summary>Ověří, že velikost souborů nepřekračuje limit přenosového objektu.</summary>
        public void OtestujVelikost(SmallBaseObject _o)
        {
            // Objects that are not IOneFileTransportObject skip every size check and the method
            // returns at once.
            if (!(_o is IOneFileTransportObject)) return;
            var transportObject = (IOneFileTransportObject)_o;
            // A MaxSizeByte of -1 turns the limit off. With a limit of 1000, a 1000-byte file
            // passes and a 1001-byte file throws, because the test is a strict less-than. Null
            // content is skipped.
            if (transportObject.MaxSizeByte != -1 && obsahSouboru != null && transportObject.MaxSizeByte < obsahSouboru.Length)
                throw new OnlyMessageBoxException(String.Format("Velikost přílohy {0}B překročila maximální povolený limit {1}B.", obsahSouboru.Length.ToString("N0"), transportObject.MaxSizeByte.ToString("N0")));
            // The converted content is checked on its own against the same limit, not added to the
            // main content's size, so two 900-byte arrays pass a 1000-byte limit.
            if (transportObject.MaxSizeByte != -1 && obsahSouboruKonverzePodepsany != null && transportObject.MaxSizeByte < obsahSouboruKonverzePodepsany.Length)
                throw new OnlyMessageBoxException(String.Format("Velikost zkonvertované přílohy {0}B překročila maximální povolený limit {1}B.", obsahSouboruKonverzePodepsany.Length.ToString("N0"), transportObject.MaxSizeByte.ToString("N0")));
        }

        /// <summary>
        /// Raw bytes with no DB wrapper. Unlike the DB-typed fields, reading or writing them
        /// involves no access-right check.
        /// </summary>
        private byte[] obsahSouboru; // je byte
        /// <summary>Bez objektu (null).</summary>
        [ReadOnly(true)]
        public byte[] ObsahSouboru
        {
            // The getter returns the stored array itself, with no copy and no IsAccessRead call.
            get { return obsahSouboru; }
            set { obsahSouboru = value; }
        }
 

        /// <summary>nastavení databázové vlastnosti: typSouboru
        /// <para/>vracení hodnoty databázové vlastnosti: typSouboru</summary>
        public DBString TypSouboru
        {
            set
            {
                // Throws only when all three conditions hold: there is no write right, the value
                // is not the AccessDeny sentinel, and it differs from the current value. Writing
                // back AccessDeny or the unchanged value without a right is therefore silently
                // ignored rather than rejected.
                if (((DBBool)!IsAccessWrite("typSouboru")) && (value != DBString.AccessDeny) && ((DBBool)!typSouboru.Equals(value))) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cFMSSouborVDB/typSouboru)");
                // Reached without a throw when there is no write right, for example when the
                // AccessDeny sentinel came back from a denied getter. The field keeps its value.
                if (!IsAccessWrite("typSouboru")) return; // nemám vliastnost nebo není zápis
                typSouboru = value;
            }
            // Without a read right the getter returns the AccessDeny sentinel, which the setter
            // above accepts quietly, so copying a denied value back does not throw.
            get { if (IsAccessRead("typSouboru")) return typSouboru; return DBString.AccessDeny; }
        }
    
        /// <summary>Vazba na objekt použitá při kontrole práv.</summary>
        public string VazbaNaObjektPriLoadPrava { get; set; }

        /// <summary>Kontrola práv; klíč se doplní o vazbu na objekt.</summary>
        /// <param name="key">Klíč práva.</param>
        /// <param name="actionType">Typ kontroly.</param>
        /// <returns>True - if the user does not have access rights.</returns>
        public override bool IsAccessDeny(string key, CheckRightsEnum actionType)
        {
            // The key starts unchanged and is used as given when neither link value is set.
            var app = key;
            // This reads the vazbaNaObjekt field directly, without a read right check, so the
            // stored value is what gets appended.
            if (!String.IsNullOrEmpty(vazbaNaObjekt.ToString()))
                app = String.Format("{0}_{1}", key, vazbaNaObjekt);

            // A non-empty VazbaNaObjektPriLoadPrava replaces, rather than adds to, the suffix from
            // the stored link, because both formats start from the original key. With key "K",
            // stored link "A" and this property "B", the key checked is "K_B".
            if (!String.IsNullOrEmpty(VazbaNaObjektPriLoadPrava))
                app = String.Format("{0}_{1}", key, VazbaNaObjektPriLoadPrava);
            // The base check receives the suffixed key, so the same right key can give a different
            // answer for records with different links.
            return base.IsAccessDeny(app, actionType);
        }

        /// <summary>nastavení databázové vlastnosti: vazbaNaObjekt
        /// <para/>vracení hodnoty databázové vlastnosti: vazbaNaObjekt</summary>
        public DBString VazbaNaObjekt
        {
            set
            {
                // Same write-right rule as TypSouboru. IsAccessDeny reads this field's stored
                // value directly, so changing it changes the suffix on every later right key.
                if (((DBBool)!IsAccessWrite("vazbaNaObjekt")) && (value != DBString.AccessDeny) && ((DBBool)!vazbaNaObjekt.Equals(value))) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cFMSSouborVDB/vazbaNaObjekt)");
                if (!IsAccessWrite("vazbaNaObjekt")) return; // nemám vliastnost nebo není zápis
                vazbaNaObjekt = value;
            }
            get { if (IsAccessRead("vazbaNaObjekt")) return vazbaNaObjekt; return DBString.AccessDeny; }
        }
    
        /// <summary>nastavení databázové vlastnosti: cObjectID
        /// <para/>vracení hodnoty databázové vlastnosti: cObjectID</summary>
        public DBGuid CObjectID
        {
            set
            {
                // Same guarded-write pattern, comparing against the DBGuid AccessDeny sentinel.
                if (((DBBool)!IsAccessWrite("cObjectID")) && (value != DBGuid.AccessDeny) && ((DBBool)!cObjectID.Equals(value))) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cFMSSouborVDB/cObjectID)");
                if (!IsAccessWrite("cObjectID")) return; // nemám vliastnost nebo není zápis
                cObjectID = value;
            }
            get { if (IsAccessRead("cObjectID")) return cObjectID; return DBGuid.AccessDeny; }
        }
    
        /// <summary>nastavení databázové vlastnosti: datumVlozeni
        /// <para/>vracení hodnoty databázové vlastnosti: datumVlozeni</summary>
        public DBDateTime DatumVlozeni
        {
            set
            {
                // Same guarded-write pattern, for the DBDateTime insert timestamp.
                if (((DBBool)!IsAccessWrite("datumVlozeni")) && (value != DBDateTime.AccessDeny) && ((DBBool)!datumVlozeni.Equals(value))) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cFMSSouborVDB/datumVlozeni)");
                if (!IsAccessWrite("datumVlozeni")) return; // nemám vliastnost nebo není zápis
                datumVlozeni = value;
            }
            get { if (IsAccessRead("datumVlozeni")) return datumVlozeni; return DBDateTime.AccessDeny; }
        }
    
        /// <summary>nastavení databázové vlastnosti: nazevSouboru
        /// <para/>vracení hodnoty databázové vlastnosti: nazevSouboru</summary>
        public DBString NazevSouboru
        {
            set
            {
                if (((DBBool)!IsAccessWrite("nazevSouboru")) && (value != DBString.AccessDeny) && ((DBBool)!nazevSouboru.Equals(value))) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cFMSSouborVDB/nazevSouboru)");
                if (!IsAccessWrite("nazevSouboru")) return; // nemám vliastnost nebo není zápis
                nazevSouboru = value;
            }
            get { if (IsAccessRead("nazevSouboru")) return nazevSouboru; return DBString.AccessDeny; }
        }
    
        /// <summary>nastavení databázové vlastnosti: hashSouboru
        /// <para/>vracení hodnoty databázové vlastnosti: hashSouboru</summary>
        public DBString HashSouboru
        {
            set
            {
                // Any value set here is overwritten by the hash or "EMPTY_FILE" marker that
                // aktualizujHash computes during ServerSave.
                if (((DBBool)!IsAccessWrite("hashSouboru")) && (value != DBString.AccessDeny) && ((DBBool)!hashSouboru.Equals(value))) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cFMSSouborVDB/hashSouboru)");
                if (!IsAccessWrite("hashSouboru")) return; // nemám vliastnost nebo není zápis
                hashSouboru = value;
            }
            get { if (IsAccessRead("hashSouboru")) return hashSouboru; return DBString.AccessDeny; }
        }
    
        /// <summary>nastavení databázové vlastnosti: platnostOd
        /// <para/>vracení hodnoty databázové vlastnosti: platnostOd</summary>
        public DBDateTime PlatnostOd
        {
            set
            {
                // Same guarded-write pattern for the start of validity. Nothing in this class
                // compares it with PlatnostDo.
                if (((DBBool)!IsAccessWrite("platnostOd")) && (value != DBDateTime.AccessDeny) && ((DBBool)!platnostOd.Equals(value))) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cFMSSouborVDB/platnostOd)");
                if (!IsAccessWrite("platnostOd")) return; // nemám vliastnost nebo není zápis
                platnostOd = value;
            }
            get { if (IsAccessRead("platnostOd")) return platnostOd; return DBDateTime.AccessDeny; }
        }
    
        /// <summary>nastavení databázové vlastnosti: platnostDo
        /// <para/>vracení hodnoty databázové vlastnosti: platnostDo</summary>
        public DBDateTime PlatnostDo
        {
            set
            {
                // Same guarded-write pattern for the end of validity.
                if (((DBBool)!IsAccessWrite("platnostDo")) && (value != DBDateTime.AccessDeny) && ((DBBool)!platnostDo.Equals(value))) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cFMSSouborVDB/platnostDo)");
                if (!IsAccessWrite("platnostDo")) return; // nemám vliastnost nebo není zápis
                platnostDo = value;
            }
            get { if (IsAccessRead("platnostDo")) return platnostDo; return DBDateTime.AccessDeny; }
        }
    
        /// <summary>
        /// Second raw byte buffer, with the same lack of access checks as obsahSouboru. It is
        /// hashed separately and size-checked separately.
        /// </summary>
        private byte[] obsahSouboruKonverzePodepsany; // je byte
        /// <summary>Bez objektu (null).</summary>
        [ReadOnly(true)]
        public byte[] ObsahSouboruKonverzePodepsany
        {
            get { return obsahSouboruKonverzePodepsany; }
            set { obsahSouboruKonverzePodepsany = value; }
        }
 

        /// <summary>nastavení databázové vlastnosti: typSouboruKonverzePodepsany
        /// <para/>vracení hodnoty databázové vlastnosti: typSouboruKonverzePodepsany</summary>
        public DBString TypSouboruKonverzePodepsany
        {
            set
            {
                if (((DBBool)!IsAccessWrite("typSouboruKonverzePodepsany")) && (value != DBString.AccessDeny) && ((DBBool)!typSouboruKonverzePodepsany.Equals(value))) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cFMSSouborVDB/typSouboruKonverzePodepsany)");
                if (!IsAccessWrite("typSouboruKonverzePodepsany")) return; // nemám vliastnost nebo není zápis
                typSouboruKonverzePodepsany = value;
            }
            get { if (IsAccessRead("typSouboruKonverzePodepsany")) return typSouboruKonverzePodepsany; return DBString.AccessDeny; }
        }
    
        /// <summary>nastavení databázové vlastnosti: samostatnyPodpis
        /// <para/>vracení hodnoty databázové vlastnosti: samostatnyPodpis</summary>
        public DBBool SamostatnyPodpis
        {
            set
            {
                // Same guarded-write pattern, comparing against the DBBool AccessDeny sentinel.
                if (((DBBool)!IsAccessWrite("samostatnyPodpis")) && (value != DBBool.AccessDeny) && ((DBBool)!samostatnyPodpis.Equals(value))) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cFMSSouborVDB/samostatnyPodpis)");
                if (!IsAccessWrite("samostatnyPodpis")) return; // nemám vliastnost nebo není zápis
                samostatnyPodpis = value;
            }
            get { if (IsAccessRead("samostatnyPodpis")) return samostatnyPodpis; return DBBool.AccessDeny; }
        }
    
        /// <summary>nastavení databázové vlastnosti: hashSouboruKonverzePodepsany
        /// <para/>vracení hodnoty databázové vlastnosti: hashSouboruKonverzePodepsany</summary>
        public DBString HashSouboruKonverzePodepsany
        {
            set
            {
                // As with HashSouboru, ServerSave recomputes this value from the converted bytes,
                // or sets it to null, so a value set here does not survive a save.
                if (((DBBool)!IsAccessWrite("hashSouboruKonverzePodepsany")) && (value != DBString.AccessDeny) && ((DBBool)!hashSouboruKonverzePodepsany.Equals(value))) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cFMSSouborVDB/hashSouboruKonverzePodepsany)");
                if (!IsAccessWrite("hashSouboruKonverzePodepsany")) return; // nemám vliastnost nebo není zápis
                hashSouboruKonverzePodepsany = value;
            }
            get { if (IsAccessRead("hashSouboruKonverzePodepsany")) return hashSouboruKonverzePodepsany; return DBString.AccessDeny; }
        }
#endregion

        private DBString typSouboru; /// <summary>Reprezentuje typ souboru (pdf, text atd.)</summary> 
        private DBString vazbaNaObjekt; /// <summary>Reprezentuje vazbu na objekt v systému</summary> 
        private DBGuid cObjectID; /// <summary>ID objektu, ke kterému soubor patří</summary> 
        private DBDateTime datumVlozeni; /// <summary>Reprezentuje okamžik vložení</summary> 
        private DBString nazevSouboru; /// <summary>Reprezentuje název souboru</summary> 
        private DBString hashSouboru; /// <summary>Hash souboru</summary> 
        private DBDateTime platnostOd; /// <summary>Platnost objektu od</summary> 
        private DBDateTime platnostDo; /// <summary>Platnost objektu do</summary> 
        private DBString typSouboruKonverzePodepsany; /// <summary>Reprezentuje typ souboru (pdf, text atd.) konverze podepsaného</summary> 
        /// <summary>
        /// Its initializer gives false, and the public constructor assigns false again.
        /// </summary>
        private DBBool samostatnyPodpis = false; /// <summary>Samostatný podpis</summary> 
        private DBString hashSouboruKonverzePodepsany; /// <summary>Hash souboru konverze podepsaný</summary> 

        /// <summary>Vlastnosti objektu.</summary>
        public enum Properties
        {
            /// <summary>
            /// The members are passed as params to SetPropertiesFromDataRow to choose which values
            /// to copy. ID comes first, ahead of the properties declared in this class.
            /// </summary>
            ID,
            ObsahSouboru,
            TypSouboru,
            VazbaNaObjekt,
            CObjectID,
            DatumVlozeni,
            NazevSouboru,
            HashSouboru,
            PlatnostOd,
            PlatnostDo,
            /// <summary>
            /// The converted-content members keep the same suffix as their fields, so each enum
            /// member lines up with one column name used in the DataRow mapping.
            /// </summary>
            ObsahSouboruKonverzePodepsany,
            TypSouboruKonverzePodepsany,
            SamostatnyPodpis,
            HashSouboruKonverzePodepsany
        }
    }
}
