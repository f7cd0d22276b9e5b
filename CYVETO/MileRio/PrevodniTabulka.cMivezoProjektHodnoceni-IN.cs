/*
 * Maps the short codes stored for many code lists to Czech display labels. Each nested struct
 * pairs get-only static properties, which return the code to write or compare, with a static
 * VratNazev that turns a stored code back into its label through a string switch. No member holds
 * state: the structs have no fields and the nested classes have at most an empty constructor, so
 * everything is reached by type name, as in PrevodniTabulka.cVsPohlavi.Typ.Muz, and calls can come
 * in any order. A code is tied to its struct, because the same letter means different things in
 * different lists; "S", for example, is Schváleno, Storno, Splněné or Součet depending on where it
 * is looked up.
 */
using System;

// Třídy obsahující překladové tabulky pro číselníky.

namespace CYVETO.MileRio
{
    public partial class PrevodniTabulka
    {
        public partial class cMivezoProjektHodnoceni
        {
            public partial struct Hodnoceni
            {
                /// <summary>
                /// Rating codes are signed whole numbers kept as text. A numeric rating must be
                /// turned into a string before lookup: 2 becomes "2", which VratNazev maps to
                /// Výjimečný výkon, and -1 becomes "-1", which maps to Nespokojenost.
                /// </summary>
                public static string Nespokojenost { get { return "-1"; } }
                public static string Standardni_vykon { get { return "0"; } }
                public static string Naprosta_spokojenost { get { return "1"; } }
                public static string Vyjimecny_vykon { get { return "2"; } }

                /// <summary>
                /// Gets the label by exact, case-sensitive comparison of the whole string. A C#
                /// switch on a null string matches no case and does not throw, so both null and an
                /// unknown code leave the switch and reach the empty return below.
                /// </summary>
                public static String VratNazev(String zkratka)
                {
                    switch(zkratka)
                    {
                        case "-2": return "Hrubá nespokojenost";
                        case "-1": return "Nespokojenost";
                        case "0": return "Standardní výkon";
                        case "1": return "Naprostá spokojenost";
                        case "2": return "Výjimečný výkon";
                    }
                    // This empty fallback sits after the switch rather than under a default label.
                    // The result matches the other lists: an empty string for every code without a
                    // case.
                    return "";
                }
            }
            /// <summary>
            /// Month numbers 1 to 12 kept as text with no leading zero. A value stored as "01" or "
            /// 1" therefore matches no case and gets an empty label.
            /// </summary>
            public struct HodnocenyMesic
            {
                /// <summary>
                /// Each property returns a fixed literal, so every read gives the same code. Leden
                /// is "1", the same text as Naprosta_spokojenost in the rating list above, so a
                /// month code and a rating code cannot be told apart by value alone.
                /// </summary>
                public static string Leden { get { return "1"; } }
                public static string Unor { get { return "2"; } }
                public static string Brezen { get { return "3"; } }
                public static string Duben { get { return "4"; } }
                public static string Kveten { get { return "5"; } }
                public static string Cerven { get { return "6"; } }
                public static string Cervenec { get { return "7"; } }
                public static string Srpen { get { return "8"; } }
                public static string Zari { get { return "9"; } }
                public static string Rijen { get { return "10"; } }
                public static string Listopad { get { return "11"; } }
                public static string Prosinec { get { return "12"; } }

                /// <summary>
                /// Example: VratNazev(HodnocenyMesic.Rijen) passes "10" and returns Říjen. "0" and
                /// "13" have no case, so the default branch returns an empty string.
                /// </summary>
                public static String VratNazev(String zkratka)
                {
                    switch(zkratka)
                    {
                        case "1": return "Leden";
                        case "2": return "Únor";
                        case "3": return "Březen";
                        case "4": return "Duben";
                        case "5": return "Květen";
                        case "6": return "Červen";
                        case "7": return "Červenec";
                        case "8": return "Srpen";
                        case "9": return "Září";
                        case "10": return "Říjen";
                        case "11": return "Listopad";
                        case "12": return "Prosinec";

                        default: return "";          
                    }
                }
            }
        }
        /// <summary>
        /// Holds only a nested struct. The empty constructor gives an instance no state, and the
        /// lookup is reached statically through cMivezoRizProjPruvodniListModulInformace.Typ.
        /// </summary>
        public class cMivezoRizProjPruvodniListModulInformace
        {
            public cMivezoRizProjPruvodniListModulInformace()
            {
            }

            /// <summary>
            /// The three codes are the first letters of the property names: U for Upozornění, O for
            /// Oprava, N for Nová funkčnost.
            /// </summary>
            public struct Typ
            {
                public static string Upozorneni { get { return "U"; } }
                public static string Oprava { get { return "O"; } }
                public static string Nova_funkcnost { get { return "N"; } }

