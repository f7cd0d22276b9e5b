/*
 * Compares and copies business records between two databases using per-record hashes. On the
 * importing side, PripravKontrolniSouctyProImport hashes every stored record of each IMPORT
 * definition. PripravaDatProExport takes those hash maps and returns, per definition, only the
 * records whose hash differs or is missing, plus null entries for records to delete when the
 * definition allows it. NaimportujDataDoDB hands each received map to ulozObjektyZExportu, which
 * saves or hard-deletes record by record. Each definition names a type as "Type,Assembly" with an
 * optional ";n" suffix, and vytvorObjektZDefinice builds it by reflection. Both sides must hash
 * the same values with the same repetition index for unchanged records to match.
 */
using CYVETO.MileRio;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static CYVETO.MileRio.CYVETODataCommunication;
using System.Reflection;
using System.IO;
using System.Web.Security;
using System.Data;

namespace CYVETO.Sys.SynchroDat
{
    class cSynchroDatUtils
    {
        /// <summary>
        /// ToString of these values ("EXPORT"/"IMPORT") is the text compared with HL.typPrenosu in
        /// GetDefiniciProSynchro.
        /// </summary>
        public enum TypExportImport : int
        {
            EXPORT,
            IMPORT
        }

        /// <summary>
        /// skupina goes into the filter with apostrophes doubled; addWhere goes in verbatim inside
        /// parentheses. The list is sorted by the type's own comparison, and that order is what
        /// zjistiAktualniOpakovaniSynchronizaceObjektuProPrenos counts positions in.
        /// </summary>
        public static List<cDefiniceSynchroDat> GetDefiniciProSynchro(DBGuid sId, TypExportImport typ, string skupina = null, string addWhere = null)
        {
            cDefiniceSynchroDat definice = new cDefiniceSynchroDat(sId);
            string where = String.Format(" HL.typPrenosu = '{0}' ", typ.ToString());

            if (!string.IsNullOrEmpty(skupina)) where += String.Format(" and HL.skupina = '{0}' ", skupina.Replace("'", "''"));

            if (!string.IsNullOrEmpty(addWhere)) where += " and ("+addWhere+")";

            List<cDefiniceSynchroDat> data = definice.LoadToList<cDefiniceSynchroDat>(where);
            data.Sort();

            return data;
        }

        /// <summary>
        /// vraci mapu - key - id objektu - value - Dictionary[nazev Properties, hodnota]
        /// </summary>
        public static Dictionary<string, Dictionary<string, object>> PripravaDatProExportJedenObjekt(DBGuid sId, StringBuilder logSB, cDefiniceSynchroDat defExport, int aktualniOpakovaniSynchronizaceObjektu, Dictionary<string, string> kontrolniSoucty, string skupina = null)
        {
            // Result maps id to a property map for new or changed records, and id to null for
            // records to delete. Example: kontrolniSoucty {A:h1, B:h2}, source yields A hashing to
            // h1 and a new C, PovolitMazani true, giving {C: properties, B: null}.
            Dictionary<string, Dictionary<string, object>> objektyAProperty = new Dictionary<string, Dictionary<string, object>>();

            SmallBaseObject objekt = vytvorObjektZDefinice(sId, defExport);
            List<SmallBaseObject> objektyZDefinice = objekt.GetObjectListForExport(skupina);
            List<string> vsechnyExportovaneId = new List<string>();

            if (objektyZDefinice.Any())
            {
                foreach (SmallBaseObject objektZDefinice in objektyZDefinice)
                {

                    logSB.AppendFormat("Objekt pro kontrolu rozdilnosti: {0}", defExport.ObjektProPrenos);
                    logSB.AppendLine();

                    // The repetition index selects the same values that
                    // PripravKontrolniSouctyProImport hashed, so an unchanged record produces an
                    // identical hash.
                    Dictionary<string, object> properties = objektZDefinice.GetValuesForExportImport(aktualniOpakovaniSynchronizaceObjektu, skupina);
                    string id = objektZDefinice.ID;
                    vsechnyExportovaneId.Add(id);
                    logSB.AppendFormat("-id ke kontrole: {0}", id);
                    logSB.AppendLine();
                    string hash = vytvorHash(properties);

                    // An id missing from the target's sums means the record is new there and is
                    // always sent.
                    if (kontrolniSoucty.ContainsKey(id))
                    {
                        if (kontrolniSoucty[id] != hash)
                        {
                            objektyAProperty.Add(id, properties);
                            logSB.AppendFormat("-objekt se nasel a lisi se");
                            logSB.AppendLine();
                        }
                        else
                        {
                            logSB.AppendFormat("-objekt se nasel a nelisi se");
                            logSB.AppendLine();
                        }
                    }
                    else
                    {
                        objektyAProperty.Add(id, properties);
                        logSB.AppendFormat("-objekt se nenasel na databazi");
                        logSB.AppendLine();
                    }
                }
            }

            // Deletion pass, which runs only when PovolitMazani is set: ids the target knows but
            // this export did not produce. vsechnyExportovaneId is a list, so each Contains check
            // scans it.
            foreach (string idFromKontrolniSoucty in kontrolniSoucty.Keys)
            {
                if (!vsechnyExportovaneId.Contains(idFromKontrolniSoucty) && defExport.PovolitMazani)
                {
                    // A null value is the delete marker that ulozObjektyZExportu checks.
                    objektyAProperty.Add(idFromKontrolniSoucty, null);

                    logSB.AppendFormat("-objekt {0} se nasel v kontrolnich souctech, ale ne ve zdroji. Bude smazan",
                                                  idFromKontrolniSoucty);
                    logSB.AppendLine();
                }
            }

            return objektyAProperty;
        }

