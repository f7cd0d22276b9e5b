/*
 * Maps one project row of _eProjekt onto auto properties and drives saving of a whole project
 * form. ServerSave with arrays saves the project first, then its participant if one is set, then
 * every row of the six child arrays in a fixed order, and returns the project ID.
 * GetDataProUlozeniDoSouboru reads the stored row back as a DataTable, using the ID, table name
 * and SessionId.
 */
using System;
using System.Data;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Projekt (tabulka _eProjekt).
    /// </summary>
    [Serializable]
    public class cProjekt : CYVETO.EDS.Base.cIsprofinCommunication
    {
        public cProjekt(DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// Vrací název SQL tabulky v databázi.
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                return "_eProjekt";
            }
        }

        #region vlastnosti projektu (sloupce tabulky _eProjekt, první písmeno malé)
        public DBGuid EKodyFunkceStatu_id { get; set; }
        public DBGuid EKodyCinnost_id { get; set; }
        public DBGuid EKodyPrioritaProjektu_id { get; set; }
        public DBGuid CStredisko_id_trankap { get; set; }
        public DBGuid CStredisko_id { get; set; }
        public DBGuid EKodyKapitola_id_trankap { get; set; }
        public DBGuid CStat_id { get; set; }
        public DBGuid EKodyUzemi_id { get; set; }
        public DBGuid CRSPKodyZaznamovaJednotka_id { get; set; }
        public DBGuid EKodySKP_id { get; set; }
        public DBGuid CMena_id { get; set; }
        public DBGuid EKodyTypuProjektu_id { get; set; }
        public DBGuid EKodyKapitola_id { get; set; }
        public DBString CisloZadosti { get; set; }
        public DBString CisloEDS { get; set; }
        public DBString StrukturalniFond { get; set; }
        public DBString Nazev { get; set; }
        public DBString Typ { get; set; }
        public DBString Priorita { get; set; }
        public DBString PrioritaII { get; set; }
        public DBString Psc { get; set; }
        public DBString Obec { get; set; }
        public DBString DorucovaciPosta { get; set; }
        public DBString Ulice { get; set; }
        public DBString CisloEvidencni { get; set; }
        public DBString CisloOrientacni { get; set; }
        public DBString CisloPopisne { get; set; }
        public DBString Linie { get; set; }
        public DBString FormaDotace { get; set; }
        public DBString Vypracoval { get; set; }
        public DBString VstupNaZaklade { get; set; }
        public DBString Individualni { get; set; }
        public DBString DispBilance { get; set; }
        public DBString DeMinimis { get; set; }
        public DBInt Rok { get; set; }
        public DBInt VychoziRokIndikatoru { get; set; }
        public DBInt CilovyRokIndikatoru { get; set; }
        public DBInt Zacatek { get; set; }
        public DBInt Konec { get; set; }
        public DBDecimal KurzPrijeti { get; set; }
        public DBDateTime DatumVypracovani { get; set; }
        public DBDateTime DatumZapisu { get; set; }
        #endregion vlastnosti projektu

        /// <summary>
        /// Pokud je true, uloží se všechny záznamy projektu, i ty které se nezměnily.
        /// </summary>
        public bool UlozVsechno { get; set; }

        /// <summary>
        /// Účastník projektu, který se ukládá spolu s projektem.
        /// </summary>
        public cProjektUcastnik Ucastnik { get; set; }

        /// <summary>
        /// Řádek projektu z databáze pro uložení do souboru formuláře.
        /// </summary>
        public DataTable GetDataProUlozeniDoSouboru()
        {
            // Only the ID, table name and SessionId are passed, so the result comes from what is
            // stored for that ID, not from property values set on this object.
            return cBaseDataCommunication.VratTabulkuZSQL(ID.ToString(), SQLObjectName, SessionId);
        }

        /// <summary>
        /// Uloží projekt, jeho účastníka a připravené řádky formuláře (smazané nesou Deleted); vrací ID projektu.
        /// </summary>
        public string ServerSave(cHarmonogram[] harmonogramy, cParametr[] parametry, cCil[] cile, cBilance[] bilance, cIndikator[] indikatory, cPoznamka[] poznamky)
        {
            // Saves run in this order: project, participant, then the six arrays. No transaction
            // is opened here, so if a later save throws, the earlier saves are not undone by this
            // method and the remaining rows are skipped.
            ServerSave();
            if (Ucastnik != null)
                Ucastnik.ServerSave();
            // Array covariance lets each typed array stand in as SmallBaseObject[]. Rows go out in
            // the order harmonogramy, parametry, cile, bilance, indikatory, poznamky. A null array
            // is skipped, but a null element inside an array is not checked and would throw.
            foreach (SmallBaseObject[] radky in new SmallBaseObject[][] { harmonogramy, parametry, cile, bilance, indikatory, poznamky })
                if (radky != null)
                    foreach (SmallBaseObject radek in radky)
                        radek.ServerSave();
            // The ID is read after all saves, so the caller gets the key the project has once it
            // is stored.
            return ID.ToString();
        }
    }
}
