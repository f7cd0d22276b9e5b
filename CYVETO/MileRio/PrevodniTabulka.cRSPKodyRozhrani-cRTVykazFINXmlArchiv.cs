using System.Data.SqlClient;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Grupa překladových konstant pro Rozpočet
    /// </summary>
    public partial class PrevodniTabulka
    {

        #region prevodni tabulky RST

        /// <summary>
        /// Grupa překladových konstant pro RST
        /// </summary>
        public partial class cRSPKodyRozhrani
        {
            /// <summary>
            /// Externí systém
            /// </summary>
            public partial struct ExterniSystem
            {
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Externí systém.
                /// </summary>
                /// <param name="zkratka">externisystem</param>
                public static string VratNazev(string zkratka)
                {
                    // The C# string switch compares ordinally and is case-sensitive. "risre" or
                    // "RISRE " falls to the default. A null code does not throw; it also ends in
                    // the default and gives "".
                    switch (zkratka)
                    {
                        case "RISRE": return "Realizace rozpočtu";
                        case "RISPR": return "Příprava rozpočtu";
                        // Every table here returns "" for an unknown, empty or null code, never
                        // null. Callers cannot tell an unknown code from a missing one by the
                        // result.
                        default: return "";
                    }
                }
            }
            /// <summary>
            /// Parametr: Typ Rozhraní
            /// </summary>
            public struct Typ
            {
                /// <summary>
                /// Export
                /// </summary>
                public static string Export { get { return "E"; } }
                /// <summary>
                /// Import
                /// </summary>
                public static string Import { get { return "I"; } }

                /// <summary>
                /// Chování: Navrací slovní popis pro kód Typ Rozhraní.
                /// </summary>
                /// <param name="zkratka">typ</param>
                public static string VratNazev(string zkratka)
                {
                    // Each case literal must equal the matching property value above ("E", "I").
                    // If a property value changes without this case changing, its caption turns
                    // into "".
                    switch (zkratka)
                    {
                        case "E": return "Export";
                        case "I": return "Import";
                        default: return "";
                    }
                }
            }
            /// <summary>
            /// Parametr: Způsob Přenosu
            /// </summary>
            public struct Zpusob
            {
                /// <summary>
                /// Manuálně //Default
                /// </summary>
                public static string Manualne { get { return "M"; } }
                /// <summary>
                /// Automaticky
                /// </summary>
                public static string Automaticky { get { return "A"; } }

                /// <summary>
                /// Chování: Navrací slovní popis pro kód Způsob Přenosu.
                /// </summary>
                /// <param name="zkratka">zpusob</param>
                public static string VratNazev(string zkratka)
                {
                    // The same letters mean different things in other tables. Here "A" is
                    // Automaticky, and "M" is a manner, not a period type as in
                    // cRTDefiniceRozpoctovehoObdobi.
                    switch (zkratka)
                    {
                        case "M": return "Manuálně";
                        case "A": return "Automaticky";
                        default: return "";
                    }
                }
            }
        }

        /// <summary>
        /// Grupa překladových konstant pro RST
        /// </summary>
        public class cRSPKodyRozpoctovaFaze
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RST
            /// </summary>
            public cRSPKodyRozpoctovaFaze()
            {
            }

            /// <summary>
            /// Parametr: Rozpočtová fáze (SELECT id, nazev, pokut_odesilani_nedokon_navrhu, status_zpetna_zmena_pri_stornu FROM rpv_druh_faze)
            /// </summary>
            public struct FazeTyp
            {
                /// <summary>
                /// Sandardní rozpočet //Default
                /// </summary>
                public static string Sandardni_rozpocet { get { return "1"; } }
                /// <summary>
                /// Změna zákona o rozpočtu
                /// </summary>
                public static string Zmena_zakona_o_rozpoctu { get { return "2"; } }
                /// <summary>
                /// Rozpočtové provizorium
                /// </summary>
                public static string Rozpoctove_provizorium { get { return "3"; } }
                /// <summary>
                /// Nouzový rozpočet
                /// </summary>
                public static string Nouzovy_rozpocet { get { return "4"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Rozpočtová fáze (SELECT id, nazev, pokut_odesilani_nedokon_navrhu, status_zpetna_zmena_pri_stornu FROM rpv_druh_faze).
                /// </summary>
                /// <param name="zkratka">rpvdruhfaze</param>
                public static string VratNazev(string zkratka)
                {
                    // The codes are numeric strings. An integer id must be turned into a string
                    // first, and a padded form such as "01" does not match.
                    switch (zkratka)
                    {
                        // The caption text keeps the spelling of the property name
                        // Sandardni_rozpocet, so both stay searchable together.
                        case "1": return "Sandardní rozpočet";
                        case "2": return "Změna zákona o rozpočtu";
                        case "3": return "Rozpočtové provizorium";
                        case "4": return "Nouzový rozpočet";
                        default: return "";
                    }
                }
            }
        }

        /// <summary>
        /// Grupa překladových konstant pro RST
        /// </summary>
        public class cRSPKodyZavaznyParametr
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RST
            /// </summary>
            public cRSPKodyZavaznyParametr()
            {
            }

            /// <summary>
            /// Parametr: Charakter
            /// </summary>
            public struct Charakter
            {
                /// <summary>
                /// Příjmy //Default
                /// </summary>
                public static string Prijmy { get { return "P"; } }
                /// <summary>
                /// Výdaje
                /// </summary>
                public static string Vydaje { get { return "V"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Charakter.
                /// </summary>
                /// <param name="zkratka">charakter</param>
                public static string VratNazev(string zkratka)
                {
                    // This table is the same as the Charakter tables in cRSPKodyZavaznyUkazatel
                    // and cRSPZavazneParametrySR. A change to one does not carry over to the
                    // others.
                    switch (zkratka)
                    {
                        case "P": return "Příjmy";
                        case "V": return "Výdaje";
                        default: return "";
                    }
                }
            }       

            /// <summary>
            /// Parametr: Relevance pro realizaci SR
            /// </summary>
            public struct Realizace
            {
                /// <summary>
                /// Je relevantní pro realizaci SR
                /// </summary>
                public static string Je_relevantni_pro_realizaci_SR { get { return "1"; } }
                /// <summary>
                /// Není relevantní pro realizaci SR //Default
                /// </summary>
                public static string Neni_relevantni_pro_realizaci_SR { get { return "0"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Relevance pro realizaci SR.
                /// </summary>
                /// <param name="zkratka">pouzepranarealizaci</param>
                public static string VratNazev(string zkratka)
                {
                    // "1" means relevant and "0" means not relevant. The default named in the
                    // comment above is "0", not "1".
                    switch (zkratka)
                    {
                        case "1": return "Je relevantní pro realizaci SR";
                        case "0": return "Není relevantní pro realizaci SR";
                        default: return "";
                    }
                }
            }       
        }
        
        /// <summary>
        /// Grupa překladových konstant pro RST
        /// </summary>
        public class cRSPKodyZavaznyUkazatel
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RST
            /// </summary>
            public cRSPKodyZavaznyUkazatel()
            {
            }

            /// <summary>
            /// Parametr: Charakter
            /// </summary>
            public struct Charakter
            {
                /// <summary>
                /// Příjmy //Default
                /// </summary>
                public static string Prijmy { get { return "P"; } }
                /// <summary>
                /// Výdaje
                /// </summary>
                public static string Vydaje { get { return "V"; } }

                /// <summary>
                /// Chování: Navrací slovní popis pro kód Charakter.
                /// </summary>
                /// <param name="zkratka">charakter</param>
                public static string VratNazev(string zkratka)
                {
                    // These are the same P/V codes as the other RST Charakter tables, kept
                    // separately in this class.
                    switch (zkratka)
                    {
                        case "P": return "Příjmy";
                        case "V": return "Výdaje";
                        default: return "";
                    }
                }
            }       

            /// <summary>
            /// Parametr: Typ
            /// </summary>
            public struct Typ
            {
                /// <summary>
                /// Výdajový souhrnný ukazatel
                /// </summary>
                public static string Vydajovy_souhrnny_ukazatel { get { return "01"; } }
                /// <summary>
                /// Příjmový souhrnný ukazatel
                /// </summary>
                public static string Prijmovy_souhrnny_ukazatel { get { return "02"; } }
                /// <summary>
                /// Výdajový specifický ukazatel
                /// </summary>
                public static string Vydajovy_specificky_ukazatel { get { return "03"; } }
                /// <summary>
                /// Příjmový specifický ukazatel
                /// </summary>
                public static string Prijmovy_specificky_ukazatel { get { return "04"; } }
                /// <summary>
                /// Výdajový průřezový ukazatel
                /// </summary>
                public static string Vydajovy_prurezovy_ukazatel { get { return "05"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Typ.
                /// </summary>
                /// <param name="zkratka">typ</param>
                public static string VratNazev(string zkratka)
                {
                    // The type codes are two-character strings with a leading zero. "1" does not
                    // match "01" and gives "".
                    switch (zkratka)
                    {
                        case "01": return "Výdajový souhrnný ukazatel";
                        case "02": return "Příjmový souhrnný ukazatel";
                        case "03": return "Výdajový specifický ukazatel";
                        case "04": return "Příjmový specifický ukazatel";
                        case "05": return "Výdajový průřezový ukazatel";
                        default: return "";
                    }
                }
            }       
        }
      
        /// <summary>
        /// Grupa překladových konstant pro RST
        /// </summary>
        public class cRSPPrehledMigraceDat
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RST
            /// </summary>
            public cRSPPrehledMigraceDat()
            {
            }

            /// <summary>
            /// Parametr: Stav
            /// </summary>
            public struct Stav
            {
                /// <summary>
                /// Dokončen //Default
                /// </summary>
                public static string Dokoncen { get { return "D"; } }
                /// <summary>
                /// Selhal
                /// </summary>
                public static string Selhal { get { return "S"; } }

                /// <summary>
                /// Chování: Navrací slovní popis pro kód Stav.
                /// </summary>
                /// <param name="zkratka">stav</param>
                public static string VratNazev(string zkratka)
                {
                    // "D" and "S" are also used by cRSPPrenos.StavIO with the same meaning. The
                    // two tables are kept as separate copies.
                    switch (zkratka)
                    {
                        case "D": return "Dokončen";
                        case "S": return "Selhal";
                        default: return "";
                    }
                }
            }       

            /// <summary>
            /// Parametr: Typ souboru
            /// </summary>
            public struct TypSouboru
            {
                /// <summary>
                /// csv //Default
                /// </summary>
                public static string Csv { get { return "csv"; } }
                /// <summary>
                /// xml
                /// </summary>
                public static string Xml { get { return "xml"; } }

                /// <summary>
                /// Chování: Navrací slovní popis pro kód Typ souboru.
                /// </summary>
                /// <param name="zkratka">typsouboru</param>
                public static string VratNazev(string zkratka)
                {
                    // The caption equals the code. The switch still rejects other extensions, such
                    // as "CSV" in upper case, which give "".
                    switch (zkratka)
                    {
                        case "csv": return "csv";
                        case "xml": return "xml";
                        default: return "";
                    }
                }
            }       
        }
    
        /// <summary>
        /// Grupa překladových konstant pro RST
        /// </summary>
        public class cRSPPrenos
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RST
            /// </summary>
            public cRSPPrenos()
            {
            }

            /// <summary>
            /// Parametr: Spuštěno
            /// </summary>
            public struct Spusteno
            {
                /// <summary>
                /// Automat
                /// </summary>
                public static string Automat { get { return "A"; } }
                /// <summary>
                /// Ručně //Default
                /// </summary>
                public static string Rucne { get { return "R"; } }

                /// <summary>
                /// Chování: Navrací slovní popis pro kód Spuštěno.
                /// </summary>
                /// <param name="zkratka">spusteno</param>
                public static string VratNazev(string zkratka)
                {
                    // In this table "A" is Automat and "R" is Ručně. For interface manner (Zpusob)
                    // the manual code is "M" instead.
                    switch (zkratka)
                    {
                        case "A": return "Automat";
                        case "R": return "Ručně";
                        default: return "";
                    }
                }
            }       

            /// <summary>
            /// Parametr: Stav (příjem a odeslání)
            /// </summary>
            public struct StavIO
            {
                /// <summary>
                /// Dokončen //Default
                /// </summary>
                public static string Dokoncen { get { return "D"; } }
                /// <summary>
                /// Selhal
                /// </summary>
                public static string Selhal { get { return "S"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Stav (příjem a odeslání).
                /// </summary>
                /// <param name="zkratka">stavio</param>
                public static string VratNazev(string zkratka)
                {
                    // This is the status for receive and send. Processing status uses a different
                    // pair of codes, "O" and "E", in StavZpracovani.
                    switch (zkratka)
                    {
                        case "D": return "Dokončen";
                        case "S": return "Selhal";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// Parametr: Stav zpracování
            /// </summary>
            public struct StavZpracovani
            {
                /// <summary>
                /// OK //Default
                /// </summary>
                public static string OK { get { return "O"; } }
                /// <summary>
                /// Chyba
                /// </summary>
                public static string Chyba { get { return "E"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Stav zpracování.
                /// </summary>
                /// <param name="zkratka">stavzpracovani</param>
                public static string VratNazev(string zkratka)
                {
                    // "O" means OK here, while "E" is the error code shared with the info and
                    // closing tables. "O" means Odesláno or Odmítnuto in other tables.
                    switch (zkratka)
                    {
                        case "O": return "OK";
                        case "E": return "Chyba";
                        default: return "";
                    }
                }
            }
        }
    
        /// <summary>
        /// Grupa překladových konstant pro RST
        /// </summary>
        public class cRSPPrenosInfo
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RST
            /// </summary>
            public cRSPPrenosInfo()
            {
            }

            /// <summary>
            /// Parametr: Typ přenosu informace
            /// </summary>
            public struct Typ
            {
                /// <summary>
                /// Informace //Default
                /// </summary>
                public static string Informace { get { return "I"; } }
                /// <summary>
                /// Chyba
                /// </summary>
                public static string Chyba { get { return "E"; } }
                /// <summary>
                /// Varování
                /// </summary>
                public static string Varovani { get { return "W"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Typ přenosu informace.
                /// </summary>
                /// <param name="zkratka">typ</param>
                public static string VratNazev(string zkratka)
                {
                    // The three severity codes are I, E and W. The same set is repeated in
                    // cRSPPrenosRadekInfo.Typ.
                    switch (zkratka)
                    {
                        case "I": return "Informace";
                        case "E": return "Chyba";
                        case "W": return "Varování";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// Parametr: Zdroj informace
            /// </summary>
            public struct Zdroj
            {
                /// <summary>
                /// Přenos
                /// </summary>
                public static string Prenos { get { return "P"; } }
                /// <summary>
                /// Zpracování //Default
                /// </summary>
                public static string Zpracovani { get { return "Z"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Zdroj informace.
                /// </summary>
                /// <param name="zkratka">zdroj</param>
                public static string VratNazev(string zkratka)
                {
                    // In this table "P" is a source (Přenos), not Příjmy as in the Charakter
                    // tables.
                    switch (zkratka)
                    {
                        case "P": return "Přenos";
                        case "Z": return "Zpracování";
                        default: return "";
                    }
                }
            }

        }
    
        /// <summary>
        /// Grupa překladových konstant pro RST
        /// </summary>
        public class cRSPPrenosRadek
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RST
            /// </summary>
            public cRSPPrenosRadek()
            {
            }
      
            /// <summary>
            /// Parametr: Stav zpracování
            /// </summary>
            public struct StavZpracovani
            {
                /// <summary>
                /// OK //Default
                /// </summary>
                public static string OK { get { return "O"; } }
                /// <summary>
                /// Chyba
                /// </summary>
                public static string Chyba { get { return "E"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Stav zpracování.
                /// </summary>
                /// <param name="zkratka">zpracovano</param>
                public static string VratNazev(string zkratka)
                {
                    // The codes match cRSPPrenos.StavZpracovani, but row and header statuses are
                    // kept in separate tables.
                    switch (zkratka)
                    {
                        case "O": return "OK";
                        case "E": return "Chyba";
                        default: return "";
                    }
                }
            }
        }

        /// <summary>
        /// Grupa překladových konstant pro RST
        /// </summary>
        public class cRSPPrenosRadekInfo
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RST
            /// </summary>
            public cRSPPrenosRadekInfo()
            {
            }

            /// <summary>
            /// Parametr: Typ přenosu informace
            /// </summary>
            public struct Typ
            {
                /// <summary>
                /// Informace //Default
                /// </summary>
                public static string Informace { get { return "I"; } }
                /// <summary>
                /// Chyba
                /// </summary>
                public static string Chyba { get { return "E"; } }
                /// <summary>
                /// Varování
                /// </summary>
                public static string Varovani { get { return "W"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Typ přenosu informace.
                /// </summary>
                /// <param name="zkratka">typ</param>
                public static string VratNazev(string zkratka)
                {
                    // This is a copy of cRSPPrenosInfo.Typ for row-level messages. Keep the two
                    // tables in step.
                    switch (zkratka)
                    {
                        case "I": return "Informace";
                        case "E": return "Chyba";
                        case "W": return "Varování";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// Parametr: Zdroj informace
            /// </summary>
            public struct Zdroj
            {
                /// <summary>
                /// Přenos
                /// </summary>
                public static string Prenos { get { return "P"; } }
                /// <summary>
                /// Zpracování //Default
                /// </summary>
                public static string Zpracovani { get { return "Z"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Zdroj informace.
                /// </summary>
                /// <param name="zkratka">zdroj</param>
                public static string VratNazev(string zkratka)
                {
                    // This is a copy of cRSPPrenosInfo.Zdroj for row-level messages.
                    switch (zkratka)
                    {
                        case "P": return "Přenos";
                        case "Z": return "Zpracování";
                        default: return "";
                    }
                }
            }
        }
    
        /// <summary>
        /// Grupa překladových konstant pro RST
        /// </summary>
        public class cRSPRezervaceIISSP
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RST
            /// </summary>
            public cRSPRezervaceIISSP()
            {
            }

            /// <summary>
            /// Parametr: Druh rezervace
            /// </summary>
            public struct RezervaceDruh
            {
                /// <summary>
                /// Rezervace //Default
                /// </summary>
                public static string Rezervace { get { return "RP"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Druh rezervace.
                /// </summary>
                /// <param name="zkratka">druhrezervace</param>
                public static string VratNazev(string zkratka)
                {
                    // Only "RP" is known here. Any other kind of reservation gives "".
                    switch (zkratka)
                    {
                        case "RP": return "Rezervace";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// Parametr: Typ rezervace - IISSP
            /// </summary>
            public struct RezervaceTyp
            {
                /// <summary>
                /// Víceletá rezervace //Default
                /// </summary>
                public static string Viceleta_rezervace { get { return "1"; } }
                /// <summary>
                /// Jednoletá rezervace
                /// </summary>
                public static string Jednoleta_rezervace { get { return "3"; } }
                /// <summary>
                /// Očekávané příjmy
                /// </summary>
                public static string Ocekavane_prijmy { get { return "4"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Typ rezervace - IISSP.
                /// </summary>
                /// <param name="zkratka">rezervacetypiisp</param>
                public static string VratNazev(string zkratka)
                {
                    // The codes are not consecutive. "2" has no case and gives "", like any other
                    // unknown code.
                    switch (zkratka)
                    {
                        case "1": return "Víceletá rezervace";
                        case "3": return "Jednoletá rezervace";
                        case "4": return "Očekávané příjmy";
                        default: return "";
                    }
                }
            }       
        }

        /// <summary>
        /// Grupa překladových konstant pro RST
        /// </summary>
        public class cRSPRopEds
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RST
            /// </summary>
            public cRSPRopEds()
            {
            }

            /// <summary>
            /// Parametr: Stav IISSP
            /// </summary>
            public struct StatusIISSP
            {
                /// <summary>
                /// Ve schvalování îDefaultě
                /// </summary>
                public static string Ve_schvalovani { get { return "V"; } }
                /// <summary>
                /// Schváleno
                /// </summary>
                public static string Schvaleno { get { return "S"; } }
                /// <summary>
                /// Nebylo nalezeno ve schvalování
                /// </summary>
                public static string Nenalezeno { get { return "N"; } }
                /// <summary>
                /// Schvalování odmítnuto
                /// </summary>
                public static string Odmitnuto { get { return "O"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Stav IISSP.
                /// </summary>
                /// <param name="zkratka">statusiissp</param>
                public static string VratNazev(string zkratka)
                {
                    // The caption for "N" and "O" is shorter than the property summary
                    // ("Nenalezeno", "Odmítnuto").
                    switch (zkratka)
                    {
                        case "V": return "Ve schvalování";
                        case "S": return "Schváleno";
                        case "N": return "Nenalezeno";
                        case "O": return "Odmítnuto";
                        default: return "";
                    }
                }
            }       
        }

        /// <summary>
        /// Grupa překladových konstant pro RST
        /// </summary>
        public class cRSPRozpoctoveOpatreniIISSP
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RST
            /// </summary>
            public cRSPRozpoctoveOpatreniIISSP()
            {
            }

            /// <summary>
            /// Parametr: Stav dokladu
            /// </summary>
            public struct DokladStatus
            {
                /// <summary>
                /// ROP zanesen do chronologické evidence îDefaultě
                /// </summary>
                public static string ROP_zanesen_do_chronologicke_evidence { get { return "1"; } }
                /// <summary>
                /// Návrh ROP
                /// </summary>
                public static string Navrh_ROP { get { return "2"; } }
                /// <summary>
                /// Návrh ROP zamítnut
                /// </summary>
                public static string Navrh_ROP_zamitnut { get { return "4"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Stav dokladu.
                /// </summary>
                /// <param name="zkratka">dokladstav</param>
                public static string VratNazev(string zkratka)
                {
                    // The codes are 1, 2 and 4. "3" is not in the table and gives "".
                    switch (zkratka)
                    {
                        case "1": return "ROP zanesen do chronologické evidence";
                        case "2": return "Návrh ROP";
                        case "4": return "Návrh ROP zamítnut";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// Parametr: Typ operace
            /// </summary>
            public struct OperaceTyp
            {
                /// <summary>
                /// Schválený rozpočet //Default
                /// </summary>
                public static string Schvaleny_rozpocet { get { return "1"; } }
                /// <summary>
                /// Rozpočtové opatření
                /// </summary>
                public static string Rozpoctove_opatreni { get { return "4"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Typ operace.
                /// </summary>
                /// <param name="zkratka">operacetyp</param>
                public static string VratNazev(string zkratka)
                {
                    // Only "1" and "4" are known. Other operation types give "".
                    switch (zkratka)
                    {
                        case "1": return "Schválený rozpočet";
                        case "4": return "Rozpočtové opatření";
                        default: return "";
                    }
                }
            }       
        }

        /// <summary>
        /// Grupa překladových konstant pro RST
        /// </summary>
        public class cRSPRozpoctoveOpatreniIISSPRadek
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RST
            /// </summary>
            public cRSPRozpoctoveOpatreniIISSPRadek()
            {
            }

            /// <summary>
            /// Parametr: Druh nároku
            /// </summary>
            public struct NarokDruh
            {
                /// <summary>
                /// Výkaz NAR 1-12 U, sl. 8 îDefaultě
                /// </summary>
                public static string Vykaz_NAR_112_U_sl_8 { get { return "1"; } }
                /// <summary>
                /// Výkaz NAR 1-12 U, sl. 9
                /// </summary>
                public static string Vykaz_NAR_112_U_sl_9 { get { return "2"; } }
                /// <summary>
                /// Výkaz NAR 1-12 U, sl. 10
                /// </summary>
                public static string Vykaz_NAR_112_U_sl_10 { get { return "3"; } }
                /// <summary>
                /// Výkaz NAR 1-12 U, sl. 11
                /// </summary>
                public static string Vykaz_NAR_112_U_sl_11 { get { return "4"; } }
                /// <summary>
                /// Výkaz NAR 1-12 U, sl. 12
                /// </summary>
                public static string Vykaz_NAR_112_U_sl_12 { get { return "5"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Druh nároku.
                /// </summary>
                /// <param name="zkratka">narokdruh</param>
                public static string VratNazev(string zkratka)
                {
                    // Code n maps to column n+7 of the NAR 1-12 U report. For example, "3" gives
                    // sl. 10.
                    switch (zkratka)
                    {
                        case "1": return "Výkaz NAR 1-12 U, sl. 8";
                        case "2": return "Výkaz NAR 1-12 U, sl. 9";
                        case "3": return "Výkaz NAR 1-12 U, sl. 10";
                        case "4": return "Výkaz NAR 1-12 U, sl. 11";
                        case "5": return "Výkaz NAR 1-12 U, sl. 12";
                        default: return "";
                    }
                }
            }
        }

        /// <summary>
        /// Grupa překladových konstant pro RST
        /// </summary>
        public class cRSPZavazneParametrySR
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RST
            /// </summary>
            public cRSPZavazneParametrySR()
            {
            }

            /// <summary>
            /// Parametr: Charakter (P-žluto zelená v Rozpisu SR, V-modrá v Rozpisu SR)
            /// </summary>
            public struct Charakter
            {
                /// <summary>
                /// Příjmy //Default
                /// </summary>
                public static string Prijmy { get { return "P"; } }
                /// <summary>
                /// Výdaje
                /// </summary>
                public static string Vydaje { get { return "V"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Charakter (P-žluto zelená v Rozpisu SR, V-modrá v Rozpisu SR).
                /// </summary>
                /// <param name="zkratka">charakter</param>
                public static string VratNazev(string zkratka)
                {
                    // The comment above describes the display colours for P and V. This method
                    // returns only the text.
                    switch (zkratka)
                    {
                        case "P": return "Příjmy";
                        case "V": return "Výdaje";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// Parametr: Rozpočtová kategorie
            /// </summary>
            public struct RozpocetKategorie
            {
                /// <summary>
                /// Rozpis rozpočtu
                /// </summary>
                public static string Rozpis_rozpoctu { get { return "010"; } }
                /// <summary>
                /// Dlouhodobé závazky
                /// </summary>
                public static string Dlouhodobe_zavazky { get { return "020"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Rozpočtová kategorie.
                /// </summary>
                /// <param name="zkratka">rozpoctkategorie</param>
                public static string VratNazev(string zkratka)
                {
                    // "010" and "020" are three-character strings. They share values with
                    // TypRozpoctu, but the captions differ.
                    switch (zkratka)
                    {
                        case "010": return "Rozpis rozpočtu";
                        case "020": return "Dlouhodobé závazky";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// Parametr: Typ rozpočtu (010 = Odpovídá RS, 020 = Odpovídá DZ)
            /// </summary>
            public struct TypRozpoctu
            {
                /// <summary>
                /// Státní rozpočet //Default
                /// </summary>
                public static string Statni_rozpocet { get { return "010"; } }
                /// <summary>
                /// Střednědobý státní rozpočet (výhled)
                /// </summary>
                public static string Strednedoby_statni_rozpocet_vyhled { get { return "020"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Typ rozpočtu (010 = Odpovídá RS, 020 = Odpovídá DZ).
                /// </summary>
                /// <param name="zkratka">typrozpoctu</param>
                public static string VratNazev(string zkratka)
                {
                    // These are the same code strings as RozpocetKategorie. The table used decides
                    // the caption.
                    switch (zkratka)
                    {
                        case "010": return "Státní rozpočet";
                        case "020": return "Střednědobý státní rozpočet (výhled)";
                        default: return "";
                    }
                }
            }
        }
    
        #endregion

        #region  prevodni tabullky RT

        /// <summary>
        /// Grupa překladových konstant pro RT
        /// </summary>
        public class cRTDefiniceRozpoctovehoObdobi
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RT
            /// </summary>
            public cRTDefiniceRozpoctovehoObdobi()
            {
            }

            /// <summary>
            /// Parametr: Typ období
            /// </summary>
            public struct Typ
            {
                /// <summary>
                /// Čtvrtletně
                /// </summary>
                public static string Ctvrtletne { get { return "C"; } }
                /// <summary>
                /// Měsíčně
                /// </summary>
                public static string Mesicne { get { return "M"; } }
                /// <summary>
                /// Pololetně
                /// </summary>
                public static string Pololetne { get { return "P"; } }
                /// <summary>
                /// Ročně //Default
                /// </summary>
                public static string Rocne { get { return "R"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Typ období.
                /// </summary>
                /// <param name="zkratka">typobdobi</param>
                public static string VratNazev(string zkratka)
                {
                    // The cases are listed in alphabetical order of code. Order does not affect
                    // the result.
                    switch (zkratka)
                    {
                        case "C": return "Čtvrtletně";
                        case "M": return "Měsíčně";
                        case "P": return "Pololetně";
                        case "R": return "Ročně";
                        default: return "";
                    }
                }
            }       

        }
       
        /// <summary>
        /// Grupa překladových konstant pro RT
        /// </summary>
        public class cRTDefiniceSehravanychRozpadu
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RT
            /// </summary>
            public cRTDefiniceSehravanychRozpadu()
            {
            }

            /// <summary>
            /// Parametr: Charakter
            /// </summary>
            public struct Charakter
            {
                /// <summary>
                /// Výdajový //Default
                /// </summary>
                public static string Vydajovy { get { return "Vd"; } }
                /// <summary>
                /// Příjmový
                /// </summary>
                public static string Prijmovy { get { return "Pr"; } }
                /// <summary>
                /// Nákladový
                /// </summary>
                public static string Nakladovy { get { return "Na"; } }
                /// <summary>
                /// Výnosový
                /// </summary>
                public static string Vynosovy { get { return "Vn"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Charakter.
                /// </summary>
                /// <param name="zkratka">charakter</param>
                public static string VratNazev(string zkratka)
                {
                    // These are two-letter codes with mixed case. "VD" or "vd" does not match
                    // "Vd".
                    switch (zkratka)
                    {
                        case "Vd": return "Výdajový";
                        case "Pr": return "Příjmový";
                        case "Na": return "Nákladový";
                        case "Vn": return "Výnosový";
                        default: return "";
                    }
                }
            }       
        }

        /// <summary>
        /// Grupa překladových konstant pro RT
        /// </summary>
        public class cRTNNVUvolneni
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RT
            /// </summary>
            public cRTNNVUvolneni()
            {
            }

            /// <summary>
            /// Parametr: Stav
            /// </summary>
            public struct Stav
            {
                /// <summary>
                /// Návrh na uvolnění NNV nebo MRZ //Default
                /// </summary>
                public static string Navrh_na_uvolneni_NNV_nebo_MRZ { get { return "0"; } }
                /// <summary>
                /// Schválené uvolnění
                /// </summary>
                public static string Schvalene_uvolneni { get { return "1"; } }
                /// <summary>
                /// Zamítnutý návrh na uvolnění
                /// </summary>
                public static string Zamitnuty_navrh_na_uvolneni { get { return "2"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Stav.
                /// </summary>
                /// <param name="zkratka">stav</param>
                public static string VratNazev(string zkratka)
                {
                    // "0" is the proposal state. It is not the approved state.
                    switch (zkratka)
                    {
                        case "0": return "Návrh na uvolnění NNV nebo MRZ";
                        case "1": return "Schválené uvolnění";
                        case "2": return "Zamítnutý návrh na uvolnění";
                        default: return "";
                    }
                }
            }       

            /// <summary>
            /// Parametr: Stav data
            /// </summary>
            public struct StavIISSP
            {
                /// <summary>
                /// Schváleno //Default
                /// </summary>
                public static string Schvaleno { get { return "S"; } }
                /// <summary>
                /// Zamítnuto
                /// </summary>
                public static string Zamitnuto { get { return "Z"; } }
                /// <summary>
                /// Chyba
                /// </summary>
                public static string Chyba { get { return "E"; } }
                /// <summary>
                /// Odesláno
                /// </summary>
                public static string Odeslano { get { return "O"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Stav data.
                /// </summary>
                /// <param name="zkratka">stavisspdat</param>
                public static string VratNazev(string zkratka)
                {
                    // The statuses of data sent to the other system are S, Z, E and O. The same
                    // set appears in cRTRozpoctoveOpatreni.StavIISSP.
                    switch (zkratka)
                    {
                        case "S": return "Schváleno";
                        case "Z": return "Zamítnuto";
                        case "E": return "Chyba";
                        case "O": return "Odesláno";
                        default: return "";
                    }
                }
            }
        }

        /// <summary>
        /// Grupa překladových konstant pro RT
        /// </summary>
        public class cRTPravomoc
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RT
            /// </summary>
            public cRTPravomoc()
            {
            }

            /// <summary>
            /// Parametr: Stav
            /// </summary>
            public struct Stav
            {
                /// <summary>
                /// Neschváleno //Default
                /// </summary>
                public static string Neschvaleno { get { return "1"; } }
                /// <summary>
                /// Schváleno
                /// </summary>
                public static string Schvaleno { get { return "0"; } }
                /// <summary>
                /// Schváleno částečně
                /// </summary>
                public static string Schvaleno_castecne { get { return "3"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Stav.
                /// </summary>
                /// <param name="zkratka">stav</param>
                public static string VratNazev(string zkratka)
                {
                    // "0" is approved and "1" is not approved, the reverse of a 0/1 flag reading.
                    // "2" has no case.
                    switch (zkratka)
                    {
                        case "1": return "Neschváleno";
                        case "0": return "Schváleno";
                        case "3": return "Schváleno částečně";
                        default: return "";
                    }
                }
            }       

            /// <summary>
            /// Parametr: Typ částky
            /// </summary>
            public struct TypCastky
            {
                /// <summary>
                /// mimorozpočtové zdroje //Default
                /// </summary>
                public static string Mimorozpoctove_zdroje { get { return "MRZ"; } }
                /// <summary>
                /// nároky nespotřebovaných výdajů
                /// </summary>
                public static string Naroky_nespotrebovanych_vydaju { get { return "NNV"; } }
                /// <summary>
                /// státní rozpočet
                /// </summary>
                public static string Statni_rozpocet { get { return "SR"; } }
                /// <summary>
                /// vázané prostředky
                /// </summary>
                public static string Vazane_prostredky { get { return "VAZ"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Typ částky.
                /// </summary>
                /// <param name="zkratka">typcastky</param>
                public static string VratNazev(string zkratka)
                {
                    // These are upper-case abbreviations. The captions are in lower case.
                    switch (zkratka)
                    {
                        case "MRZ": return "mimorozpočtové zdroje";
                        case "NNV": return "nároky nespotřebovaných výdajů";
                        case "SR": return "státní rozpočet";
                        case "VAZ": return "vázané prostředky";
                        default: return "";
                    }
                }
            }
        }
    
        /// <summary>
        /// Grupa překladových konstant pro RT
        /// </summary>
        public class cRTPrubeznaUzaverka
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RT
            /// </summary>
            public cRTPrubeznaUzaverka()
            {
            }

            /// <summary>
            /// Parametr: Stav
            /// </summary>
            public struct Stav
            {
                /// <summary>
                /// Uzavřeno //Default
                /// </summary>
                public static string Uzavreno { get { return "U"; } }
                /// <summary>
                /// Chyba
                /// </summary>
                public static string Chyba { get { return "E"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Stav.
                /// </summary>
                /// <param name="zkratka">stav</param>
                public static string VratNazev(string zkratka)
                {
                    // Only "U" (closed) and "E" (error) are known.
                    switch (zkratka)
                    {
                        case "U": return "Uzavřeno";
                        case "E": return "Chyba";
                        default: return "";
                    }
                }
            }
        }
    
        /// <summary>
        /// Grupa překladových konstant pro RT
        /// </summary>
        public class cRTRezervaceEkis
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RT
            /// </summary>
            public cRTRezervaceEkis()
            {
            }

            /// <summary>
            /// Parametr: Stav požadavku
            /// </summary>
            public struct StavPozadavku
            {
                /// <summary>
                /// Nový //Default
                /// </summary>
                public static string Novy { get { return "N"; } }
                /// <summary>
                /// Vytvořen ZPK
                /// </summary>
                public static string Vytvoren_ZPK { get { return "V"; } }
                /// <summary>
                /// Chyba
                /// </summary>
                public static string Chyba { get { return "E"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Stav požadavku.
                /// </summary>
                /// <param name="zkratka">stavpozadavku</param>
                public static string VratNazev(string zkratka)
                {
                    // "V" is Vytvořen ZPK here. In other tables "V" can mean Výdaje or Ve
                    // schvalování.
                    switch (zkratka)
                    {
                        case "N": return "Nový";
                        case "V": return "Vytvořen ZPK";
                        case "E": return "Chyba";
                        default: return "";
                    }
                }
            }       
        }

        /// <summary>
        /// Grupa překladových konstant pro RT
        /// </summary>
        public class cRTRezervaceEkisRadek
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RT
            /// </summary>
            public cRTRezervaceEkisRadek()
            {
            }

            /// <summary>
            /// Parametr: Stav zpracování
            /// </summary>
            public struct StavZpracovani
            {
                /// <summary>
                /// Zpracován OK //Default
                /// </summary>
                public static string Zpracovan_OK { get { return "Z"; } }
                /// <summary>
                /// Chyba
                /// </summary>
                public static string Chyba { get { return "E"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Stav zpracování.
                /// </summary>
                /// <param name="zkratka">stavpozradek</param>
                public static string VratNazev(string zkratka)
                {
                    // The processed status is "Z" in this table, not "O" as in the RST transfer
                    // tables.
                    switch (zkratka)
                    {
                        case "Z": return "Zpracován OK";
                        case "E": return "Chyba";
                        default: return "";
                    }
                }
            }       
        }

        /// <summary>
        /// Grupa překladových konstant pro RT
        /// </summary>
        public class cRTRozpad
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RT
            /// </summary>
            public cRTRozpad()
            {
            }

            /// <summary>
            /// Parametr: Charakter
            /// </summary>
            public struct Charakter
            {
                /// <summary>
                /// Nákladový
                /// </summary>
                public static string Nakladovy { get { return "Na"; } }
                /// <summary>
                /// Příjmový
                /// </summary>
                public static string Prijmovy { get { return "Pr"; } }
                /// <summary>
                /// Výdajový //Default
                /// </summary>
                public static string Vydajovy { get { return "Vd"; } }
                /// <summary>
                /// Výnosový
                /// </summary>
                public static string Vynosovy { get { return "Vn"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Charakter.
                /// </summary>
                /// <param name="zkratka">charakter</param>
                public static string VratNazev(string zkratka)
                {
                    // This is the same code set as cRTDefiniceSehravanychRozpadu.Charakter, listed
                    // in a different order.
                    switch (zkratka)
                    {
                        case "Na": return "Nákladový";
                        case "Pr": return "Příjmový";
                        case "Vd": return "Výdajový";
                        case "Vn": return "Výnosový";
                        default: return "";
                    }
                }
            }       
        }
            
        /// <summary>
        /// Grupa překladových konstant pro RT
        /// </summary>
        public class cRTRozpoctoveObdobi
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RT
            /// </summary>
            public cRTRozpoctoveObdobi()
            {
            }

            /// <summary>
            /// Parametr: Stav
            /// </summary>
            public struct Stav
            {
                /// <summary>
                /// Aktuální
                /// </summary>
                public static string Aktualni { get { return "0"; } }
                /// <summary>
                /// Otevřeno //Default
                /// </summary>
                public static string Otevreno { get { return "2"; } }
                /// <summary>
                /// Uzavřeno
                /// </summary>
                public static string Uzavreno { get { return "1"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Stav.
                /// </summary>
                /// <param name="zkratka">stav</param>
                public static string VratNazev(string zkratka)
                {
                    // The state codes do not follow the order of the property declarations. "0" is
                    // Aktuální, "1" is Uzavřeno and "2" is Otevřeno.
                    switch (zkratka)
                    {
                        case "0": return "Aktuální";
                        case "2": return "Otevřeno";
                        case "1": return "Uzavřeno";
                        default: return "";
                    }
                }
            }       
        }
    
        /// <summary>
        /// Grupa překladových konstant pro RT
        /// </summary>
        public class cRTRozpoctoveOpatreni
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RT
            /// </summary>
            public cRTRozpoctoveOpatreni()
            {
            }

            /// <summary>
            /// Parametr: Druh rozpočtového opatření
            /// </summary>
            public struct Druh
            {
                /// <summary>
                /// Rozpočtové opatření //Default
                /// </summary>
                public static string Rozpoctove_opatreni { get { return "R"; } }
                /// <summary>
                /// Návrh rozpočtového opatření
                /// </summary>
                public static string Navrh_rozpoctoveho_opatreni { get { return "N"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Druh rozpočtového opatření.
                /// </summary>
                /// <param name="zkratka">druh</param>
                public static string VratNazev(string zkratka)
                {
                    // "R" is a measure and "N" is its proposal.
                    switch (zkratka)
                    {
                        case "R": return "Rozpočtové opatření";
                        case "N": return "Návrh rozpočtového opatření";
                        default: return "";
                    }
                }
            }
       
            /// <summary>
            /// Parametr: Nulové interní opatření
            /// </summary>
            public struct NuloveInterniOpatreni
            {
                /// <summary>
                /// Ano
                /// </summary>
                public static string Ano { get { return "A"; } }
                /// <summary>
                /// Ne //Default
                /// </summary>
                public static string Ne { get { return "N"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Nulové interní opatření.
                /// </summary>
                /// <param name="zkratka">nuloveinterniopatreni</param>
                public static string VratNazev(string zkratka)
                {
                    // This is a yes/no flag stored as "A" or "N", not as a boolean.
                    switch (zkratka)
                    {
                        case "A": return "Ano";
                        case "N": return "Ne";
                        default: return "";
                    }
                }
            }
        
            /// <summary>
            /// Parametr: Stav
            /// </summary>
            public struct Stav
            {
                /// <summary>
                /// schváleno //Default
                /// </summary>
                public static string Schvaleno { get { return "0"; } }
                /// <summary>
                /// zamítnuto
                /// </summary>
                public static string Zamitnuto { get { return "1"; } }
                /// <summary>
                /// návrh 
                /// </summary>
                public static string Navrh_ { get { return "2"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Stav.
                /// </summary>
                /// <param name="zkratka">stavrop</param>
                public static string VratNazev(string zkratka)
                {
                    // "0" is approved, "1" rejected and "2" proposal. The proposal caption keeps
                    // its trailing space.
                    switch (zkratka)
                    {
                        case "0": return "schváleno";
                        case "1": return "zamítnuto";
                        case "2": return "návrh ";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// Parametr: Stav dat v IISSP
            /// </summary>
            public struct StavIISSP
            {
                /// <summary>
                /// Schváleno //Default
                /// </summary>
                public static string Schvaleno { get { return "S"; } }
                /// <summary>
                /// Zamítnuto
                /// </summary>
                public static string Zamitnuto { get { return "Z"; } }
                /// <summary>
                /// Odesláno
                /// </summary>
                public static string Odeslano { get { return "O"; } }
                /// <summary>
                /// Chyba
                /// </summary>
                public static string Chyba { get { return "E"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Stav dat v IISSP.
                /// </summary>
                /// <param name="zkratka">stavrop</param>
                public static string VratNazev(string zkratka)
                {
                    // This has the same codes as cRTNNVUvolneni.StavIISSP, listed in a different
                    // order.
                    switch (zkratka)
                    {
                        case "S": return "Schváleno";
                        case "Z": return "Zamítnuto";
                        case "O": return "Odesláno";
                        case "E": return "Chyba";
                        default: return "";
                    }
                }
            }
        }
    
        /// <summary>
        /// Grupa překladových konstant pro RT
        /// </summary>
        public class cRTRozpoctoveOpatreniTypKontrola
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RT
            /// </summary>
            public cRTRozpoctoveOpatreniTypKontrola()
            {
            }

            /// <summary>
            /// Parametr: Typ kontroly
            /// </summary>
            public struct KontrolaTyp
            {
                /// <summary>
                /// Tvrdá kontrola //Default
                /// </summary>
                public static string Tvrda_kontrola { get { return "T"; } }
                /// <summary>
                /// Měkká kontrola
                /// </summary>
                public static string Mekka_kontrola { get { return "M"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Typ kontroly.
                /// </summary>
                /// <param name="zkratka">typckontroly</param>
                public static string VratNazev(string zkratka)
                {
                    // "T" is hard and "M" is soft. "M" means Měsíčně or Manuálně in other tables.
                    switch (zkratka)
                    {
                        case "T": return "Tvrdá kontrola";
                        case "M": return "Měkká kontrola";
                        default: return "";
                    }
                }
            }
        }
        
        /// <summary>
        /// Grupa překladových konstant pro RT
        /// </summary>
        public class cRTUzivatelskyDefinovanyCiselnik
        {
            /// <summary>
            /// Konstruktor Grupa překladových konstant pro RT
            /// </summary>
            public cRTUzivatelskyDefinovanyCiselnik()
            {
            }

            /// <summary>
            /// Parametr: Typ číselníku
            /// </summary>
            public struct TypCiselniku
            {
                /// <summary>
                /// Běžný //Default
                /// </summary>
                public static string Bezny_ciselnik { get { return "BC"; } }
                /// <summary>
                /// Stromová struktura
                /// </summary>
                public static string Stromova_struktura { get { return "SS"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Typ číselníku.
                /// </summary>
                /// <param name="zkratka">typciselniku</param>
                public static string VratNazev(string zkratka)
                {
                    // The caption for "BC" includes the word "číselník", which is longer than the
                    // property name Bezny_ciselnik.
                    switch (zkratka)
                    {
                        case "BC": return "Běžný číselník";
                        case "SS": return "Stromová struktura";
                        default: return "";
                    }
                }
            }
        }

        /// <summary>
        /// Grupa překladových konstant pro RT
        /// </summary>
        public class cRTVykazFINXml
        {
             /// <summary>
            /// Konstruktor Grupa překladových konstant pro RT
            /// </summary>
            public cRTVykazFINXml()
            {
            }

            /// <summary>
            /// Část výkazu
            /// </summary>
            public struct CastVykazu
            {
                /// <summary>
                /// I. Rozpočtové příjmy //Default
                /// </summary>
                public static string I_Rozpoctove_prijmy { get { return "PrijmyRozpoctove"; } }
                /// <summary>
                /// II. Rozpočtové výdaje a financování
                /// </summary>
                public static string II_Rozpoctove_vydaje_a_financovani { get { return "VydajeRozpoctove"; } }
                /// <summary>
                /// III. Rekapitulace příjmů, výdajů, financování a jejich konsolidace
                /// </summary>
                public static string III_Rekapitulace_prijmu_vydaju_financovani_a_jejich_konsolidace { get { return "RekapitulacePrijmyVydaje"; } }
                /// <summary>
                /// IV. Stavy a obraty na bankovních účtech
                /// </summary>
                public static string IV_Stavy_a_obraty_na_bankovnich_uctech { get { return "UctyBankovniStavyAObraty"; } }
                /// <summary>
                /// V. Bankovní účty fondu organizačních složek státu
                /// </summary>
                public static string V_Bankovni_ucty_fondu_organizacnich_slozek_statu { get { return "UctyBankovniFondyOSS"; } }
                /// <summary>
                /// XIV. Rekapitulace
                /// </summary>
                public static string Rekapitulace { get { return "Rekapitulace"; } }
                /// <summary>
                /// VI. Vybrané záznamové jednotky
                /// </summary>
                public static string VI_Vybrane_zaznamove_jednotky { get { return "JednotkyZaznamoveVybrane"; } }
                /// <summary>
                /// VII.  Závazné ukazatele státního rozpoczu a další analytické údaje
                /// </summary>
                public static string VII__Zavazne_ukazatele_statniho_rozpoczu_a_dalsi_analyticke_udaje { get { return "UkazateleZavazneStatniRozpocet"; } }
                /// <summary>
                /// VIII. Výdaje na financování programů
                /// </summary>
                public static string VIII_Vydaje_na_financovani_programu { get { return "VydajeFinancovaniProgramu"; } }
                /// <summary>
                /// IX. Transfery a půjčky poskytnuté veřejným rozpočtům územní úrovně
                /// </summary>
                public static string IX_Transfery_a_pujcky_poskytnute_verejnym_rozpoctum_uzemni_urovne { get { return "TransferyPujckyPoskytnute"; } }
                /// <summary>
                /// X. Stavy a obraty na bankovních účtech organizačních složek státu, právnických osob, které mají vztah ke státní pokladně a státních fondů vedených v jiných bankách (mimo ČNB)
                /// </summary>
                public static string X_Stavy_a_obraty_na_bankovnich_uctech_organizacnich_slozek_statu_pravnickych_osob_ktere_maji_vztah_ke_statni_pokladne_a_statnich_fondu_vedenych_v_jinych_bankach_mimo_CNB { get { return "UctyBankovniOSSStavyAObraty"; } }
                /// <summary>
                /// XI. Příjmy z rozpočtu EU a související příjmy v členění podle nástroje a zdroje financování
                /// </summary>
                public static string XI_Prijmy_z_rozpoctu_EU_a_souvisejici_prijmy_v_cleneni_podle_nastroje_a_zdroje_financovani { get { return "PrijmyEU"; } }
                /// <summary>
                /// XII. Výdaje spolufinancované z rozpočtu EU a související výdaje v členění podle nástroje a zdroje financování
                /// </summary>
                public static string XII_Vydaje_spolufinancovane_z_rozpoctu_EU_a_souvisejici_vydaje_v_cleneni_podle_nastroje_a_zdroje_financovani { get { return "VydajeEU"; } }
                /// <summary>
                /// XV. Přehled o zdrojích rezervního fondu OSS  a nakládání stěmito prostředky
                /// </summary>
                public static string XV_Prehled_o_zdrojich_rezervniho_fondu_OSS__a_nakladani_stemito_prostredky { get { return "ZdrojeRezervniFondOSS"; } }
                /// <summary>
                /// Chování: Navrací slovní popis pro kód Část výkazu.
                /// </summary>
                /// <param name="zkratka">castvykazu</param>
                public static string VratNazev(string zkratka)
                {
                    // Keys are the XML element names held by the CastVykazu properties, not roman
                    // numerals. Each case must match its property value exactly, or that section
                    // shows an empty caption.
                    switch (zkratka)
                    {
                        case "PrijmyRozpoctove": return "I. Rozpočtové příjmy";
                        case "VydajeRozpoctove": return "II. Rozpočtové výdaje a financování";
                        case "RekapitulacePrijmyVydaje": return "III. Rekapitulace příjmů, výdajů, financování a jejich konsolidace";
                        case "UctyBankovniStavyAObraty": return "IV. Stavy a obraty na bankovních účtech";
                        case "UctyBankovniFondyOSS": return "V. Bankovní účty fondů organizačních složek státu";
                        case "Rekapitulace": return "Rekapitulace";
                        case "JednotkyZaznamoveVybrane": return "VI. Vybrané záznamové jednotky";
                        case "UkazateleZavazneStatniRozpocet": return "VII.  Závazné ukazatele státního rozpočžu a další analytické údaje";
                        case "VydajeFinancovaniProgramu": return "VIII. Výdaje na financování programů";
                        case "TransferyPujckyPoskytnute": return "IX. Transfery a půjčky poskytnuté veřejným rozpočtům územní úrovně";
                        case "UctyBankovniOSSStavyAObraty": return "X. Stavy a obraty na bankovních účtech organizačních složek státu, právnických osob, které mají vztah ke státní pokladně a státních fondů vedených v jiných bankách (mimo ČNB)";
                        case "PrijmyEU": return "XI. Příjmy z rozpočtu EU a související příjmy v členění podle nástroje a zdroje financování";
                        case "VydajeEU": return "XII. Výdaje spolufinancované z rozpočtu EU a související výdaje v členění podle nástroje a zdroje financování";
                        case "ZdrojeRezervniFondOSS": return "XV. Přehled o zdrojích rezervního fondu OSS  a nakládání stěmito prostředky";
                        default: return "";
                    }

                }
            }

            /// <summary>
            /// Typ ukazatele
            /// </summary>
            public struct TypUkazatele
            {
                /// <summary>
                /// Ukazatele specifické
                /// </summary>
                public static string UkazateleSpecifickePrijmy { get { return "prijmy"; } }
                /// <summary>
                /// Ukazatele specifické
                /// </summary>
                public static string UkazateleSpecifickeVydaje { get { return "vydaje"; } }
                /// <summary>
                /// Ukazatele průřezové
                /// </summary>
                public static string UkazatelePrurezove { get { return "prurezove"; } }
                /// <summary>
                /// Závazné ukazatele státního rozpočtu a další analytické údaje
                /// </summary>
                public static string UdajeZavazneDalsi { get { return "zavazne"; } }
                /// <summary>
                /// Závazné ukazatele státního rozpočtu a další analytické údaje
                /// </summary>
                public static string UdajeAnalytickeDalsi { get { return "analyticke"; } }

                /// <summary>
                /// Chování: Navrací slovní popis pro kód Typ ukazatele.
                /// </summary>
                /// <param name="zkratka">typukazatele</param>
                public static string VratNazev(string zkratka)
                {
                    // This table returns the property name for each code, not a Czech caption. For
                    // example, "zavazne" gives "UdajeZavazneDalsi". Callers that show this value
                    // get that identifier text.
                    switch (zkratka)
                    {
                        // "prijmy" and "vydaje" both belong to the specific indicators. The code
                        // alone separates revenue from expenditure.
                        case "prijmy": return "UkazateleSpecifickePrijmy";
                        case "vydaje": return "UkazateleSpecifickeVydaje";
                        case "prurezove": return "UkazatelePrurezove";
                        case "zavazne": return "UdajeZavazneDalsi";
                        case "analyticke": return "UdajeAnalytickeDalsi";
                        default: return "";
                    }
                }
            }
        }

        public partial class cRTVykazFINXmlArchiv
        {
            /// <summary>
            /// This archive variant repeats only the first two section keys of
            /// cRTVykazFINXml.CastVykazu, with the same values. Other parts of this partial struct
            /// can add more.
            /// </summary>
            public cRTVykazFINXmlArchiv()
            {
            }

            /// <summary>
            /// Část výkazu
            /// </summary>
            public partial struct CastVykazu
            {
                /// <summary>
                /// I. Rozpočtové příjmy //Default
                /// </summary>
                public static string I_Rozpoctove_prijmy { get { return "PrijmyRozpoctove"; } }
                /// <summary>
                /// II. Rozpočtové výdaje a financování
                /// </summary>
                public static string II_Rozpoctove_vydaje_a_financovani { get { return "VydajeRozpoctove"; } }
            }
        }

        #endregion
    
    }
}
