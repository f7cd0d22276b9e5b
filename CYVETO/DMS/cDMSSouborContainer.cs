using System;
using CYVETO.MileRio;
using CYVETO.MileRio.RDReports;

namespace CYVETO.DMS
{
    /// <summary>
    /// Object, obsahující potřebné informace pro uložení nového souboru do DMS (současně obsahuje i Bussines_Logic_Layer DocContainer)
    /// </summary>
    [Serializable]
    public class cDMSSouborContainer
    {
        private IDMSAplikacniEntita aplikacniEntita;
        /// <summary>
        /// Soubory v dmsFile budou zpracovány jako s DMSUloziste_id server - potřebuji, abych věděl, kde se mají vytvořit do DMSFile prázdné soubory serveru ve stejném adresáři jako soubory klienta
        /// </summary>
        private DMSFile dmsFile;
        private BaseDocContainer _DocContainer;
        private cDokumentDMS mainDokumentDMS;
        private cDokumentDMS dokumentDMS_forSave;
        private cDMSSoubor dmsSoubor;
        private cDMSUloziste dmsUloziste;

        /// <summary>
        /// Aplikační entita, ke kterému se ukládá/ěnil soubor (přes interface by se tu měl dostat ELODocContainer)
        /// </summary>
        public IDMSAplikacniEntita AplikacniEntita { get => aplikacniEntita; set => aplikacniEntita = value; }

        /// <summary>
        /// Soubory v dmsFile budou zpracovány jako s DMSUloziste_id server - potřebuji, abych věděl, kde se mají vytvořit do dmsFile prázdné soubory serveru ve stejném adresáři jako soubory klienta
        /// </summary>
        public DMSFile DMSFile { get => dmsFile; set => dmsFile = value; }

        /// <summary>
        /// Nemělo by se používat, pokud chceš odkazovat na konkretní soubor dle cestery, tak je cesta v dmsFile.FileName
        /// </summary>
        public BaseDocContainer DocContainer
        {
            get
            {
                return _DocContainer;
            }

            set
            {
                _DocContainer = value;
            }
        }

        /// <summary>
        /// Hlavní dokument DMS, ke kterému se soubor připojuje
        /// </summary>
        public cDokumentDMS MainDokumentDMS { get => mainDokumentDMS; set => mainDokumentDMS = value; }
        /// <summary>
        /// Dokument DMS, který se bude ukládat
        /// </summary>
        public cDokumentDMS DokumentDMS_forSave { get => dokumentDMS_forSave; set => dokumentDMS_forSave = value; }
        /// <summary>
        /// Pro znovuvytvoření CYVETO.Framework.DMS.DMSSoubor objektu, pokud je zadané DMSUloziste_ID parametrem
        /// </summary>
        public cDMSSoubor DMSSoubor { get => dmsSoubor; set => dmsSoubor = value; }
        /// <summary>
        /// Zpracovávané úložiště
        /// </summary>
        public cDMSUloziste DMSUloziste { get => dmsUloziste; set => dmsUloziste = value; }

        private string charakterVerze = CYVETO.MileRio.PrevodniTabulka.cDMSVerzeSouboru.CharakterVerze.Radna_verze;
        /// <summary>
        /// Charakter verze souboru
        /// </summary>
        public string CharakterVerze
        {
            get
            {
                return charakterVerze;
            }
            set
            {
                charakterVerze = value;
            }
        }