                /// <summary>
                /// Example: "O" returns Oprava. Lowercase "o" matches no case, because a string
                /// switch compares ordinally and so is case-sensitive, and it falls to the default
                /// empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "U":
                            return "Upozornění";
                        case "O":
                            return "Oprava";
                        case "N":
                            return "Nová funkčnost";
                        default:
                            return "";
                    }
                }
            }
        }
        public class cMivezoSkoleni
        {
            /// <summary>
            /// An instance is never needed to reach the lookup. Stav is a nested type with static
            /// members only, so callers write cMivezoSkoleni.Stav.Planovane and no object is
            /// created.
            /// </summary>
            public cMivezoSkoleni()
            {
            }

            /// <summary>
            /// Five training states. Here Zamitnuto is "Z" and Objednane is "O". In other lists of
            /// this class "Z" means Zadáno, Zákazník or Žena, so a stored "Z" has to be resolved
            /// through this struct to mean Zamítnuto.
            /// </summary>
            public struct Stav
            {

                public static string Planovane { get { return "P"; } }
                public static string Schvalene { get { return "S"; } }
                public static string Objednane { get { return "O"; } }
                public static string Absolvovane { get { return "A"; } }
                public static string Zamitnuto { get { return "Z"; } }

                /// <summary>
                /// Each property code has exactly one case, so VratNazev(Stav.Absolvovane) passes
                /// "A" and returns Absolvované. Null, the empty string and any other letter fall
                /// through to the default.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "P":
                            return "Plánované";
                        case "S":
                            return "Schválené";
                        case "O":
                            return "Objednané";
                        case "A":
                            return "Absolvované";
                        case "Z":
                            return "Zamítnuto";
                        default: 
                            return "";
                    }
                }

            }
        }
        public class cMivezoSkoleniCYVETO
        {
            public cMivezoSkoleniCYVETO()
            {
            }

            /// <summary>
            /// Shares "P" and "S", with the same labels, with cMivezoSkoleni.Stav. "U" exists only
            /// here, and "O", "A" and "Z" only there, so a training state code is meaningful only
            /// with the struct it was stored under.
            /// </summary>
            public struct Stav
            {
                public static string Planovane { get { return "P"; } }
                public static string Schvalene { get { return "S"; } }
                public static string Uzavrene { get { return "U"; } }


                /// <summary>
                /// Example: VratNazev(Stav.Uzavrene) passes "U" and returns Uzavřené. A value that
                /// only the sibling training list defines gives an empty label here instead of an
                /// error.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "P":
                            return "Plánované";
                        case "S":
                            return "Schválené";
                        case "U":
                            return "Uzavřené";
                        default: 
                            return "";
                    }
                }

            }
        }
        public class cMivezoSkoleniCYVETOHodnoceni
        {
            public cMivezoSkoleniCYVETOHodnoceni()
            {
            }

            /// <summary>
            /// Four answers for a training evaluation. "A" and "N" carry the same labels, Ano and
            /// Ne, as DropDown.SeznamAnoNe, and this list adds "C" for Částečně and "B" for Bez
            /// odpovědi.
            /// </summary>
            public struct Hodnoceni
            {
                public static string Ano { get { return "A"; } }
                public static string Ne { get { return "N"; } }
                public static string Castecne { get { return "C"; } }
                public static string Bez_odpovedi { get { return "B"; } }


                /// <summary>
                /// Example: "C" returns Částečně. A value saved from a plain yes/no list, "A" or
                /// "N", resolves the same way here, while "M" from SeznamAnoNeMozno matches no case
                /// and gives an empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "A":
                            return "Ano";
                        case "N":
                            return "Ne";
                        case "C":
                            return "Částečně";
                        case "B":
                            return "Bez odpovědi";
                        default: 
                            return "";
                    }
                }
            }
        }
        public class cMivezoSmluvniVztah
        {
            public cMivezoSmluvniVztah()
            {
            }

            /// <summary>
            /// Contract states use five distinct letters. "V" for Výzva here and "V" for Výzva in
            /// the sibling Typ struct are separate codes that share a label, so a contract may hold
            /// "V" both as a state and as a type.
            /// </summary>
            public struct Stav
            {

                public static string V_jednani { get { return "J"; } }
                public static string Vyzva { get { return "V"; } }
                public static string Podepsana { get { return "P"; } }
                public static string Ukoncena { get { return "U"; } }
                public static string Storno { get { return "S"; } }

                /// <summary>
                /// Example: "P" returns Podepsaná and "S" returns Storno. The letters are compared
                /// exactly, so a lowercase or padded value falls to the default empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "J":
                            return "V jednání";
                        case "V":
                            return "Výzva";
                        case "P":
                            return "Podepsaná";
                        case "U":
                            return "Ukončená";
                        case "S":
                            return "Storno";
                        default:
                            return "";
                    }
                }

            }
            /// <summary>
            /// Contract type codes. Resolve a type column only through this VratNazev: a state code
            /// such as "P" or "J" matches no case here and comes back empty.
            /// </summary>
            public struct Typ
            {
                public static string Katalog { get { return "K"; } }
                public static string Vyzva { get { return "V"; } }
                public static string Technicka_podpora { get { return "T"; } }

                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "K":
                            return "Katalog";
                        case "V":
                            return "Výzva";
                        case "T":
                            return "Technická podpora";
                        default:
                            return "";
                    }
                }
            }

        }
        public class cMivezoTechHotFixPozadavek
        {
            public cMivezoTechHotFixPozadavek()
            {
            }

            /// <summary>
            /// Approval outcome with just two labelled codes: "S" gives Schválen and "Z" gives
            /// Zamítnut. Any other value, null included, returns an empty string.
            /// </summary>
            public struct Schvaleni
            {
                public static string Schvalen { get { return "S"; } }
                public static string Zamitnut { get { return "Z"; } }


                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "S":
                            return "Schválen";
                        case "Z":
                            return "Zamítnut";
                        default: 
                            return "";
                    }
                }

            }
            public struct TypHlaseni
            {
                /// <summary>
                /// The Chyba code is longer than the one-letter Pozadavek code, and VratNazev
                /// compares the whole string. Only the exact text returned by this property
                /// resolves to Chyba, so store and compare the property value as it is rather than
                /// retyping it.
                /// </summary>
                public static string Chyba { get { return "CH "; } }
                public static string Pozadavek { get { return "P"; } }


                /// <summary>
                /// Two cases mirror the two properties one for one. Every other input, null
                /// included, takes the default branch and returns an empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "CH ":
                            return "Chyba";
                        case "P":
                            return "Požadavek";
                        default:
                            return "";
                    }
                }

            }
        }
        public class cMivezoTechPozadavekZalohaDB
        {
            public cMivezoTechPozadavekZalohaDB()
            {
            }

            /// <summary>
            /// Pomocná třída sloužící k určení stavu požadavku. 
            /// </summary>
            public struct Stav
            {
                /// <summary>
                /// Request states, one letter each and all seven distinct. The properties and the
                /// switch below cover the same seven codes.
                /// </summary>
                public static string Pozadavek { get { return "P"; } }
                public static string Schvaleno { get { return "S"; } }
                public static string Zamitnuto { get { return "Z"; } }
                public static string Vyzadano { get { return "V"; } }
                public static string Doruceno { get { return "D"; } }
                public static string Uzavreno { get { return "U"; } }
                /// <summary>
                /// Storno is "X" in this list. "S" is already Schváleno here, and a switch cannot
                /// hold the same case label twice, so the two states need different letters.
                /// </summary>
                public static string Storno { get { return "X"; } }

                /// <summary>
                /// Example: VratNazev(Stav.Doruceno) passes "D" and returns Doručeno. "d" and null
                /// both reach the default branch and return an empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "P":
                            return "Požadavek";
                        case "S":
                            return "Schváleno";
                        case "Z":
                            return "Zamítnuto";
                        case "V":
                            return "Vyžádáno";
                        case "D":
                            return "Doručeno";
                        case "U":
                            return "Uzavřeno";
                        case "X":
                            return "Storno";
                        default:
                            return "";
                    }
                }

            }
        }
        public class cMivezoUkol
        {
            public cMivezoUkol()
            {
            } 

            /// <summary>
            /// Task action codes are two letters each. VratNazev needs the full pair, so "I" on its
            /// own, or "IMP", gets an empty label.
            /// </summary>
            public struct Akce
            {
                public static string Implementace { get { return "IM"; } }
                public static string Rezie { get { return "RE"; } }
                public static string Reklamace { get { return "RK"; } }
                public static string System_jakosti { get { return "SJ"; } }
                public static string Servisni_smlouva { get { return "SS"; } }
                public static string Technicka_podpora { get { return "TP"; } }
                public static string Zakladni_smlouva { get { return "ZS"; } }

                /// <summary>
                /// Example: "TP" returns Technická podpora and "SS" returns Servisní smlouva.
                /// Technicka_podpora in cMivezoSmluvniVztah.Typ is "T" instead, so the same label
                /// has different codes in the two lists.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "IM":
                            return "Implementace";
                        case "RE":
                            return "Režie";
                        case "RK":
                            return "Reklamace";
                        case "SJ":
                            return "Systém jakosti";
                        case "SS":
                            return "Servisní smlouva";
                        case "TP":
                            return "Technická podpora";
                        case "ZS":
                            return "Základní smlouva";
                        default: 
                            return "";
                    }
                }

            }
            /// <summary>
            /// In this list "S" means Storno. In cMivezoTechPozadavekZalohaDB.Stav "S" means Schváleno
            /// and Storno is "X", so codes cannot be carried between the two lists.
            /// </summary>
            public struct NovyStav
            {
                public static string Zadano { get { return "Z"; } }
                public static string Rozpracovano { get { return "R"; } }
                public static string K_Testu { get { return "T"; } }
                public static string Uzavreno { get { return "U"; } }
                public static string Storno { get { return "S"; } }
                /// <summary>
                /// One code, "O", stands for two outcomes that share a single label,
                /// Odloženo/Nezadáno. A stored value therefore cannot show which of the two
                /// applies.
                /// </summary>
                public static string Odlozeno_Nezadano { get { return "O"; } }


                /// <summary>
                /// Example: VratNazev(NovyStav.K_Testu) passes "T" and returns K Testu. A code from
                /// cMivezoUkol.Typ, such as "N" or "H", matches no case and returns empty.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "Z":
                            return "Zadáno";
                        case "R":
                            return "Rozpracováno";
                        case "T":
                            return "K Testu";
                        case "U":
                            return "Uzavřeno";
                        case "S":
                            return "Storno";
                        case "O":
                            return "Odloženo/Nezadáno";
                        default: 
                            return "";
                    }
                }

            }
            /// <summary>
            /// Priority digits run from severe to minor as the labels show: 1 is a crash needing an
            /// immediate hotfix, 2 blocks handing over a version, and 9 is an internal improvement
            /// idea. Digits 6 to 8 have neither a property nor a label.
            /// </summary>
            public struct Priorita
            {
                public static string _9_Interni_napad_ke_zlepseni { get { return "9"; } }
                public static string _5_Drobnost { get { return "5"; } }
                public static string _4_Chyba__lze_obejit_ { get { return "4"; } }
                public static string _3_Velka_chyba { get { return "3"; } }
                public static string _2_Znemoznuje_predani_verze { get { return "2"; } }
                public static string _1_Havarie__okamzite_HF { get { return "1"; } }

                /// <summary>
                /// Each label keeps its digit as a prefix, for example "3" gives 3. Velká chyba, so
                /// a displayed label still shows the priority number. The codes are text, so they
                /// sort in numeric order only while each one stays a single digit.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "9":
                            return "9. Interní nápad ke zlepšení";
                        case "5":
                            return "5. Drobnost";
                        case "4":
                            return "4. Chyba – lze obejít ";
                        case "3":
                            return "3. Velká chyba";
                        case "2":
                            return "2. Znemožňuje předaní verze";
                        case "1":
                            return "1. Havárie – okamžitě HF";
                        default: 
                            return "";
                    }
                }

            }
            /// <summary>
            /// Task types. Oprava and Oprava_vyvoje need different letters, O and V, because every
            /// code in a struct must be unique for the switch to tell them apart.
            /// </summary>
            public struct Typ
            {
                public static string Novy { get { return "N"; } }
                public static string Oprava { get { return "O"; } }
                public static string Oprava_vyvoje { get { return "V"; } }
                public static string Hotfix { get { return "H"; } }

                /// <summary>
                /// The labels for N, O and V begin in lower case while Hotfix is capitalised. A
                /// caller that needs uniform capitals has to adjust the returned text itself.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "N":
                            return "nový";
                        case "O":
                            return "oprava";
                        case "V":
                            return "oprava vývoje";
                        case "H":
                            return "Hotfix";
                        default:
                            return "";
                    }
                }
            }
        }
        public class cMivezoUkolResitel
        {
            public cMivezoUkolResitel()
            {
            }

            /// <summary>
            /// Solver group type with two codes, "V" for Vývoj and "T" for Test. Any other value,
            /// including an empty string, gives an empty label.
            /// </summary>
            public struct TypSkupiny
            {
                public static string Vyvoj { get { return "V"; } }
                public static string Test { get { return "T"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "V":
                            return "Vývoj";
                        case "T":
                            return "Test";
                        default: 
                            return "";
                    }
                }

            }
        }
        public class cMivezoVerze
        {
            public cMivezoVerze()
            {
            }

            /// <summary>
            /// Version states use two-letter codes. The three closed stages share the U prefix (UP,
            /// UV, UO), UZ is the fully closed version, ZP is the customer-support stage and VY is
            /// retired.
            /// </summary>
            public struct StavVerze
            {
                public static string Planovana_ { get { return "PL"; } }
                public static string Uzavreny_Plan { get { return "UP"; } }
                public static string Uzavreny_Vyvoj { get { return "UV"; } }
                public static string Uzavrene_Opravy { get { return "UO"; } }
                public static string Uzavrena { get { return "UZ"; } }
                public static string U_zakaznika__podpora { get { return "ZP"; } }
                public static string Vyrazena { get { return "VY"; } }

                /// <summary>
                /// Example: "UO" returns Uzavřené Opravy. "U" alone and lowercase "uo" match no
                /// case, so both return an empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "PL":
                            return "Plánovaná ";
                        case "UP":
                            return "Uzavřený Plán";
                        case "UV":
                            return "Uzavřený Vývoj";
                        case "UO":
                            return "Uzavřené Opravy";
                        case "UZ":
                            return "Uzavřená";
                        case "ZP":
                            return "U zákazníka - podpora";
                        case "VY":
                            return "Vyřazená";
                        default: 
                            return "";
                    }
                }

            }
        }

        public class cMivezoZalohaDB
        {
            public cMivezoZalohaDB()
            {
            }

            public struct Vytvoreno
            {

                /// <summary>
                /// The property name and its code do not share a letter: CYVETO is stored as "S".
                /// Refer to the property rather than writing the letter by hand.
                /// </summary>
                public static string CYVETO { get { return "S"; } }
                public static string Zakaznik { get { return "Z"; } }

                /// <summary>
                /// Only "S" and "Z" resolve. Because the property name and its code differ for one
                /// entry, passing the property's name as text instead of its value gives an empty
                /// string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "S":
                            return "CYVETO";
                        case "Z":
                            return "Zákazník";
                        default: 
                            return "";
                    }
                }

            }
        }
        public class cVPSVydajDruh
        {
            public cVPSVydajDruh()
            { }

            /// <summary>
            /// Expense form codes are V, S and O. The label for "V" keeps the abbreviation VPS
            /// exactly as it is written in the switch.
            /// </summary>
            public struct Forma
            {
                public static string Vydaje_VPS { get { return "V"; } }

                public static string Sdilene_dane { get { return "S"; } }

                public static string Ostatni_vydaje { get { return "O"; } }

                /// <summary>
                /// Example: "S" returns Sdílené daně. Every code not listed, null included, falls
                /// to the default empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "V":
                            return "Výdaje VPS";
                        case "S":
                            return "Sdílené daně";
                        case "O":
                            return "Ostatní výdaje";
                        default: 
                            return "";
                    }
                }

            }
        }
        public class cVPSVydaje
        {
            public cVPSVydaje()
            {
            }

            /// <summary>
            /// Expense type: "V" for Výdaj and "D" for Dotace. Unknown codes return an empty
            /// string.
            /// </summary>
            public struct Typ
            {
                public static string Vydaj { get { return "V"; } }
                public static string Dotace { get { return "D"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "V":
                            return "Výdaj";
                        case "D":
                            return "Dotace";
                        default: 
                            return "";
                    }
                }
            }
        }

        public class cVsDoklady
        {
            public cVsDoklady()
            {
            }

            /// <summary>
            /// These codes are not the initials of their labels: "S" means Bez předběžných, "V"
            /// means Předběžné and "X" means Vše. Writing the letter from the label will therefore
            /// pick the wrong code, so take it from the property.
            /// </summary>
            public struct Typ
            {
                public static string Bez_predbeznych { get { return "S"; } }
                public static string Predbezne { get { return "V"; } }
                public static string Vse { get { return "X"; } }

                /// <summary>
                /// Example: VratNazev(Typ.Vse) passes "X" and returns Vše. "V" returns Předběžné
                /// here but Vše in cVsObjednavky.Stav and cVsCharakter.Ppv.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "S":
                            return "Bez předběžných";
                        case "V":
                            return "Předběžné";
                        case "X":
                            return "Vše";
                        default: 
                            return "";
                    }
                }

            }
        }


        public class cVsDruhDokladu
        {
            public cVsDruhDokladu()
            {
            }

            /// <summary>
            /// The same three letters as cVsCharakter.Druh but with movement labels: "P" is Příjem
            /// and "V" is Výdej here, while Druh gives Příjemka and Výdejka for them.
            /// </summary>
            public struct Charakter
            {
                public static string Prijem { get { return "P"; } }
                public static string Oprava { get { return "O"; } }
                public static string Vydej { get { return "V"; } }

                /// <summary>
                /// Each of the three codes maps to one label. Anything else, including an empty or
                /// null value, returns an empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "P":
                            return "Příjem";
                        case "O":
                            return "Oprava";
                        case "V":
                            return "Výdej";
                        default: 
                            return "";
                    }
                }

            }
        }
        public class cVsHodnost
        {
            public cVsHodnost()
            {
            }

            /// <summary>
            /// A plain yes/no pair with the same codes and labels as DropDown.SeznamAnoNe, so a
            /// value stored from either list resolves the same in both.
            /// </summary>
            public struct True
            {
                public static string Ano { get { return "A"; } }
                public static string Ne { get { return "N"; } }

                /// <summary>
                /// Example: "A" returns Ano and "N" returns Ne. Only uppercase letters match, so
                /// "a" gives an empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "A":
                            return "Ano";
                        case "N":
                            return "Ne";
                        default: 
                            return "";
                    }
                }

            }
        }

        public class cVsCharakter
        {
            public cVsCharakter()
            { }

            /// <summary>
            /// Document-form codes. They match cVsDruhDokladu.Charakter letter for letter, but the
            /// labels name the document: "O" Opravný doklad, "P" Příjemka, "V" Výdejka.
            /// </summary>
            public struct Druh
            {
                public static string Opravny_doklad { get { return "O"; } }

                public static string Prijemka { get { return "P"; } }

                public static string Vydejka { get { return "V"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "O":
                            return "Opravný doklad";
                        case "P":
                            return "Příjemka";
                        case "V":
                            return "Výdejka";
                        default: 
                            return "";
                    }
                }

            }
            /// <summary>
            /// A filter list where "V" means Vše rather than Výdejka as in Druh above, and "D"
            /// means Aktivní. Codes from Druh and Ppv can therefore not be swapped even though both
            /// use "V".
            /// </summary>
            public struct Ppv
            {
                public static string Aktivni { get { return "D"; } }

                public static string Ano { get { return "A"; } }

                public static string Ne { get { return "N"; } }

                public static string Vse { get { return "V"; } }

                /// <summary>
                /// Four cases, one for each property. Example: "D" returns Aktivní. Any other
                /// input, null included, goes to the default and returns an empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "D":
                            return "Aktivní";
                        case "A":
                            return "Ano";
                        case "N":
                            return "Ne";
                        case "V":
                            return "Vše";
                        default: 
                            return "";
                    }
                }

            }
        }
        public class cVsObjednavky
        {
            public cVsObjednavky()
            {
            }

            /// <summary>
            /// Order filter: "N" for Nesplněné, "S" for Splněné, "V" for Vše. In cVsDoklady.Typ the
            /// all option is "X" instead.
            /// </summary>
            public struct Stav
            {
                public static string Nesplnene { get { return "N"; } }
                public static string Splnene { get { return "S"; } }
                public static string Vse { get { return "V"; } }

                /// <summary>
                /// Example: VratNazev(Stav.Splnene) passes "S" and returns Splněné. Unlisted codes
                /// return an empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "N":
                            return "Nesplněné";
                        case "S":
                            return "Splněné";
                        case "V":
                            return "Vše";
                        default: 
                            return "";
                    }
                }

            }
        }

        public class cVsPohlavi
        {
            public cVsPohlavi()
            {
            }

            /// <summary>
            /// The same codes and labels as cZamestnanec.Pohlavi, "M" and "Z", so values from
            /// either struct resolve to the same labels.
            /// </summary>
            public struct Typ
            {
                public static string Muz { get { return "M"; } }
                public static string Zena { get { return "Z"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "M":
                            return "Muž";
                        case "Z":
                            return "Žena";
                        default: 
                            return "";
                    }
                }

            }
        }
        public class cVsPolozka
        {
            public cVsPolozka()
            {
            }

            /// <summary>
            /// Item type: "P" Pánský, "D" Dámský, "U" Universální. Only these three uppercase
            /// letters give a label.
            /// </summary>
            public struct Typ
            {
                public static string Pansky { get { return "P"; } }
                public static string Damsky { get { return "D"; } }
                public static string Universalni { get { return "U"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "P":
                            return "Pánský";
                        case "D":
                            return "Dámský";
                        case "U":
                            return "Universální";
                        default: 
                            return "";
                    }
                }

            }
        }

        public class cVsSazba
        {
            public cVsSazba()
            {
            }

            /// <summary>
            /// A code is a letter with an optional digit. N is the NVP side and K the
            /// personal-account side, and the digits 1 to 6 select SMA, SMB, SZA, SZB, OM and OZ in
            /// that order. With no digit, the code is the increments row.
            /// </summary>
            public struct Druh
            {
                public static string OM__NVP { get { return "N5"; } }
                public static string OM__osobni_konto { get { return "K5"; } }
                public static string OZ__NVP { get { return "N6"; } }
                public static string OZ__osobni_konto { get { return "K6"; } }
                public static string Prirustky_NVP { get { return "N"; } }
                public static string Prirustky_osobnich_kont { get { return "K"; } }
                public static string SMA__NVP { get { return "N1"; } }
                public static string SMA__osobni_konto { get { return "K1"; } }
                public static string SMB__NVP { get { return "N2"; } }
                public static string SMB__osobni_konto { get { return "K2"; } }
                public static string SZA__NVP { get { return "N3"; } }
                public static string SZA__osobni_konto { get { return "K3"; } }
                public static string SZB__NVP { get { return "N4"; } }
                public static string SZB__osobni_konto { get { return "K4"; } }

                /// <summary>
                /// Example: "K3" returns SZA - osobní konto and "N" returns Přírůstky NVP. "N7",
                /// "K0" and lowercase "n1" match no case and return an empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "N5":
                            return "OM - NVP";
                        case "K5":
                            return "OM - osobní konto";
                        case "N6":
                            return "OZ - NVP";
                        case "K6":
                            return "OZ - osobní konto";
                        case "N":
                            return "Přírůstky NVP";
                        case "K":
                            return "Přírůstky osobních kont";
                        case "N1":
                            return "SMA - NVP";
                        case "K1":
                            return "SMA - osobní konto";
                        case "N2":
                            return "SMB - NVP";
                        case "K2":
                            return "SMB - osobní konto";
                        case "N3":
                            return "SZA - NVP";
                        case "K3":
                            return "SZA - osobní konto";
                        case "N4":
                            return "SZB - NVP";
                        case "K4":
                            return "SZB - osobní konto";
                        default: 
                            return "";
                    }
                }

            }
        }
        public class cVsVydejka
        {
            public cVsVydejka()
            {
            }

            /// <summary>
            /// Payment flag with the same codes as Odber below. The labels differ only in
            /// grammatical form: Placeno here and Placeně there.
            /// </summary>
            public struct Hrazeno
            {
                public static string Placeno { get { return "P"; } }
                public static string Zdarma { get { return "Z"; } }

                /// <summary>
                /// Example: "Z" returns Zdarma. Any other value, null included, returns an empty
                /// string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "P":
                            return "Placeno";
                        case "Z":
                            return "Zdarma";
                        default: 
                            return "";
                    }
                }

            }
            /// <summary>
            /// Shares "P" and "Z" with Hrazeno, so a code can be moved between the two structs
            /// while its label changes form.
            /// </summary>
            public struct Odber
            {
                public static string Placene { get { return "P"; } }
                public static string Zdarma { get { return "Z"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "P":
                            return "Placeně";
                        case "Z":
                            return "Zdarma";
                        default: 
                            return "";
                    }
                }

            }
        }
        public class cVysledovka
        {
            public cVysledovka()
            {
            }

            /// <summary>
            /// Row flag for the report: "K" Kontrolní řádek, "S" Součtový řádek, "U" Účtový řádek.
            /// An unset flag gives an empty label.
            /// </summary>
            public struct PriznakRadku
            {
                public static string Kontrolni_radek { get { return "K"; } }
                public static string Souctovy_radek { get { return "S"; } }
                public static string Uctovy_radek { get { return "U"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "K":
                            return "Kontrolní řádek";
                        case "S":
                            return "Součtový řádek";
                        case "U":
                            return "Účtový řádek";
                        default: 
                            return "";
                    }
                }

            }
            /// <summary>
            /// Only one code is defined. VratNazev returns Součet for "S" and an empty string for
            /// every other input.
            /// </summary>
            public struct PriznakTotal
            {
                public static string Soucet { get { return "S"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "S":
                            return "Součet";
                        default: 
                            return "";
                    }
                }

            }
            /// <summary>
            /// Three codes, "A" Ano, "M" Mimo and "T" Toto. They share "A" with the yes/no lists
            /// but add two options those lists do not have.
            /// </summary>
            public struct TypVysledovky
            {
                public static string Ano { get { return "A"; } }
                public static string Mimo { get { return "M"; } }
                public static string Toto { get { return "T"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "A":
                            return "Ano";
                        case "M":
                            return "Mimo";
                        case "T":
                            return "Toto";
                        default: 
                            return "";
                    }
                }

            }
            /// <summary>
            /// The codes are the sign characters themselves, and the labels are lowercase words.
            /// Example: "-" gives minus and "+" gives plus. Any other character returns an empty
            /// string.
            /// </summary>
            public struct Znamenko
            {
                public static string Minus { get { return "-"; } }
                public static string Plus { get { return "+"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "-":
                            return "minus";
                        case "+":
                            return "plus";
                        default: 
                            return "";
                    }
                }

            }
        }
        public class cWFWorkflow
        {
            public cWFWorkflow()
            {
            }

            /// <summary>
            /// The codes are whole identifiers, not letters. The stored value is the full text
            /// cObjednavkaSchvaleniWF or cZadankaSchvaleniWF, and VratNazev needs it exactly, case
            /// included.
            /// </summary>
            public struct TypWorkflow
            {
                public static string Schvalovani_objednavky { get { return "cObjednavkaSchvaleniWF"; } }
                public static string Schvalovani_zadanky { get { return "cZadankaSchvaleniWF"; } }

                /// <summary>
                /// Example: VratNazev(TypWorkflow.Schvalovani_zadanky) returns Schvalování žádanky.
                /// A shortened or lowercase identifier matches no case and returns an empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "cObjednavkaSchvaleniWF":
                            return "Schvalování objednávky";
                        case "cZadankaSchvaleniWF":
                            return "Schvalování žádanky";
                        default: 
                            return "";
                    }
                }

            }
        }
        public class cZadanka
        {
            public cZadanka()
            {
            }
            /// <summary>
            /// Workflow state of a request: "N" Nepředaná, "S" Schválená ve WF, "W" Ve workflow.
            /// Here "W" is the only code that uses that letter.
            /// </summary>
            public struct StavWF
            {
                public static string Nepredana { get { return "N"; } }
                public static string Schvalena_ve_WF { get { return "S"; } }
                public static string Ve_workflow { get { return "W"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "N":
                            return "Nepředaná";
                        case "S":
                            return "Schválená ve WF";
                        case "W":
                            return "Ve workflow";
                        default: 
                            return "";
                    }
                }

            }
        }
        public class cZadavaciRizeni
        {
            public cZadavaciRizeni()
            {
            }

            /// <summary>
            /// Holds a single code, "P" with the label plná. Every other value gives an empty
            /// string.
            /// </summary>
            public struct LhutaNabidkaTyp
            {
                public static string Plna { get { return "P"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "P":
                            return "plná";
                        default: 
                            return "";
                    }
                }

            }
            /// <summary>
            /// Shares "P" and the label plná with LhutaNabidkaTyp, but only this list also has "Z"
            /// for zkrácená, so a "Z" resolves only through this struct.
            /// </summary>
            public struct LhutaZadostTyp
            {
                public static string Plna { get { return "P"; } }
                public static string Zkracena { get { return "Z"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "P":
                            return "plná";
                        case "Z":
                            return "zkrácená";
                        default: 
                            return "";
                    }
                }

            }
            /// <summary>
            /// Evaluation method: "B" for podle bodů and "P" for podle pořadí. Both labels are
            /// lowercase.
            /// </summary>
            public struct ZpusobVyhodnoceni
            {
                public static string Podle_bodu { get { return "B"; } }
                public static string Podle_poradi { get { return "P"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "B":
                            return "podle bodů";
                        case "P":
                            return "podle pořadí";
                        default: 
                            return "";
                    }
                }

            }
        }
        public class cZadavaciRizeniDruh
        {
            public cZadavaciRizeniDruh()
            {
            }

            /// <summary>
            /// Contract size class: "N" Nadlimitní, "P" Podlimitní, "M" Malého rozsahu. Unknown
            /// codes return an empty string.
            /// </summary>
            public struct TypZakazky
            {
                public static string Nadlimitni { get { return "N"; } }
                public static string Podlimitni { get { return "P"; } }
                public static string Maleho_rozsahu { get { return "M"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "N":
                            return "Nadlimitní";
                        case "P":
                            return "Podlimitní";
                        case "M":
                            return "Malého rozsahu";
                        default: 
                            return "";
                    }
                }

            }
        }
        public class cZadavaciRizeniUchazec
        {
            public cZadavaciRizeniUchazec()
            {
            }

            /// <summary>
            /// Outcome of objections: "V" for Vyhověno and "N" for Nevyhověno.
            /// </summary>
            public struct Namitky
            {
                public static string Vyhoveno { get { return "V"; } }
                public static string Nevyhoveno { get { return "N"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "V":
                            return "Vyhověno";
                        case "N":
                            return "Nevyhověno";
                        default: 
                            return "";
                    }
                }

            }
        }
        public class cZamestnanec
        {
            public cZamestnanec()
            {
            }

            /// <summary>
            /// The same pair as cVsPohlavi.Typ. "Z" returns Žena here, while in many other lists of
            /// this class "Z" carries unrelated labels.
            /// </summary>
            public struct Pohlavi
            {
                public static string Muz { get { return "M"; } }
                public static string Zena { get { return "Z"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "M":
                            return "Muž";
                        case "Z":
                            return "Žena";
                        default: 
                            return "";
                    }
                }

            }
            /// <summary>
            /// How an employee record was created: "I" Importem or "R" Ručně. Any other value
            /// returns an empty string.
            /// </summary>
            public struct Zalozen
            {
                public static string Importem { get { return "I"; } }
                public static string Rucne { get { return "R"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "I":
                            return "Importem";
                        case "R":
                            return "Ručně";
                        default: 
                            return "";
                    }
                }

            }
        }

        public class DropDown
        {
            public DropDown()
            {
            }

            /// <summary>
            /// A base yes/no list with "A" and "N". Several other structs in this class reuse these
            /// two letters with the same labels.
            /// </summary>
            public struct SeznamAnoNe
            {
                public static string Ano { get { return "A"; } }
                public static string Ne { get { return "N"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "A":
                            return "Ano";
                        case "N":
                            return "Ne";
                        default: 
                            return "";
                    }
                }

            }

            /// <summary>
            /// Adds "M" for Možno to the codes of SeznamAnoNe. A value saved from this list may
            /// hold "M", which SeznamAnoNe.VratNazev turns into an empty string.
            /// </summary>
            public struct SeznamAnoNeMozno
            {
                public static string Ano { get { return "A"; } }
                public static string Ne { get { return "N"; } }
                public static string Mozno { get { return "M"; } }

                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "A":
                            return "Ano";
                        case "N":
                            return "Ne";
                        case "M":
                            return "Možno";
                        default:
                            return "";
                    }
                }

            }
        }

        public class eCil
        {
            public eCil()
            {
            }

            /// <summary>
            /// Follows the A/N letters of the yes/no lists, but "A" is labelled Splněn rather than
            /// Ano, and "N" Nesplněn.
            /// </summary>
            public struct Splnen
            {
                public static string Splnen_A { get { return "A"; } }
                public static string Nesplnen { get { return "N"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "A":
                            return "Splněn";
                        case "N":
                            return "Nesplněn";
                        default: 
                            return "";
                    }
                }

            }
        }
        public class ExportDBF
        {
            public ExportDBF()
            {
            }

            /// <summary>
            /// The codes are whole tokens, and one of them contains a # character. VratNazev
            /// compares the full text, so it must receive ExportDB#5 exactly to return Křížkové
            /// soubor.
            /// </summary>
            public struct Export
            {
                public static string Tabulka_Vzor { get { return "ExportVzor"; } }
                public static string Krizkove_soubor { get { return "ExportDB#5"; } }

                public static string VratNazev(string zkratka)
                {
                    switch(zkratka)
                    {
                        case "ExportVzor":
                            return "Tabulka Vzor";
                        case "ExportDB#5":
                            return "Křížkové soubor";
                        default: 
                            return "";
                    }
                }

            }
        }
        /// <summary>
        /// Třída překladové tabulky pro číselník Indexy rozvoje.
        /// </summary>
        public class IN
        {
            public IN()
            { }
            /// <summary>
            /// Struktura pro odkazování na vyčtové typy povahy ukazatele
            /// </summary>
            public struct PovahaUkazatele
            {
                /// <summary>
                /// Two indicator kinds: "P" for Potřeba and "Z" for Zdroj.
                /// </summary>
                public static string Potreba { get { return "P"; } }

                public static string Zdroj { get { return "Z"; } }

                /// <summary>
                /// Funkce pro převod z zkratky indexu rozvoje na název ukazatele.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    // Exact match on "P" or "Z". Lowercase input and null reach the default branch
                    // and return an empty string.
                    switch (zkratka)
                    {
                        case "P":
                            return "Potřeba";
                        case "Z":
                            return "Zdroj";
                        default:
                            return "";
                    }
                }
            }
        }
    }
}
