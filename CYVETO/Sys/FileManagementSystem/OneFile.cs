using System;
using System.IO;
using System.ComponentModel;
using CYVETO.MileRio;

namespace CYVETO.Sys.FileManagementSystem
{
    /// <summary>
    /// Třída pro reprezentaci jednoho souboru FMS (File Management Systému)
    /// </summary>
    [Serializable]
    public class OneFile
    {
        /// <summary>
        /// Pokud se jedná o update existující verze souboru, obsahuje její GUID (místo vložení nového souboru)
        /// </summary>
        public DBGuid CFMSSouborVDB_id_forUpdate { get; set; }

        /// <summary>
        /// byte pole (dokument)
        /// </summary>
        public byte[] Buffer { get; set; }

        /// <summary>
        /// byte pole (přídavný vizualizační dokument [konvertovaný/podepsaný])
        /// </summary>
        public byte[] BufferKonverzePodepsany { get; set; }

        /// <summary>
        /// Název souboru originálu (bez cesty)
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// typ_konverze: Typ souboru (je prázdný když BufferKonverzePodepsany je prázdný, a pak se nebere v potaz)
        /// </summary>
        public string TypSouboruKonverzePodepsany { get; set; }

        /// <summary>
        /// typ_konverze: samostatny_podpis -> Je null, pokud BufferKonverzePodepsany není zadán, jinak určuje, zda je BufferKonverzePodepsany samostatným podpisem souboru "Buffer"
        /// </summary>
        [DefaultValue(null)]
        public bool? SamostatnyPodpis { get; set; }

        /// <summary>
        /// Nepovinný zápis do dat platnosti v CFMSSouborVDB
        /// </summary>
        public DBDateTime PlatnostOd { get; set; }

        /// <summary>
        /// Nepovinný zápis do dat platnosti v CFMSSouborVDB
        /// </summary>
        public DBDateTime PlatnostDo { get; set; }

        /// <summary>
        /// Akce vykonaná na sloučených dokumentech souboru
        /// </summary>
        public OneFileStateEnum OneFileState { get; set; }

        /// <summary>
        /// Mazací text symbol
        /// </summary>
        public static string KeSmazaniText = " (ke smazání)";

        /// <summary>
        /// Vratí hodnotu bez mazaciho textu
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string r = this.FileName;
            // Falls back to the type name so an object without a file name still displays
            // something.
            if (string.IsNullOrEmpty(r)) r = base.ToString();
            return r;
        }

        /// <summary>
        /// Vstupákem je originál a volitelně jeho konvertovaný a podepsaný soubor, z nichž se vytvoří nový objekt souboru
        /// </summary>
        /// <param name="_fileName">Cesta k originálu. Pokud soubor neexistuje, vrací se null</param>
        /// <param name="_fileNameKonverzePodepsany">Cesta ke konvertovanému a podepsanému souboru. V případě null se nebere v úvahu</param>
        /// <param name="typSouboruKonverzePodepsany">Volitelná možnost, jak definovat typ přídavného souboru, jinak se použije při absenci její z koncovky vstupního souboru</param>
        /// <param name="samostatnyPodpis">
        /// Povinný parametr pokud je zadáný "_fileNameKonverzePodepsany":<br />
        /// - určuje, zda je "BufferKonverzePodepsany" samostatným podpisem souboru "Buffer"
        /// </param>
        /// <param name="cFMSSouborVDB_id_forUpdate">Pokud je uvedeno GUID, provede se update tohoto souboru (místo insert s novým GUID)</param>
        /// <returns></returns>
        public static OneFile ParseFile(string _fileName, string _fileNameKonverzePodepsany = null, string typSouboruKonverzePodepsany = null, bool? samostatnyPodpis = null, DBGuid? cFMSSouborVDB_id_forUpdate = null)
        {
            OneFile result = null;

            // A missing original gives null only when no companion is given. Otherwise one of the
            // exceptions below is thrown.
            if (System.IO.File.Exists(_fileName))
            {
                result = new OneFile();
                // The whole file is read into memory. Read errors propagate to the caller.
                result.Buffer = System.IO.File.ReadAllBytes(_fileName);
                result.FileName = Path.GetFileName(_fileName);
                // Without a GUID the property keeps its default value, which means insert as a new
                // file rather than update.
                if (cFMSSouborVDB_id_forUpdate.HasValue) result.CFMSSouborVDB_id_forUpdate = cFMSSouborVDB_id_forUpdate.Value;
            }

            if (!string.IsNullOrWhiteSpace(_fileNameKonverzePodepsany))
            {
                if (System.IO.File.Exists(_fileNameKonverzePodepsany))
                {
                    // The companion is checked for existence before this check runs. So a missing
                    // companion path throws "not found" even when the original is missing as well.
                    if (result == null) throw new Exception("Není možné ukládat pouze zkonvertovaný soubor bez originálu, v tomto případě ukládejte rovnou jako hlavní dokument: _fileName místo _fileNameKonverzePodepsany.");
                    // The flag is required whenever a companion is present, so SamostatnyPodpis is
                    // null only for objects without a companion.
                    if (!samostatnyPodpis.HasValue) throw new Exception("Určete, zda se jedná o zkonvertovaný/podepsaný dokument nebo pouze o samostatný podpis v samostatném souboru.");
                    result.BufferKonverzePodepsany = System.IO.File.ReadAllBytes(_fileNameKonverzePodepsany);
                    // The type falls back to the companion file's extension only when the argument
                    // is null; an empty string stays empty. For example, "x\Doc.P7S" gives ".P7S",
                    // which becomes "p7s".
                    result.TypSouboruKonverzePodepsany = (typSouboruKonverzePodepsany ?? Path.GetExtension(_fileNameKonverzePodepsany))
                        .Trim().Trim('.').Trim().ToLower();
                    result.SamostatnyPodpis = samostatnyPodpis;
                }
                else throw new Exception("Zadaný zkonvertovaný soubor nenalezen: " + _fileNameKonverzePodepsany);
            }

            return result;
        }

