/*
 * Loads, saves and deletes one record of the "_eKodyCinnost" code list through the base class's
 * dataset helpers. ServerLoad copies the first row of the first returned table into private
 * DB-typed fields. ServerSave writes those fields into the row from FillEmpty, saves it,
 * propagates the change to the other EDS databases and, after commit, bumps the cache version
 * numbers. ServerHardDelete wraps the base delete and the same propagation in one transaction.
 * Each public property checks IsAccessRead or IsAccessWrite against the column name before it
 * touches its field.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CYVETO.MileRio;
using CYVETO.Sys.Data;
using CYVETO.EDS.Base;



namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Třída slouží pro obsluhu položky vs eKodyCinnost
    /// </summary>
    [Serializable]
    public class cVsKodyCinnost : cIsprofinCommunication
    {
        #region Privátní proměnné
        /// <summary>
        /// Identifikátor Kódu činnosti (SDRUCTDE)
        /// </summary>
        private DBString kod;

        /// <summary>
        /// Charakter Kódu činnosti
        /// </summary>
        private DBString charakter;

        /// <summary>
        /// Popis Kódu činnosti (KODCINNOST)
        /// </summary>
        private DBString popis;

        /// <summary>
        /// Cíl vlády
        /// </summary>
        private DBString cilVlady;

        /// <summary>
        /// Závaznost
        /// </summary>
        private DBString zavaznost;

        /// <summary>
        /// Průřezovy
        /// </summary>
        private DBString prurezovy;

        /// <summary>
        /// Profilující
        /// </summary>
        private DBString profilujici;

        /// <summary>
        /// Identifikační údaje
        /// </summary>
        private DBString identifikacniUdaje;

        /// <summary>
        /// Bilance
        /// </summary>
        private DBString bilance;

        /// <summary>
        /// Indikátory
        /// </summary>
        private DBString indikatory;

        /// <summary>
        /// Parametry
        /// </summary>
        private DBString parametry;

        /// <summary>
        /// Harmonogram
        /// </summary>
        private DBString harmonogram;

        /// <summary>
        /// Garantuje kapitolu (FOREIGNKEY)
        /// </summary>
        private DBGuid gesceKapitola_ID;

        /// <summary>
        /// Druh
        /// </summary>
        private DBString druh;

        /// <summary>
        /// Druh
        /// </summary>
        private DBGuid druh_ID;

        /// <summary>
        /// ID KodCinnosti v tabulce ESDRUCTVSPS
        /// </summary>
        private DBGuid vsKodyCinnost_ID;

        /// <summary>
        /// Určuje úroveň v hierarchii množiny kódů činností (za dva levé a tři pravé dekadické znaky) (SLEVEL)
        /// </summary>
        private DBInt urovenHierarchie;

        /// <summary>
        /// Začátek platnosti dat pro atestace
        /// </summary>
        private DBDateTime platnostOd;

        /// <summary>
        /// Konec platnosti dat pro atestace
        /// </summary>
        private DBDateTime platnostDo;

        #endregion

        #region Konstruktor
	    /// <summary>
	    /// Only forwards the identifier to the base class; every field stays unset until ServerLoad
	    /// runs or a property setter assigns it.
	    /// </summary>
	    public cVsKodyCinnost(DBGuid sId) : base(sId)
        {
        }
	    #endregion

        #region SQLObjectName
	    public override string SQLObjectName
        {
            get
            {
                // The same name is passed to EDSCiselnikyUtils.PropsatDoDalsichEDSDb on save and
                // delete, and it is one of the two cache keys bumped in ServerSave, so renaming it
                // affects all three uses.
                return "_eKodyCinnost";
            }
        }
	    #endregion

        #region ServerLoad
	    public override void ServerLoad(string Guid)
        {
            // Only Tables[0].Rows[0] is read; if LoadDataset returns no row for the Guid, the
            // Rows[0] indexer throws before any field is assigned. Each value goes through
            // ToString and then the string conversion of the target DB type, so a DBNull column
            // arrives as an empty string and is parsed by that conversion.
            DataSet ds = LoadDataset(Guid);
            kod = ds.Tables[0].Rows[0]["kod"].ToString();
            charakter = ds.Tables[0].Rows[0]["charakter"].ToString();
            popis = ds.Tables[0].Rows[0]["popis"].ToString();
            cilVlady = ds.Tables[0].Rows[0]["cilVlady"].ToString();
            zavaznost = ds.Tables[0].Rows[0]["zavaznost"].ToString();
            prurezovy = ds.Tables[0].Rows[0]["prurezovy"].ToString();
            profilujici = ds.Tables[0].Rows[0]["profilujici"].ToString();
            identifikacniUdaje = ds.Tables[0].Rows[0]["identifikacniUdaje"].ToString();
            bilance = ds.Tables[0].Rows[0]["bilance"].ToString();
            indikatory = ds.Tables[0].Rows[0]["indikatory"].ToString();
            parametry = ds.Tables[0].Rows[0]["parametry"].ToString();
            harmonogram = ds.Tables[0].Rows[0]["harmonogram"].ToString();
            gesceKapitola_ID = ds.Tables[0].Rows[0]["gesceKapitola_ID"].ToString();
            druh = ds.Tables[0].Rows[0]["druh"].ToString();
            druh_ID = ds.Tables[0].Rows[0]["druh_ID"].ToString();
            // The database column is "eKodyCinnost_ID" while the field is vsKodyCinnost_ID;
            // ServerSave and the property's access check use the same column name.
            vsKodyCinnost_ID = ds.Tables[0].Rows[0]["eKodyCinnost_ID"].ToString();
            // The hierarchy level is loaded here but never written back in ServerSave, which
            // agrees with SetReadonlyColumns marking this column read-only.
            urovenHierarchie = ds.Tables[0].Rows[0]["urovenHierarchie"].ToString();
            platnostOd = ds.Tables[0].Rows[0]["platnostOd"].ToString();
            platnostDo = ds.Tables[0].Rows[0]["platnostDo"].ToString();
            // ID is taken from the row last; ServerSave later passes this value to
            // PropsatDoDalsichEDSDb, so a record that was never loaded has only the ID set by the
            // constructor.
            ID = ds.Tables[0].Rows[0]["ID"].ToString();
        }
	    #endregion

       #region ServerSave
	    public override void ServerSave()
        {
            // The transaction opens before FillEmpty, so building the row, saving it and
            // propagating it to the other databases all commit or roll back together.
            BeginTransaction();
            try
            {
                // FillEmpty is expected to return a dataset with at least one row in its first
                // table; every field is copied into that single row by column name.
                DataSet ds = FillEmpty();
                DataRow r = ds.Tables[0].Rows[0];
                r["kod"] = kod.Value;
                r["charakter"] = charakter.Value;
                r["popis"] = popis.Value;
                r["cilVlady"] = cilVlady.Value;
                r["zavaznost"] = zavaznost.Value;
                r["prurezovy"] = prurezovy.Value;
                r["profilujici"] = profilujici.Value;
                r["identifikacniUdaje"] = identifikacniUdaje.Value;
                r["bilance"] = bilance.Value;
                r["indikatory"] = indikatory.Value;
                r["parametry"] = parametry.Value;
                r["harmonogram"] = harmonogram.Value;
                r["gesceKapitola_ID"] = gesceKapitola_ID.Value;
                r["druh"] = druh.Value;
                r["druh_ID"] = druh_ID.Value;
                r["eKodyCinnost_ID"] = vsKodyCinnost_ID.Value;
                // urovenHierarchie and ID are not assigned here, so a value set through the
                // UrovenHierarchie property is not saved by this method.
                r["platnostOd"] = platnostOd.Value;
                r["platnostDo"] = platnostDo.Value;
                SaveDataSet(ds);
                // Propagation runs before CommitTransaction, so if it throws, the catch block
                // rolls back the local save as well.
                EDSCiselnikyUtils.PropsatDoDalsichEDSDb(ID,SQLObjectName,SessionId);
                CommitTransaction();
                // Cache versions change only after the commit, and both keys are bumped, so cached
                // copies under the plain and the "Clasik" name are both treated as stale.
                CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("eKodyCinnostClasik");
                CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyCinnost");
            }
            catch
            {
                // The bare throw rethrows the original exception with its stack trace once the
                // rollback has run.
                RollbackTransaction();
                throw;
            }
        }
	    #endregion

       #region ServerHardDelete
	    /// <summary>
	    /// Unlike ServerSave, the key for propagation is the guid argument, not the ID field, so
	    /// this works without a prior ServerLoad. Cache version numbers are not changed on delete.
	    /// </summary>
	    public override void ServerHardDelete(string guid)
        {
                BeginTransaction();
            try
            {
                // The base delete runs first inside the transaction; if it or the propagation
                // fails, the rollback undoes both.
                base.ServerHardDelete(guid);
                EDSCiselnikyUtils.PropsatDoDalsichEDSDb(guid, SQLObjectName, SessionId);
                CommitTransaction();
            }
            catch
            {
                RollbackTransaction();
                throw;
            }
        }
	    #endregion
        
        #region SetReadonlyColumns

        protected override void SetReadonlyColumns(DataSet ObjDataSet)
        {
            // The base call sets its own read-only columns first; this override only adds one
            // more.
            base.SetReadonlyColumns(ObjDataSet);

            // The DataColumnCollection indexer returns null for an unknown name, so if the dataset
            // has no "urovenHierarchie" column this line throws a NullReferenceException.
            ObjDataSet.Tables[0].Columns["urovenHierarchie"].ReadOnly = true;
        }

        #endregion

        #region Access
	    /// <summary>
        /// Kód činnosti
        /// </summary>
        public DBString Kod
        {
            get
            {
                // Every property below follows this pattern: the access check takes the column
                // name, and a denied read returns the type's AccessDeny value cast to the property
                // type instead of the stored field.
                if (IsAccessRead("kod"))
                    return kod;
                else
                    return (DBString)DBString.AccessDeny;
            }
            set
            {
                // A denied write is dropped without an exception, so callers cannot tell from the
                // setter whether the value was stored.
                if (IsAccessWrite("kod"))
                    kod = value;
            }
        }


        /// <summary>
        /// Charakter Kódu činnosti
        /// </summary>
        public DBString Charakter
        {
            get
            {
                if (IsAccessRead("charakter"))
                    return charakter;
                else
                    return (DBString)DBString.AccessDeny;
            }
            set
            {
                // As with Kod, an assignment without write access leaves the previous value, which
                // ServerSave then writes unchanged.
                if (IsAccessWrite("charakter"))
                    charakter = value;
            }
        }


        /// <summary>
        /// Popis Kódu činnosti
        /// </summary>
        public DBString Popis
        {
            get
            {
                if (IsAccessRead("popis"))
                    return popis;
                else
                    return (DBString)DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("popis"))
                    popis = value;
            }
        }

      
        /// <summary>
        /// Cíl vlády
        /// </summary>
        public DBString CilVlady
        {
            get
            {
                // Read access is checked on every get, so the result can change if the caller's
                // rights change between reads.
                if (IsAccessRead("cilVlady"))
                    return cilVlady;
                else
                    return (DBString)DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("cilVlady"))
                    cilVlady = value;
            }
        }


        /// <summary>
        /// Závaznost
        /// </summary>
        public DBString Zavaznost
        {
            get
            {
                if (IsAccessRead("zavaznost"))
                    return zavaznost;
                else
                    return (DBString)DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("zavaznost"))
                    zavaznost = value;
            }
        }

     
        /// <summary>
        /// Průřezovy
        /// </summary>
        public DBString Prurezovy
        {
            get
            {
                // The key string must match the column name exactly, because it is the only link
                // between this property and its access rule.
                if (IsAccessRead("prurezovy"))
                    return prurezovy;
                else
                    return (DBString)DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("prurezovy"))
                    prurezovy = value;
            }
        }

        /// <summary>
        /// Profilující
        /// </summary>
        public DBString Profilujici
        {
            get
            {
                if (IsAccessRead("profilujici"))
                    return profilujici;
                else
                    return (DBString)DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("profilujici"))
                    profilujici = value;
            }
        }

        /// <summary>
        /// Identifikační údaje
        /// </summary>
        public DBString IdentifikacniUdaje
        {
            get
            {
                if (IsAccessRead("identifikacniUdaje"))
                    return identifikacniUdaje;
                else
                    return (DBString)DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("identifikacniUdaje"))
                    identifikacniUdaje = value;
            }
        }


        /// <summary>
        /// Bilance
        /// </summary>
        public DBString Bilance
        {
            get
            {
                // On a denied read, the returned AccessDeny value carries no stored data, so
                // callers should not copy it into another record.
                if (IsAccessRead("bilance"))
                    return bilance;
                else
                    return (DBString)DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("bilance"))
                    bilance = value;
            }
        }

        
        /// <summary>
        /// Indikatory
        /// </summary>
        public DBString Indikatory
        {
            get
            {
                if (IsAccessRead("indikatory"))
                    return indikatory;
                else
                    return (DBString)DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("indikatory"))
                    indikatory = value;
            }
        }

        /// <summary>
        /// Parametry
        /// </summary>
        public DBString Parametry
        {
            get
            {
                // Each getter returns the stored DBString itself, not a copy made by this class.
                if (IsAccessRead("parametry"))
                    return parametry;
                else
                    return (DBString)DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("parametry"))
                    parametry = value;
            }
        }
       
        /// <summary>
        /// Harmonogram
        /// </summary>
        public DBString Harmonogram
        {
            get
            {
                if (IsAccessRead("harmonogram"))
                    return harmonogram;
                else
                    return (DBString)DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("harmonogram"))
                    harmonogram = value;
            }
        }


        /// <summary>
        /// Garantuje kapitolu
        /// </summary>
        public DBGuid GesceKapitola_ID
        {
            get
            {
                // For Guid fields the denied value is DBGuid.AccessDeny cast to DBGuid; the
                // pattern is otherwise the same as for strings.
                if (IsAccessRead("gesceKapitola_ID"))
                    return gesceKapitola_ID;
                else
                    return (DBGuid)DBGuid.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("gesceKapitola_ID"))
                    gesceKapitola_ID = value;
            }
        }


        /// <summary>
        /// Druh
        /// </summary>
        public DBString Druh
        {
            get
            {
                // Druh and Druh_ID are separate fields with separate access keys, and ServerSave
                // writes each one to its own column.
                if (IsAccessRead("druh"))
                    return druh;
                else
                    return (DBString)DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("druh"))
                    druh = value;
            }
        }
        

        /// <summary>
        /// Druh
        /// </summary>
        public DBGuid Druh_ID
        {
            get
            {
                if (IsAccessRead("druh_ID"))
                    return druh_ID;
                else
                    return (DBGuid)DBGuid.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("druh_ID"))
                    druh_ID = value;
            }
        }


        /// <summary>
        /// ID KodCinnosti v tabulce ESDRUCTVSPS
        /// </summary>
        public DBGuid VsKodyCinnost_ID
        {
            get
            {
                // The access key is the column name "eKodyCinnost_ID", not the property name, so
                // access rules must be configured under that column name.
                if (IsAccessRead("eKodyCinnost_ID"))
                    return vsKodyCinnost_ID;
                else
                    return (DBGuid)DBGuid.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("eKodyCinnost_ID"))
                    vsKodyCinnost_ID = value;
            }
        }

        /// <summary>
        /// Určuje úroveň v hierarchii množiny kódů činností (za dva levé a tři pravé dekadické znaky)
        /// </summary>
        public DBInt UrovenHierarchie
        {
            get
            {
                // The getter returns the value loaded by ServerLoad; a value set through the
                // setter stays only in memory, because ServerSave skips this column.
                if (IsAccessRead("urovenHierarchie"))
                    return urovenHierarchie;
                else
                    return (DBInt)DBInt.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("urovenHierarchie"))
                    urovenHierarchie = value;
            }
        }
       
        /// <summary>
        /// Začátek platnosti dat pro atestace
        /// </summary>
        public DBDateTime PlatnostOd
        {
            get
            {
                // PlatnostOd and PlatnostDo are checked independently, so a caller may be allowed
                // to read one bound of the validity period and not the other.
                if (IsAccessRead("platnostOd"))
                    return platnostOd;
                else
                    return (DBDateTime)DBDateTime.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("platnostOd"))
                    platnostOd = value;
            }
        }

        /// <summary>
        /// Konec platnosti dat pro atestace
        /// </summary>
        public DBDateTime PlatnostDo
        {
            get
            {
                if (IsAccessRead("platnostDo"))
                    return platnostDo;
                else
                    return (DBDateTime)DBDateTime.AccessDeny;
            }
            set
            {
                // ServerSave writes this value as it stands; nothing in this class checks that
                // PlatnostDo is not earlier than PlatnostOd.
                if (IsAccessWrite("platnostDo"))
                    platnostDo = value;
            }
        }
        #endregion
    }
}
