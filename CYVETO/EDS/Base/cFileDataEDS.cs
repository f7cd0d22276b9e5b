using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Čtení a zápis souboru formuláře (.EDS/.SMVS).
    /// Formát souboru v prvním commitu není; zvolen je nejprostší, který volajícím stačí: DataSet
    /// cDataFormu (tabulky podle SQL objektu a tabulka hlavičky s hodnotami KlicovaSlovaEDS) zapsaný
    /// DataSet.WriteXml(XmlWriteMode.WriteSchema) a zkomprimovaný GZipStream.
    /// Vedle souboru může ležet týž DataSet jako čitelné XML (soubor.xml, "DDS" = DataSet dat
    /// formuláře v XML): PreulozitDoXML ho ze souboru zapíše, NacistDDSUlozitDoSouboru z něj soubor
    /// zapíše zpět.
    /// </summary>
    public static class cFileDataEDS
    {
        /// <summary>
        /// Načte soubor dataFormu.SouborPracovni do dat formuláře.
        /// </summary>
        public static void Nacti(cDataFormu dataFormu)
        {
            string soubor = dataFormu.SouborPracovni;
            if (!File.Exists(soubor))
                throw new OnlyMessageBoxException("Soubor formuláře '" + soubor + "' neexistuje.");

            DataSet data = new DataSet();
            try
            {
                using (FileStream fs = File.OpenRead(soubor))
                using (GZipStream gz = new GZipStream(fs, CompressionMode.Decompress))
                    data.ReadXml(gz, XmlReadMode.ReadSchema);
            }
            catch (Exception e)
            {
                throw new OnlyMessageBoxException("Soubor formuláře '" + soubor + "' nelze načíst: " + e.Message);
            }
            dataFormu.Data = data;
        }

        /// <summary>
        /// Uloží data formuláře do souboru dataFormu.SouborPracovni.
        /// </summary>
        public static void Uloz(cDataFormu dataFormu)
        {
            if (String.IsNullOrEmpty(dataFormu.SouborPracovni))
                throw new OnlyMessageBoxException("Formulář nemá soubor, do kterého by se uložil: program je nutno spustit se souborem formuláře.");
            using (FileStream fs = File.Create(dataFormu.SouborPracovni))
            using (GZipStream gz = new GZipStream(fs, CompressionMode.Compress))
                dataFormu.Data.WriteXml(gz, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Přeuloží data souboru jako čitelné XML vedle souboru (příkaz exportDoXML).
        /// </summary>
        public static void PreulozitDoXML(string soubor)
        {
            cDataFormu dataFormu = new cDataFormu();
            dataFormu.SouborPracovni = soubor;
            Nacti(dataFormu);
            dataFormu.Data.WriteXml(SouborXML(soubor), XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Načte data z XML vedle souboru a uloží je do souboru (příkaz exportDoSouboru).
        /// </summary>
        public static void NacistDDSUlozitDoSouboru(string soubor)
        {
            string xml = SouborXML(soubor);
            if (!File.Exists(xml))
                throw new OnlyMessageBoxException("Soubor dat '" + xml + "' neexistuje.");

            cDataFormu dataFormu = new cDataFormu();
            dataFormu.SouborPracovni = soubor;
            try
            {
                dataFormu.Data.ReadXml(xml, XmlReadMode.ReadSchema);
            }
            catch (Exception e)
            {
                throw new OnlyMessageBoxException("Soubor dat '" + xml + "' nelze načíst: " + e.Message);
            }
            Uloz(dataFormu);
        }

        /// <summary>
        /// XML soubor vedle souboru formuláře: FORM.EDS -> FORM.xml.
        /// </summary>
        private static string SouborXML(string soubor)
        {
            return Path.ChangeExtension(soubor, ".xml");
        }
    }
}