        /// <summary>
        /// 
        /// Dictionary - key - id objektu; value -
        ///      POZOR!!! Hodnota v mape Dictionary[nazev property, hodnota] bude NULL, kdyz se ma objekt smazat!
        /// 
        /// </summary>
        private static void ulozObjektyZExportu(DBGuid sId, StringBuilder logSB, cDefiniceSynchroDat defImport, Dictionary<string, Dictionary<string, object>> objektyAProperty, string skupina = null)
        {
            logSB.Append(DateTime.Now.ToString() + " ");
            logSB.AppendLine("ulozObjektyZExportu " + defImport.ObjektProPrenos.ToString());
            logSB.AppendLine("-------------------------------");

            // One instance is reused for every id, so each id must either be loaded or reset
            // before values are applied.
            SmallBaseObject tempObjekt = vytvorObjektZDefinice(sId, defImport);

            foreach (string id in objektyAProperty.Keys)
            {
                // The outer try is per id, so one failing record is logged and the loop goes on
                // with the next.
                try
                {
                    Dictionary<string, object> hodnoty = objektyAProperty[id];
                    try
                    {
                        logSB.AppendFormat("-zkusime ServerLoad({0})", id);
                        logSB.AppendLine();
                        tempObjekt.ServerLoad(id);
                    }
                    catch (Exception e)
                    {
                        logSB.AppendFormat("-na cilove databazi se asi nenaslo ({0}), ServerLoad spadnul", id);
                        logSB.AppendLine();
                        // After a failed load, Reset clears the previous id's state, so the
                        // imported values are saved as a new record instead of overwriting
                        // another.
                        tempObjekt.Reset();
                    }

                    if (hodnoty == null && defImport.PovolitMazani)
                    {
                        logSB.AppendFormat("-objekt bude vymazan ({0})", id);
                        logSB.AppendLine();
                        tempObjekt.ServerHardDelete(id);    
                    }
                    else
                    {
                        logSB.AppendFormat("-objekt bude ulozen ({0})", id);
                        logSB.AppendLine();
                        // Values are applied on top of whatever ServerLoad brought in.
                        tempObjekt.SetValuesFromImport(hodnoty, skupina);
                        tempObjekt.ServerSaveProSynchronizaci(skupina);    
                    }
                }
                catch (Exception e)
                {
                    logSB.AppendFormat("-na cilove databazi spadlo ukladani jednoho objektu ({0})", id);
                    logSB.AppendLine();
                    logSB.AppendFormat("-{0}", e.ToString());
                    logSB.AppendLine();
                }
            }

            // Called once after all ids, on the last-used instance, even when some records failed.
            tempObjekt.SpustAkcePoSynchronizaci(skupina);
        }