        /// <summary>
        /// CYVETO.Framework DMS.DMSSoubor objekt, který se bude transportovat na serveřičku
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="cDMSUloziste_id"></param>
        /// <param name="fileNameWithPath"></param>
        /// <param name="aplikacniEntita"></param>
        /// <param name="cDMSSoubor_id">pokud je null, viz pole aplikacniEntita, pokud není, aplikacniEntita. aplikacniEntita slouží jen jako informace pro bussiness vrstvu a je bezpodmínečně nutný, pokud se nemá založit objekt jen v DMSu</param>
        /// <param name="jeNaServeru"></param>
        public cDMSSouborContainer(DBGuid sId, string cDMSUloziste_id, string fileNameWithPath, string nazev, IDMSAplikacniEntita aplikacniEntita, string cDMSSoubor_id = null, bool jeNaServeru = false, bool jeSoucastiDokumentu = false)
        {
            AplikacniEntita = aplikacniEntita;

            //*** DMSSoubor
            DMSSoubor = new cDMSSoubor(sId);
            if (!String.IsNullOrEmpty(cDMSSoubor_id))
            {
                // When an existing file id is given, the loaded record replaces the fresh one and
                // its own storage id overrides the cDMSUloziste_id argument, so the storage is
                // always looked up after this step.
                DMSSoubor = (cDMSSoubor)DMSSoubor.ClientLoad(cDMSSoubor_id);
                cDMSUloziste_id = DMSSoubor.CDMSUloziste_id.ToString();
            }

            //*** DMSUloziste
            DMSUloziste = cDMSUloziste.GetDMSUloziste(sId, cDMSUloziste.Properties.ID, cDMSUloziste_id);

            //*** DMSFile
            dmsFile = new DMSFile
            {
                FileName = fileNameWithPath,
                IsServerFile = jeNaServeru
            };

            //*** DMSSouborAplikacniEntita
            if (DMSSoubor.JeToNovyObjekt)
            {
                // Only a record that is new gets a fresh Guid, the resolved storage and the active
                // state; a loaded record keeps its stored values.
                DMSSoubor.ID = Guid.NewGuid().ToString();
                DMSSoubor.CDMSUloziste_id = DMSUloziste.ID;
                //NOTE procedura cDMSSoubor__set_stat může blokovat zakládání nového záznamu
                DMSSoubor.Stav = CYVETO.MileRio.PrevodniTabulka.cDMSSoubor.Stav.Aktivni;
                DMSSoubor.Jmeno = nazev;

                if (AplikacniEntita != null)
                {
                    // The link to the business entity is created only for a new record and only
                    // when an entity is given, so a null entity yields a file with no link.
                    DMSSoubor.DMSSouborAplikacniEntita = new cDMSSouborAplikacniEntita(DMSSoubor.SessionId);
                    DMSSoubor.DMSSouborAplikacniEntita.CDMSSoubor_id = DMSSoubor.ID;
                    DMSSoubor.DMSSouborAplikacniEntita.CObject_id = AplikacniEntita.ID;
                    DMSSoubor.DMSSouborAplikacniEntita.CObject_Name = AplikacniEntita.GetType().Name;
                    DMSSoubor.DMSSouborAplikacniEntita.JeSoucastiDokumentu = jeSoucastiDokumentu;
                }
            }

            //*** DocContainer
            if (AplikacniEntita != null && AplikacniEntita != null)
            {
                // The entity builds its own container first; it is used as is unless the entity
                // points to an existing DMS document.
                BaseDocContainer docContainer = AplikacniEntita.CreateELODocContainer();
                if (AplikacniEntita != null && AplikacniEntita is IObjectDMS)
                {
                    DokumentDMS_forSave = new cDokumentDMS(DMSSoubor.SessionId); ;
                    DokumentDMS_forSave.Jmeno = nazev;
                    // A set document reference turns the file into an attachment of that main
                    // document: the saved document takes the main document's id and type.
                    if (!((IObjectDMS)AplikacniEntita).CDokumentDMS_ID.IsNull)
                    {
                        //je tam odkaz na DMSDokument
                        if (MainDokumentDMS == null)
                        {
                            MainDokumentDMS = new cDokumentDMS(DMSSoubor.SessionId);

                            MainDokumentDMS = (cDokumentDMS)MainDokumentDMS.ClientLoad(((IObjectDMS)AplikacniEntita).CDokumentDMS_ID.ToString());
                        }

                        DokumentDMS_forSave.CDokumentDMS_id = MainDokumentDMS.ID; //cDokumentyDMS_id - udělám ihned
                        DocContainer = new AttachmentDocContainer();

                        //typ existujícího 
                        DokumentDMS_forSave.Typ = MainDokumentDMS.Typ;
                        // The entity's container is given the new attachment container, and the
                        // returned container becomes the one kept here.
                        DocContainer = docContainer.SetEnlistmentToContainer(DocContainer);
                    }
                    else
                    {
                        DocContainer = docContainer;
                    }
                }
                else
                {
                    DocContainer = docContainer;
                }
            }
            else
            {
                // Without an entity a generic container is used, so DocContainer is never null
                // after construction.
                DocContainer = new GenericDocContainer();
            }

            // This needs DMSSoubor.Jmeno to be set, either by loading an existing record or, for
            // a new record, from the nazev parameter above.
            DocContainer.Name = DMSSoubor.Jmeno.ToString();
            //podpora diferenciální verze, aby v archivu byly šetřen datový prostor
            DocContainer.VRSupport = true;

            // FileBuffer a název nesmí být Empty, NULL, když je to verze souboru
            if (!dmsFile.IsServerFile)
            {
                // Buffer, hash and data format are filled only for local files; for a server file
                // they stay empty here.
                dmsFile.NastavFileName = true;
                // Reads the whole file into memory; a missing or locked file throws out of the
                // constructor.
                dmsFile.FileBuffer = System.IO.File.ReadAllBytes(dmsFile.FileName);

                // The algorithm name is stored next to the hash so that whoever reads Hash knows
                // how it was computed.
                dmsFile.HashAlgorithm = "SHA-1";
                dmsFile.Hash = DMSFile.GetSHA1Hash(dmsFile.FileBuffer);

                // The data format is worked out from both the content and the file name, so it
                // must run after the buffer is read.
                DMSSoubor.cDMSDatovyFormat_id = cDMSDatovyFormat.GetDatovyFormatId(dmsFile.FileBuffer, dmsFile.FileName);
            }
        }