        /// <summary>
        /// Vstupákem je obsah originálu a volitelně obsah jeho konvertovaného a podepsaného souboru, z nichž se vytvoří nový objekt souboru
        /// </summary>
        /// <param name="fileName">Originální název souboru bez cesty (nebo i s cestou), z jeho koncovky se při absenci bere typSouboruKonverzePodepsany</param>
        /// <param name="fileContentBytes">Obsah souboru</param>
        /// <param name="fileContentSignedBytes">Obsah konvertovaného a podepsaného souboru, null pokud není</param>
        /// <param name="typSouboruKonverzePodepsany">Volitelný typ přídavného souboru</param>
        /// <param name="samostatnyPodpis">
        /// Povinný parametr pokud je zadáno "fileContentSignedBytes":<br />
        /// - určuje, zda je "fileContentSignedBytes" samostatným podpisem souboru "fileContentBytes"
        /// </param>
        /// <param name="cFMSSouborVDB_id_forUpdate">Pokud je uvedeno GUID, provede se update tohoto souboru (místo insert s novým GUID)</param>
        /// <returns></returns>
        public static OneFile ParseBytes(string fileName, byte[] fileContentBytes, byte[] fileContentSignedBytes = null, string typSouboruKonverzePodepsany = null, bool? samostatnyPodpis = null, DBGuid? cFMSSouborVDB_id_forUpdate = null)
        {
            OneFile result = null;

            // A zero-length array is accepted as content. A null array or a blank name yields
            // null, or an exception if signed bytes are supplied.
            if (fileContentBytes != null && !string.IsNullOrWhiteSpace(fileName))
            {
                result = new OneFile();
                // The array is stored by reference, so later changes by the caller are visible
                // here.
                result.Buffer = fileContentBytes;
                // Only the name part is kept, so a full path may be passed.
                result.FileName = Path.GetFileName(fileName);
                if (cFMSSouborVDB_id_forUpdate.HasValue) result.CFMSSouborVDB_id_forUpdate = cFMSSouborVDB_id_forUpdate.Value;
            }

            if (fileContentSignedBytes != null)
            {
                if (result == null) throw new Exception("Není možné ukládat pouze zkonvertovaný soubor bez originálu, v tomto případě ukládejte rovnou jako hlavní dokument: _fileName místo _fileNameKonverzePodepsany.");
                if (!samostatnyPodpis.HasValue) throw new Exception("Určete, zda se jedná o zkonvertovaný/podepsaný dokument nebo pouze o samostatný podpis v samostatném souboru.");
                result.BufferKonverzePodepsany = fileContentSignedBytes;
                // Without an explicit type, the extension comes from the original's name, not from
                // the companion bytes. For example, fileName "Smlouva.PDF" gives "pdf" even for a
                // detached signature.
                result.TypSouboruKonverzePodepsany = (typSouboruKonverzePodepsany ?? Path.GetExtension(fileName))
                    .Trim().Trim('.').Trim().ToLower();
                result.SamostatnyPodpis = samostatnyPodpis;
            }

            return result;
        }
    }
}