        /// <summary>
        /// Returns ObjektProPrenos text, including any ";n" suffix, mapped to record id mapped to
        /// hash, for every record LoadToList returns. These outer keys are what
        /// PripravaDatProExport later receives as kSoucty.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> PripravKontrolniSouctyProImport(DBGuid sId, StringBuilder logSB, string skupina = null)
        {
            logSB.Append(DateTime.Now.ToString() + " ");
            logSB.AppendLine("PripravKontrolniSouctyProImport");
            logSB.AppendLine("-------------------------------");

            Dictionary<string, Dictionary<string, string>> hodnotyObjektu = new Dictionary<string, Dictionary<string, string>>();

            List<cDefiniceSynchroDat> definice = GetDefiniciProSynchro(sId, TypExportImport.IMPORT, skupina);

            foreach (cDefiniceSynchroDat at in definice)
            {
                logSB.AppendFormat("Objekt pro prenos: {0}", at.ObjektProPrenos);
                logSB.AppendLine();

                Dictionary<string, string> vsechnyObjektyDB = new Dictionary<string, string>();
                // Dictionary.Add throws if two IMPORT definitions have the same ObjektProPrenos
                // text.
                hodnotyObjektu.Add(at.ObjektProPrenos.ToString(), vsechnyObjektyDB);

                SmallBaseObject tempObjekt = vytvorObjektZDefinice(sId, at);

                List<SmallBaseObject> dataZDB = tempObjekt.LoadToList<SmallBaseObject>();

                int aktualniOpakovaniSynchronizace = zjistiAktualniOpakovaniSynchronizaceObjektuProPrenos(at, definice);

                foreach (SmallBaseObject zaznam in dataZDB)
                {
                    Dictionary<string, object> hodnoty = zaznam.GetValuesForExportImport(aktualniOpakovaniSynchronizace, skupina);
                    vsechnyObjektyDB.Add(zaznam.ID, vytvorHash(hodnoty));
                }

                logSB.AppendFormat("Pocet objektu, pro ktere se vytvoril hash: {0}", dataZDB.Count);
                logSB.AppendLine();
            }

            return hodnotyObjektu;
        }

        /// <summary>
        /// Zjisti (absolutni) poradi aktualni synchronizace daneho objektu pro prenos v ramci daneho typu importu/exportu (podle definice)
        /// Jestli se nejedna o novy objekt, zjisti to pomoci poradi definice (tento atribut definice se pouziva kdyz jsou definice seskupovany podle objektu...)
        /// </summary>
        private static int zjistiAktualniOpakovaniSynchronizaceObjektuProPrenos(cDefiniceSynchroDat definice, List<cDefiniceSynchroDat> definiceList)
        {
            // Keeps the definitions whose name matches after the suffix is stripped, numbers them
            // from 1 in list order, and returns the number of the one whose Poradi equals
            // definice.Poradi. Example: sorted list "X,L;1" Poradi 10, "Y,L" Poradi 20, "X,L;2"
            // Poradi 30; for Poradi 30 the matches are numbered 1 and 2, so it returns 2. With a
            // single match it returns 1, and Single throws when two matches share that Poradi.
            int pruchod = 1;
            var globalniPoradiAAbsolutniPoradi = definiceList.
                                                Where(p => replaceSuffix(p.ObjektProPrenos.ToString()) == replaceSuffix(definice.ObjektProPrenos.ToString())).
                                                Select((p, i) => new { AbsolutniPoradi = i + 1, globalniPoradi = p.Poradi });

            if (globalniPoradiAAbsolutniPoradi.Count() > 1)
                pruchod = globalniPoradiAAbsolutniPoradi.Single(p => (bool)(p.globalniPoradi == definice.Poradi)).AbsolutniPoradi;

            return pruchod;
        }