        /// <summary>
        ///  zjistí z cDMSUloziste, jaký typ to je (DB nebo DMS) a uloží to 
        /// </summary>
        public void SaveSouborVerzeTransaction()
        {
            // The whole container, including the file buffer, goes to the proxy; the class is
            // Serializable for this transfer.
            cDMSSouborSingle_Proxy.SaveContainer(this);
        }

        /// <summary>
        /// Vrátí typ zpracovávaného úložiště
        /// </summary>
        /// <returns></returns>
        public TypUloziste GetTypUloziste()
        {
            // The storage type (database or DMS) comes from the storage resolved in the
            // constructor.
            return cDMSTypUloziste.GetTypUloziste(DMSSoubor.SessionId, DMSUloziste);
        }
    }

    /// <summary>
    /// Informace o souboru, který se má přenest
    /// počítá s možností synchornního i asynchronmního volání
    /// </summary>
    [Serializable]
    public class DMSFile
    {
        /// <summary>
        /// Jméno souboru, včetně cesty
        /// </summary>
        private string fileName;

        private string sigFileName;

        /// <summary>
        /// Jméno souboru, včetně cesty
        /// </summary>
        public string FileName { get => fileName; set => fileName = value; }
        public string SigFileName { get => sigFileName; set => sigFileName = value; }

        private string sigFileExtension;
        /// <summary>
        /// Nepřerazil jsem SigFileName (který byl useknut od FileName pro DMS), ale pouze extension souboru, aby mohla být cesta odlišná pro komponentu Delta a následně se tak mohl uložit i do DMS
        /// </summary>
        public string SigFileExtension { get => sigFileExtension; set => sigFileExtension = value; }

        private byte[] fileBuffer;
        private byte[] sigFileBuffer;
        /// <summary>
        /// Obsah souboru
        /// </summary>
        public byte[] FileBuffer { get => fileBuffer; set => fileBuffer = value; }
        public byte[] SigFileBuffer { get => sigFileBuffer; set => sigFileBuffer = value; }

        /// <summary>
        /// Slouží pouze pro vlajku, že se nemá fileName doplnit o nový název, ale má se použít tak jak je
        /// </summary>
        private bool nastavFileName;
        /// <summary>
        /// Indikátor, zda je soubor na serveru (z nahrání z datového koše)
        /// </summary>
        private bool isServerFile;
        public bool IsServerFile { get => isServerFile; set => isServerFile = value; }
        /// <summary>
        /// Slouží pouze pro vlajku, že se nemá fileName doplnit o nový název, ale má se použít tak jak je
        /// </summary>
        public bool NastavFileName { get => nastavFileName; set => nastavFileName = value; }

        private string hashAlgorithm;
        private string hash;

        /// <summary>
        /// Název hašovaciího algoritmu
        /// </summary>
        public string HashAlgorithm { get => hashAlgorithm; set => hashAlgorithm = value; }

        /// <summary>
        /// Hash obsahu souboru
        /// </summary>
        public string Hash { get => hash; set => hash = value; }

        /// <summary>
        /// Vrátí SHA-1 hash obsahu v Base64, pro prázdný obsah vrátí výchozí hodnotu
        /// </summary>
        /// <param name="fileBytes"></param>
        /// <returns></returns>
        public static string GetSHA1Hash(byte[] fileBytes, string defaultHashSouboru = null)
        {
            // A null or zero-length buffer returns defaultHashSouboru unchanged, which is null
            // when it is not given; an empty file therefore gets no hash.
            var hash = defaultHashSouboru;
            if (fileBytes != null)
            {
                if (fileBytes.Length > 0)
                {
                    using (var sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider())
                    {
                        // The 20-byte SHA-1 digest becomes a 28-character Base64 string.
                        hash = Convert.ToBase64String(sha1.ComputeHash(fileBytes));
                    }
                }

            }
            return hash;
        }

        /// <summary>
        /// Vlastní uložení souboru
        /// </summary>
        /// <param name="fileName"></param>
        public void SaveFile(string fileName)
        {
            // An existing file at this path is overwritten; FileName is updated only after the
            // write succeeds.
            System.IO.File.WriteAllBytes(fileName, this.FileBuffer);
            FileName = fileName;
        }

        public DMSFile()
        {
        }
    }
}