        /// <summary>
        /// Odstrani sufix z nazvu objektu pro prenos. 
        /// Dat ?1 za nazev objektu se dela, kdyz je potreba vice exportu tohoto objektu v ramci stejneho xml souboru - ? je cislo od 1 do pocet opakovani
        /// </summary>
        private static string replaceSuffix(string objektProPrenos)
        {
            // Cuts from the first ';' onward, e.g. "A.Typ,Lib;2" becomes "A.Typ,Lib"; text without
            // ';' is returned unchanged.
            int sufix = objektProPrenos.IndexOf(";");
            if (sufix != -1)
                objektProPrenos = objektProPrenos.Remove(sufix);

            return objektProPrenos;
        }


        /// <summary>
        /// Selects only EXPORT definitions whose ObjektProPrenos appears as a key of kSoucty, then
        /// computes the changes for each. The result is keyed by that same text.
        /// </summary>
        public static Dictionary<string, Dictionary<string, Dictionary<string, object>>> PripravaDatProExport(DBGuid sId, StringBuilder logSB, Dictionary<string, Dictionary<string, string>> kSoucty, string skupina)
        {
            Dictionary<string, Dictionary<string, Dictionary<string, object>>> co = new Dictionary<string, Dictionary<string, Dictionary<string, object>>>();

            logSB.Append(DateTime.Now.ToString() + " ");
            logSB.AppendLine("PripravaDatProExport");
            logSB.AppendLine("-------------------------------");

            List<string> objektyProPrenos = new List<string>();
            // Starting the list with a fixed literal keeps the IN clause non-empty even when
            // kSoucty has no keys.
            string jmenaObjektuProPrenos = "'KONSTANTA_6'";
            foreach (var kSouctyZDalsihoRS in kSoucty.Keys)
            {
                objektyProPrenos.Add(kSouctyZDalsihoRS);
                jmenaObjektuProPrenos += String.Format(",'{0}'", kSouctyZDalsihoRS.Replace("'", "''"));
            }

            jmenaObjektuProPrenos = String.Format(@" objektProPrenos in ({0})", jmenaObjektuProPrenos);

            List<cDefiniceSynchroDat> definice = GetDefiniciProSynchro(sId, TypExportImport.EXPORT, skupina, jmenaObjektuProPrenos);

            foreach (cDefiniceSynchroDat at in definice)
            {
                int aktualniOpakovaniSynchronizace = zjistiAktualniOpakovaniSynchronizaceObjektuProPrenos(at, definice);

                // kSoucty is indexed by the export definition's name, so export and import
                // definitions must use the same ObjektProPrenos text, suffix included.
                Dictionary<string, Dictionary<string, object>> tempDicJedenObjektProPrenos = PripravaDatProExportJedenObjekt(sId, logSB, at, aktualniOpakovaniSynchronizace, kSoucty[at.ObjektProPrenos.ToString()], skupina);

                co.Add(at.ObjektProPrenos.ToString(), tempDicJedenObjektProPrenos);
            }

            return co;
        }

        /// <summary>
        /// For each received name, takes the first IMPORT definition with an equal ObjektProPrenos.
        /// Names with no such definition are skipped and get no log entry.
        /// </summary>
        public static void NaimportujDataDoDB(DBGuid sId, StringBuilder logSB, Dictionary<string, Dictionary<string, Dictionary<string, object>>> dataKUlozeni, string skupina = null)
        {
            List<cDefiniceSynchroDat> definice = GetDefiniciProSynchro(sId, TypExportImport.IMPORT, skupina);

            foreach (var definitionName in dataKUlozeni.Keys)
            {
                cDefiniceSynchroDat tempDefen = null;
                foreach (var def in definice)
                {
                    if (def.ObjektProPrenos == definitionName)
                    {
                        tempDefen = def;
                        break;
                    }
                }

                if (tempDefen != null)
                {
                    ulozObjektyZExportu(sId, logSB, tempDefen, dataKUlozeni[definitionName], skupina);
                }
            }
        }

        /// <summary>
        /// Sorting through the DataView makes the hash independent of dictionary order. Null values
        /// are left out, so a null property and an absent one hash the same. Example: {B:2, A:"x",
        /// C:null} gives "A|x|B|2|", which is then hashed with MD5 into a hex string.
        /// </summary>
        private static string vytvorHash(Dictionary<string, object> listPropert)
        {
            DataTable tabulka = new DataTable();
            tabulka.Columns.Add("jmeno");
            tabulka.Columns.Add("hodnota");

            DataView dv = new DataView(tabulka);
            dv.Sort = "jmeno";

            string inputString = "";

            foreach (string jmenoPropert in listPropert.Keys)
            {
                if (listPropert[jmenoPropert] != null)
                    tabulka.Rows.Add(jmenoPropert, listPropert[jmenoPropert].ToString());
            }

            foreach (DataRowView drv in dv)
            {
                inputString += drv["jmeno"].ToString() + "|" + drv["hodnota"].ToString() + "|";
            }

            string hash = FormsAuthentication.HashPasswordForStoringInConfigFile(inputString, "MD5");
            return hash;
        }

        /// <summary>
        /// A cSynchroDatLog record is saved on every call, and the error text is added first. The
        /// full buffer is stored only when the parameter LogovatSynchroDat is exactly "true";
        /// otherwise only a single space is stored.
        /// </summary>
        public static void UlozLog(DBGuid sId, StringBuilder logSB, string typAkce, Exception _ex)
        {
            if (_ex != null)
            {
                logSB.AppendLine();
                logSB.AppendLine("!!! ERROR !!!");
                logSB.AppendLine("-----------------");
                logSB.AppendLine(_ex.ToString());
      
                logSB.AppendLine();
            }


            try
            {

                bool logovat = cParametry.DejHodnotu("LogovatSynchroDat", sId, "OF") == "true";

                cSynchroDatLog log = new cSynchroDatLog(sId);
                log.CasZapisu = Enviroment.ServerInfo.Now;
                log.TypAkce = typAkce;

                if (logovat)
                {
                    log.ObsahLogu = logSB.ToString();
                }
                else
                {
                    log.ObsahLogu = " ";
                }

                log.ServerSave();
            }
            catch (Exception e)
            {
                CYVETOError.ZalogujExceptionANikdyNespadni(e);
            }
        }

        /// <summary>
        /// After the suffix is stripped, the name is split at the first comma into type name and
        /// assembly: "A.B.Typ,Knihovna;2" becomes type "A.B.Typ" in "Knihovna.dll". With no comma,
        /// Substring throws. The type needs a constructor that takes a DBGuid.
        /// </summary>
        private static SmallBaseObject vytvorObjektZDefinice(DBGuid sId, cDefiniceSynchroDat definice)
        {
            string actualObjektName = replaceSuffix(definice.ObjektProPrenos.ToString());

            string strNazevObjektu = actualObjektName.Substring(0, actualObjektName.IndexOf(","));
            string strDLLJmeno = actualObjektName.Substring(actualObjektName.IndexOf(",") + 1) + ".dll";

            Assembly dllAssembly = null;

            // Assemblies other than the running one are looked up in the application path, then
            // under bin\.
            if (strDLLJmeno.ToLowerInvariant() != Assembly.GetExecutingAssembly().GetName().Name.ToLowerInvariant() + ".dll")
            {
                string filepath = Path.Combine(Enviroment.GetAppPath(), strDLLJmeno);

                if (!File.Exists(filepath))
                    filepath = Path.Combine(Enviroment.GetAppPath(), @"bin\" + strDLLJmeno);

                dllAssembly = Assembly.LoadFile(filepath);
            }
            else
            {
                dllAssembly = Assembly.GetExecutingAssembly();
            }

            object result = Activator.CreateInstance(dllAssembly.GetType(strNazevObjektu), new object[] { sId });

            return (SmallBaseObject)result;
        }
    }
}
