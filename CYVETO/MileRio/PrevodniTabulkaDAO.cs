/*
 * Maps short text codes to Czech display labels for many kinds of record, grouped as nested
 * structs under partial classes of PrevodniTabulka. Most structs expose each code through a static
 * read-only property and pair it with a static VratNazev, which switches on the exact code string
 * and returns its label, or "" when no case matches. No state is shared and no call order is
 * needed, because every member shown is static apart from the empty constructors. The properties
 * are not constants, so each code literal appears again as a case label, and a code must be
 * changed in both places.
 */
using CYVETO.MileRio;

namespace CYVETO.MileRio
{
    public partial class PrevodniTabulka
    {
        public partial class cUTOpravnePolozky
        {
            /// <summary>
            /// Document-type codes. Three of them are two letters long and "SML" is three. Callers
            /// should pass the property value, such as KodDokladu.Vydana_faktura, rather than
            /// retyping the literal, so that the code and its label cannot drift apart.
            /// </summary>
            public struct KodDokladu
            {
                public static string Ostatni_prijem
                {
                    get { return "OR"; }
                }
                public static string Vydana_faktura
                {
                    get { return "VF"; }
                }
                public static string Prijaty_dobropis
                {
                    get { return "PD"; }
                }
                public static string Smlouva
                {
                    get { return "SML"; }
                }

                /// <summary>
                /// Returns the label for a document-type code by exact string match. For example,
                /// VratNazev(KodDokladu.Prijaty_dobropis) receives "PD" and returns "Přijatý
                /// dobropis". The string switch uses ordinal, case-sensitive equality, so "pd" or "
                /// PD" matches nothing. A null argument matches no case either and falls through to
                /// "" instead of throwing.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    // The order of the cases does not matter because every case label is a
                    // distinct whole string. A new code needs both a property above and a case
                    // here, or VratNazev returns "" for it.
                    switch (zkratka)
                    {
                        case "OR":
                            return "Ostatní příjem";

                        case "VF":
                            return "Vydaná faktura";

                        case "PD":
                            return "Přijatý dobropis";

                        case "SML":
                            return "Smlouva";


                    }
                    // This is reached for null, for "" and for any unlisted code. None of the four
                    // labels above is empty, so an empty result reliably means the code was not
                    // recognised.
                    return "";
                }
            }

            /// <summary>
            /// Quarter codes "1Q" to "4Q", whose labels are the day and month that end each
            /// quarter. For example, Termin._30_9 gives "3Q", and VratNazev("3Q") returns "30. 9.".
            /// </summary>
            public struct Termin
            {
                public static string _31_3
                {
                    get { return "1Q"; }
                }
                public static string _30_6
                {
                    get { return "2Q"; }
                }
                public static string _30_9
                {
                    get { return "3Q"; }
                }
                public static string _31_12
                {
                    get { return "4Q"; }
                }

                /// <summary>
                /// Works the same way as KodDokladu.VratNazev. It matches only the four quarter
                /// codes exactly, so "Q1" or "3q" returns "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "1Q":
                            // The label holds only a day and a month, with a space after each dot
                            // and no year. It is display text and cannot be turned into a full
                            // date on its own.
                            return "31. 3.";

                        case "2Q":
                            return "30. 6.";

                        case "3Q":
                            return "30. 9.";

                        case "4Q":
                            return "31. 12.";


                    }
                    // An unknown quarter code falls back to "", which none of the four labels can
                    // equal.
                    return "";
                }
            }
        }

        public partial class cUTOpravnePolozkyN
        {
            /// <summary>
            /// The constructor body is empty. The nested struct needs no instance of this class
            /// because all its members are static.
            /// </summary>
            public cUTOpravnePolozkyN()
            {
            }

            /// <summary>
            /// The archived flag is kept as the text "0" or "1", not as a bool or an int. Elsewhere
            /// in these tables, the yes/no structs of cMivezoOfficeDochazkaCinnost use "A" and "N"
            /// instead, so the two spellings must not be mixed.
            /// </summary>
            public struct Archivovano
            {
                public static string Ne
                {
                    get { return "0"; }
                }
                public static string Ano
                {
                    get { return "1"; }
                }

                /// <summary>
                /// Turns "0" into "Ne" and "1" into "Ano". Passing a bool's text ("True"/"False")
                /// or any other value gives "". An int converted with ToString, such as
                /// 1.ToString(), yields "1" and matches.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "0":
                            return "Ne";

                        case "1":
                            return "Ano";


                    }
                    // Any value other than the two digits, including null, ends here with "".
                    return "";
                }
            }
        }
        public partial class cUTPenezniTok
        {
            public cUTPenezniTok()
            {
            }

            /// <summary>
            /// Selects between two report kinds, each held as one letter: "P" and "V".
            /// </summary>
            public struct Sestava
            {
                public static string Penezni_tok
                {
                    get { return "P"; }
                }
                public static string Vlastni_kapital
                {
                    get { return "V"; }
                }

                /// <summary>
                /// For example, VratNazev(Sestava.Vlastni_kapital) receives "V" and returns
                /// "Vlastní kapitál". Lower-case "v" returns "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "P":
                            return "Peněžní tok";

                        case "V":
                            return "Vlastní kapitál";


                    }
                    return "";
                }
            }
        }

        public partial class cUTPenezniTokUTUcet
        {
            public cUTPenezniTokUTUcet()
            {
            }

            /// <summary>
            /// Seven key codes of two or three characters. One of them carries a trailing space, so
            /// its length is three although only two letters are visible.
            /// </summary>
            public struct Klic
            {
                public static string Pocatecni_zustatek
                {
                    // "PZ" also appears in cMivezoOfficeDovolenka.Stav with another meaning. The code
                    // alone cannot tell the two apart, only the struct it is read through.
                    get { return "PZ"; }
                }
                public static string Konecny_stav
                {
                    get { return "U"; }
                }
                public static string Zmena_stavu
                {
                    get { return "RZ"; }
                }
                public static string Pokud_je_vetsi
                {
                    get { return "PV"; }
                }
                /// <summary>
                /// The code is "PM " with a trailing space. The matching case label in VratNazev
                /// has the same space, so the pair agrees. A value of "PM" without the space
                /// matches nothing and gets "", and any comparison against Pokud_je_mensi must keep
                /// the space.
                /// </summary>
                public static string Pokud_je_mensi
                {
                    get { return "PM "; }
                }
                public static string Obrat_MD
                {
                    get { return "OMD"; }
                }
                public static string Obrat_D
                {
                    get { return "OD"; }
                }

                /// <summary>
                /// Looks up a key code by exact match. For example, "OMD" returns "Obrat MD" and
                /// "OD" returns "Obrat D". Because the match is whole-string, "OD" is not taken as
                /// part of "OMD".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "PZ":
                            return "Počáteční zůstatek";

                        case "U":
                            return "Konečný stav";

                        case "RZ":
                            return "Změna stavu";

                        case "PV":
                            return "Pokud je větší";

                        // This label must stay identical to the value of Pokud_je_mensi, trailing
                        // space included. Trimming either one alone makes this case unreachable
                        // through the property.
                        case "PM ":
                            return "Pokud je menší";

                        case "OMD":
                            return "Obrat MD";

                        case "OD":
                            return "Obrat D";


                    }
                    // An unknown key, null, or "PM" without its space all return "".
                    return "";
                }
            }

            /// <summary>
            /// Signs are kept as the one-character strings "+" and "-", not as numbers or chars.
            /// </summary>
            public struct Znamenko
            {
                public static string Plus
                {
                    get { return "+"; }
                }
                public static string Minus
                {
                    get { return "-"; }
                }

                /// <summary>
                /// Returns the sign unchanged for "+" and "-" and returns "" for anything else. For
                /// this struct the method therefore acts as a check that the value is one of the
                /// two signs.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "+":
                            return "+";

                        case "-":
                            return "-";


                    }
                    return "";
                }
            }
        }

        public partial class cUTPriloha
        {
            public cUTPriloha()
            {
            }

            /// <summary>
            /// Attachment-part codes: the letters A to K, numbered sub-parts A1–A10, B1–B4, C1–C6,
            /// D1–D8 and E1–E4, and the word code "Paragraf46". That makes 44 codes in all.
            /// </summary>
            public struct CastPrilohy
            {
                public static string A
                {
                    get { return "A"; }
                }
                public static string B
                {
                    get { return "B"; }
                }
                public static string C
                {
                    get { return "C"; }
                }
                public static string D
                {
                    get { return "D"; }
                }
                public static string E
                {
                    get { return "E"; }
                }
                public static string F
                {
                    get { return "F"; }
                }
                public static string G
                {
                    get { return "G"; }
                }
                public static string H
                {
                    get { return "H"; }
                }
                /// <summary>
                /// The numbered codes are compared as whole strings. "A1" and "A10" are unrelated
                /// values, and no prefix matching takes place.
                /// </summary>
                public static string A1
                {
                    get { return "A1"; }
                }
                public static string A2
                {
                    get { return "A2"; }
                }
                public static string A3
                {
                    get { return "A3"; }
                }
                public static string A4
                {
                    get { return "A4"; }
                }
                public static string A5
                {
                    get { return "A5"; }
                }
                public static string A6
                {
                    get { return "A6"; }
                }
                public static string A7
                {
                    get { return "A7"; }
                }
                public static string A8
                {
                    get { return "A8"; }
                }
                public static string A9
                {
                    get { return "A9"; }
                }
                public static string A10
                {
                    get { return "A10"; }
                }
                public static string B1
                {
                    get { return "B1"; }
                }
                public static string B2
                {
                    get { return "B2"; }
                }
                public static string B3
                {
                    get { return "B3"; }
                }
                public static string B4
                {
                    get { return "B4"; }
                }
                public static string C1
                {
                    get { return "C1"; }
                }
                public static string C2
                {
                    get { return "C2"; }
                }
                public static string C3
                {
                    get { return "C3"; }
                }
                public static string C4
                {
                    get { return "C4"; }
                }
                public static string C5
                {
                    get { return "C5"; }
                }
                public static string C6
                {
                    get { return "C6"; }
                }
                public static string D1
                {
                    get { return "D1"; }
                }
                public static string D2
                {
                    get { return "D2"; }
                }
                public static string D3
                {
                    get { return "D3"; }
                }
                public static string D4
                {
                    get { return "D4"; }
                }
                public static string D5
                {
                    get { return "D5"; }
                }
                public static string D6
                {
                    get { return "D6"; }
                }
                public static string D7
                {
                    get { return "D7"; }
                }
                public static string D8
                {
                    get { return "D8"; }
                }
                public static string E1
                {
                    get { return "E1"; }
                }
                public static string E2
                {
                    get { return "E2"; }
                }
                public static string E3
                {
                    get { return "E3"; }
                }
                public static string E4
                {
                    get { return "E4"; }
                }
                public static string I
                {
                    get { return "I"; }
                }
                public static string J
                {
                    get { return "J"; }
                }
                public static string K
                {
                    get { return "K"; }
                }
                /// <summary>
                /// The only code here that is a word and a number rather than a letter or a letter
                /// with a digit. Its casing must match exactly.
                /// </summary>
                public static string Paragraf46
                {
                    get { return "Paragraf46"; }
                }

                /// <summary>
                /// For every listed code the label is the code itself. The method therefore works
                /// as a membership test: "A10" returns "A10", while "A11", "a1" or null return "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "A":
                            return "A";

                        case "B":
                            return "B";

                        case "C":
                            return "C";

                        case "D":
                            return "D";

                        case "E":
                            return "E";

                        case "F":
                            return "F";

                        case "G":
                            return "G";

                        case "H":
                            return "H";

                        case "A1":
                            return "A1";

                        case "A2":
                            return "A2";

                        case "A3":
                            return "A3";

                        case "A4":
                            return "A4";

                        case "A5":
                            return "A5";

                        case "A6":
                            return "A6";

                        case "A7":
                            return "A7";

                        case "A8":
                            return "A8";

                        case "A9":
                            return "A9";

                        case "A10":
                            return "A10";

                        case "B1":
                            return "B1";

                        case "B2":
                            return "B2";

                        case "B3":
                            return "B3";

                        case "B4":
                            return "B4";

                        case "C1":
                            return "C1";

                        case "C2":
                            return "C2";

                        case "C3":
                            return "C3";

                        case "C4":
                            return "C4";

                        case "C5":
                            return "C5";

                        case "C6":
                            return "C6";

                        case "D1":
                            return "D1";

                        case "D2":
                            return "D2";

                        case "D3":
                            return "D3";

                        case "D4":
                            return "D4";

                        case "D5":
                            return "D5";

                        case "D6":
                            return "D6";

                        case "D7":
                            return "D7";

                        case "D8":
                            return "D8";

                        case "E1":
                            return "E1";

                        case "E2":
                            return "E2";

                        case "E3":
                            return "E3";

                        case "E4":
                            return "E4";

                        case "I":
                            return "I";

                        case "J":
                            return "J";

                        case "K":
                            return "K";

                        case "Paragraf46":
                            return "Paragraf46";


                    }
                    // Reached for any code outside the listed set. An empty result is the only way
                    // this method signals that a part code is unknown.
                    return "";
                }
            }

            /// <summary>
            /// Item-level codes for the attachment. "BCD" is a single code, distinct from "B", "C"
            /// and "D". "F" is not listed, so VratNazev("F") returns "" here although CastPrilohy
            /// accepts "F".
            /// </summary>
            public struct HladinaPolozky
            {
                public static string A
                {
                    get { return "A"; }
                }
                public static string B
                {
                    get { return "B"; }
                }
                public static string C
                {
                    get { return "C"; }
                }
                public static string D
                {
                    get { return "D"; }
                }
                /// <summary>
                /// The combined level is one three-letter value. Exact matching never splits it
                /// into its letters, and it never matches "B" alone.
                /// </summary>
                public static string BCD
                {
                    get { return "BCD"; }
                }
                public static string E
                {
                    get { return "E"; }
                }
                public static string G
                {
                    get { return "G"; }
                }
                public static string H
                {
                    get { return "H"; }
                }
                public static string P
                {
                    get { return "P"; }
                }

                /// <summary>
                /// Returns the code unchanged for the nine listed levels and "" otherwise, so it
                /// also serves as a validity check. For example, "BCD" returns "BCD" and "CD"
                /// returns "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "A":
                            return "A";

                        case "B":
                            return "B";

                        case "C":
                            return "C";

                        case "D":
                            return "D";

                        case "BCD":
                            return "BCD";

                        case "E":
                            return "E";

                        case "G":
                            return "G";

                        case "H":
                            return "H";

                        case "P":
                            return "P";


                    }
                    return "";
                }
            }

            /// <summary>
            /// Group numbers are Roman numerals kept as text, from "I" to "VII". The same scheme
            /// covers fewer values in cUTRozvaha (up to "IV") and cUTVykazZiskuZtraty (up to "VI").
            /// </summary>
            public struct SkupinaPolozky
            {
                public static string I
                {
                    get { return "I"; }
                }
                public static string II
                {
                    get { return "II"; }
                }
                public static string III
                {
                    get { return "III"; }
                }
                public static string IV
                {
                    get { return "IV"; }
                }
                public static string V
                {
                    get { return "V"; }
                }
                public static string VI
                {
                    get { return "VI"; }
                }
                public static string VII
                {
                    get { return "VII"; }
                }

                /// <summary>
                /// Exact match on the Roman numeral. For example, "VII" returns "VII", while "VIII"
                /// or the Arabic "7" return "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "I":
                            return "I";

                        case "II":
                            return "II";

                        case "III":
                            return "III";

                        case "IV":
                            return "IV";

                        case "V":
                            return "V";

                        case "VI":
                            return "VI";

                        case "VII":
                            return "VII";


                    }
                    return "";
                }
            }

            /// <summary>
            /// Column codes of two upper-case letters. Their labels are upper-case words, some with
            /// Czech diacritics.
            /// </summary>
            public struct Sloupec
            {
                public static string BEZNE
                {
                    get { return "BE"; }
                }
                public static string MINULE
                {
                    get { return "MI"; }
                }
                public static string BRUTTO
                {
                    get { return "BR"; }
                }
                public static string KOREKCE
                {
                    get { return "KO"; }
                }
                public static string NETTO
                {
                    get { return "NE"; }
                }

                /// <summary>
                /// For example, VratNazev(Sloupec.KOREKCE) receives "KO" and returns "KOREKCE", and
                /// "BE" returns "BEŽNÉ" with diacritics. Lower-case "be" returns "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "BE":
                            return "BEŽNÉ";

                        case "MI":
                            return "MINULÉ";

                        case "BR":
                            return "BRUTTO";

                        case "KO":
                            return "KOREKCE";

                        case "NE":
                            return "NETTO";


                    }
                    return "";
                }
            }
        }

        public partial class cUTPrivPohledavky
        {
            public cUTPrivPohledavky()
            {
            }

            /// <summary>
            /// Source codes of varying length, from "KUS" to "PREDPISD". A single code, "KUS",
            /// stands for the property whose name joins two words with "_a_".
            /// </summary>
            public struct Soubor
            {
                public static string Dluhy
                {
                    get { return "DLUHY"; }
                }
                public static string Kusdobi_a_Kusehrdo
                {
                    // The value "KUS" is also a prefix of "KUSURDO", but the switch compares whole
                    // strings, so the two never match each other.
                    get { return "KUS"; }
                }
                public static string Kusurdo
                {
                    get { return "KUSURDO"; }
                }
                public static string Predpisd
                {
                    get { return "PREDPISD"; }
                }

                /// <summary>
                /// For example, "KUSURDO" returns "Kusurdo" and "KUS" returns "Kusdobi a Kusehrdo".
                /// Labels here are the names in mixed case, without diacritics.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "DLUHY":
                            return "Dluhy";

                        case "KUS":
                            return "Kusdobi a Kusehrdo";

                        case "KUSURDO":
                            return "Kusurdo";

                        case "PREDPISD":
                            return "Predpisd";


                    }
                    return "";
                }
            }

        }

        public partial class cUTRozvaha
        {
            /// <summary>
            /// An empty constructor, as in the other classes of these tables.
            /// </summary>
            public cUTRozvaha()
            {
            }

            /// <summary>
            /// Balance-sheet levels. Besides the single letters A to D, it includes the two totals
            /// "AKTIVA CELKEM" and "PASIVA CELKEM", each with one inner space. A value with a
            /// different space or different casing returns "".
            /// </summary>
            public struct HladinaPolozky
            {
                public static string A
                {
                    get { return "A"; }
                }
                public static string B
                {
                    get { return "B"; }
                }
                public static string C
                {
                    get { return "C"; }
                }
                public static string D
                {
                    get { return "D"; }
                }
                public static string AKTIVA_CELKEM
                {
                    get { return "AKTIVA CELKEM"; }
                }
                public static string PASIVA_CELKEM
                {
                    get { return "PASIVA CELKEM"; }
                }

                /// <summary>
                /// Returns each listed code unchanged and "" otherwise. For example, "PASIVA
                /// CELKEM" returns itself, while "PASIVA  CELKEM" with two spaces does not match.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "A":
                            return "A";

                        case "B":
                            return "B";

                        case "C":
                            return "C";

                        case "D":
                            return "D";

                        case "AKTIVA CELKEM":
                            return "AKTIVA CELKEM";

                        case "PASIVA CELKEM":
                            return "PASIVA CELKEM";


                    }
                    return "";
                }
            }

            /// <summary>
            /// Only "I" to "IV" are accepted here. "V" and "VI", which
            /// cUTVykazZiskuZtraty.SkupinaPolozky accepts, return "" from this struct's VratNazev.
            /// </summary>
            public struct SkupinaPolozky
            {
                public static string I
                {
                    get { return "I"; }
                }
                public static string II
                {
                    get { return "II"; }
                }
                public static string III
                {
                    get { return "III"; }
                }
                public static string IV
                {
                    get { return "IV"; }
                }

                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "I":
                            return "I";

                        case "II":
                            return "II";

                        case "III":
                            return "III";

                        case "IV":
                            return "IV";


                    }
                    return "";
                }
            }

            /// <summary>
            /// Row types held as one letter each: "B" for brutto and two kinds of correction, "O"
            /// and "P".
            /// </summary>
            public struct Typ
            {
                public static string Brutto
                {
                    get { return "B"; }
                }
                /// <summary>
                /// The double underscore in these property names stands where the label has " - ".
                /// The code values themselves are single letters.
                /// </summary>
                public static string Korekce__opravky
                {
                    get { return "O"; }
                }
                public static string Korekce__opravne_polozky
                {
                    get { return "P"; }
                }

                /// <summary>
                /// For example, VratNazev(Typ.Korekce__opravne_polozky) receives "P" and returns
                /// "Korekce - opravné položky". The labels contain an ASCII hyphen surrounded by
                /// spaces.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "B":
                            return "Brutto";

                        case "O":
                            return "Korekce - oprávky";

                        case "P":
                            return "Korekce - opravné položky";


                    }
                    return "";
                }
            }
        }

        public partial class cUTSaldokonto
        {
            public cUTSaldokonto()
            {
            }

            /// <summary>
            /// Settlement state in three letters: "N" for not settled, "V" for settled and "C" for
            /// partly settled. This "C" differs in meaning from the "C" in
            /// cMivezoDovolenaEvidence.Stav.
            /// </summary>
            public struct StavKR
            {
                public static string Nevyporadan
                {
                    get { return "N"; }
                }
                public static string Vyporadan
                {
                    get { return "V"; }
                }
                public static string Castecne_vyporadan
                {
                    get { return "C"; }
                }

                /// <summary>
                /// Exact, case-sensitive lookup. For example, "C" returns "Částečně vypořádán" and
                /// an unknown letter returns "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "N":
                            return "Nevypořádán";

                        case "V":
                            return "Vypořádán";

                        case "C":
                            return "Částečně vypořádán";


                    }
                    return "";
                }
            }
        }

        public partial class cUtUcet
        {
            public cUtUcet()
            {
            }


            /// <summary>
            /// Account character as one letter. The two off-balance kinds use "K" and "S", letters
            /// that do not match their names' initials, because "A" and "P" already belong to
            /// Aktivni and Pasivni here.
            /// </summary>
            public struct Charakter
            {
                public static string Aktivni
                {
                    get { return "A"; }
                }
                public static string Nakladovy
                {
                    get { return "N"; }
                }
                public static string Podrozvahovy_aktivni
                {
                    get { return "K"; }
                }
                public static string Podrozvahovy_pasivni
                {
                    get { return "S"; }
                }
                public static string Pasivni
                {
                    get { return "P"; }
                }
                public static string Vynosovy
                {
                    get { return "V"; }
                }

                /// <summary>
                /// For example, VratNazev(Charakter.Podrozvahovy_pasivni) receives "S" and returns
                /// "Podrozvahový pasivní". "N" and "V" give the cost and revenue labels.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "A":
                            return "Aktivní";

                        case "N":
                            return "Nákladový";

                        case "K":
                            return "Podrozvahový aktivní";

                        case "S":
                            return "Podrozvahový pasivní";

                        case "P":
                            return "Pasivní";

                        case "V":
                            return "Výnosový";


                    }
                    return "";
                }
            }
        }

        public partial class cUTVykazHlavickaXmlArchiv
        {
            public cUTVykazHlavickaXmlArchiv()
            {
            }

            /// <summary>
            /// Signed state, "N" or "P". The property for "P" is named Podepsan_P because C# does
            /// not allow a member to share the name of its enclosing type.
            /// </summary>
            public struct Podepsan
            {
                public static string Nepodepsan
                {
                    get { return "N"; }
                }
                public static string Podepsan_P
                {
                    get { return "P"; }
                }

                /// <summary>
                /// For example, "P" returns "Podepsán" and "N" returns "Nepodepsán". Any other
                /// value, null included, returns "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "N":
                            return "Nepodepsán";

                        case "P":
                            return "Podepsán";


                    }
                    return "";
                }
            }
        }

        public partial class cUTVykazZiskuZtraty
        {
            public cUTVykazZiskuZtraty()
            {
            }

            /// <summary>
            /// Profit-and-loss levels are only "A", "B" and "C". "D" is valid in
            /// cUTRozvaha.HladinaPolozky but returns "" here.
            /// </summary>
            public struct HladinaPolozky
            {
                public static string A
                {
                    get { return "A"; }
                }
                public static string B
                {
                    get { return "B"; }
                }
                public static string C
                {
                    get { return "C"; }
                }

                /// <summary>
                /// Echoes a listed level back unchanged and returns "" for anything else, so the
                /// result can double as a validity check.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "A":
                            return "A";

                        case "B":
                            return "B";

                        case "C":
                            return "C";


                    }
                    return "";
                }
            }

            /// <summary>
            /// Groups "I" to "VI". This is one numeral more than cUTRozvaha allows and one fewer
            /// than cUTPriloha.
            /// </summary>
            public struct SkupinaPolozky
            {
                public static string I
                {
                    get { return "I"; }
                }
                public static string II
                {
                    get { return "II"; }
                }
                public static string III
                {
                    get { return "III"; }
                }
                public static string IV
                {
                    get { return "IV"; }
                }
                public static string V
                {
                    get { return "V"; }
                }
                public static string VI
                {
                    get { return "VI"; }
                }

                /// <summary>
                /// For example, "VI" returns "VI" and "VII" returns "" in this struct.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "I":
                            return "I";

                        case "II":
                            return "II";

                        case "III":
                            return "III";

                        case "IV":
                            return "IV";

                        case "V":
                            return "V";

                        case "VI":
                            return "VI";


                    }
                    return "";
                }
            }

            /// <summary>
            /// Both activity codes begin with "H", so the second letter alone tells them apart.
            /// "HL" is main activity and "HO" is economic activity.
            /// </summary>
            public struct Typ
            {
                public static string Hlavni_cinnost
                {
                    get { return "HL"; }
                }
                public static string Hospodarska_cinnost
                {
                    get { return "HO"; }
                }

                /// <summary>
                /// For example, VratNazev(Typ.Hospodarska_cinnost) receives "HO" and returns
                /// "Hospodářská činnost". A single "H" matches neither code.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "HL":
                            return "Hlavní činnost";

                        case "HO":
                            return "Hospodářská činnost";


                    }
                    return "";
                }
            }
        }

        public partial class cMivezoBodySmluvnihoVztahu
        {
            public cMivezoBodySmluvnihoVztahu()
            {
            }


            /// <summary>
            /// Priorities held as the one-digit strings "1" to "6". Each label repeats its digit
            /// followed by a dot, so "3" returns "3. v nejbližší verzi".
            /// </summary>
            public struct Priorita
            {
                public static string _1_okamzite
                {
                    get { return "1"; }
                }
                public static string _2_do_uvedeneho_terminu
                {
                    get { return "2"; }
                }
                public static string _3_v_nejblizsi_verzi
                {
                    get { return "3"; }
                }
                public static string _4_v_uvedene_verzi
                {
                    get { return "4"; }
                }
                public static string _5_v_nejblizsi_vyzve
                {
                    get { return "5"; }
                }
                public static string _6_nema_prioritu
                {
                    get { return "6"; }
                }

                /// <summary>
                /// Matches the digit text exactly. An int must be converted first, for example
                /// 5.ToString() gives "5", which returns "5. v nejbližší výzvě". " 5" or "05"
                /// return "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "1":
                            return "1. okamžitě";

                        case "2":
                            return "2. do uvedeného termínu";

                        case "3":
                            return "3. v nejbližší verzi";

                        case "4":
                            return "4. v uvedené verzi";

                        case "5":
                            return "5. v nejbližší výzvě";

                        case "6":
                            return "6. nemá prioritu";


                    }
                    return "";
                }
            }

            /// <summary>
            /// "S" means cancelled here, as it does in cMivezoOfficeDovolenka.Stav, but "P" means
            /// confirmed here, while planned leave there is "PL".
            /// </summary>
            public struct Stav
            {
                public static string Nepotvrzeno
                {
                    get { return "N"; }
                }
                public static string Potvrzeno
                {
                    get { return "P"; }
                }
                public static string Uzavreno
                {
                    get { return "U"; }
                }
                public static string Stornovano
                {
                    get { return "S"; }
                }

                /// <summary>
                /// For example, "U" returns "Uzavřeno". The same letter in
                /// cMivezoDovolenaEvidence.Stav returns the feminine "Uzavřená", so the struct a
                /// value is read through decides its label.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "N":
                            return "Nepotvrzeno";

                        case "P":
                            return "Potvrzeno";

                        case "U":
                            return "Uzavřeno";

                        case "S":
                            return "Stornováno";


                    }
                    return "";
                }
            }

            /// <summary>
            /// Ten approval stages coded "0" to "9" in workflow order. Preparation and approval
            /// alternate for PA, DA, PV and DV, and the sequence ends with "Předána DV". Because
            /// each code is one digit, ordinal string order here matches numeric order.
            /// </summary>
            public struct StavSchvalovani
            {
                public static string Priprava_vyzvy
                {
                    get { return "0"; }
                }
                public static string Priprava_PA
                {
                    get { return "1"; }
                }
                public static string Schvalovani_PA
                {
                    get { return "2"; }
                }
                public static string Priprava_DA
                {
                    get { return "3"; }
                }
                public static string Schvalovani_DA
                {
                    get { return "4"; }
                }
                public static string Priprava_PV
                {
                    get { return "5"; }
                }
                public static string Schvalovani_PV
                {
                    get { return "6"; }
                }
                public static string Priprava_DV
                {
                    get { return "7"; }
                }
                public static string Schvalovani_DV
                {
                    get { return "8"; }
                }
                public static string Predana_DV
                {
                    get { return "9"; }
                }

                /// <summary>
                /// For example, VratNazev(StavSchvalovani.Schvalovani_DA) receives "4" and returns
                /// "Schvalování DA". A two-digit value such as "10" matches no case and returns "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "0":
                            return "Příprava výzvy";

                        case "1":
                            return "Příprava PA";

                        case "2":
                            return "Schvalování PA";

                        case "3":
                            return "Příprava DA";

                        case "4":
                            return "Schvalování DA";

                        case "5":
                            return "Příprava PV";

                        case "6":
                            return "Schvalování PV";

                        case "7":
                            return "Příprava DV";

                        case "8":
                            return "Schvalování DV";

                        case "9":
                            return "Předána DV";


                    }
                    return "";
                }
            }

            /// <summary>
            /// Request kinds as one letter. "U" here means a user request, while "U" in Stav of the
            /// same class means closed, so a bare "U" cannot be read without knowing which struct
            /// it belongs to.
            /// </summary>
            public struct TypPozadavku
            {
                public static string Legislativni_zmena
                {
                    get { return "L"; }
                }
                public static string Uzivatelsky_pozadavek
                {
                    get { return "U"; }
                }
                public static string Interni_navrh_na_vylepseni
                {
                    get { return "I"; }
                }
                public static string Jine
                {
                    get { return "J"; }
                }

                /// <summary>
                /// For example, "I" returns "Interní návrh na vylepšení" and "J" returns "Jiné".
                /// Unknown letters return "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "L":
                            return "Legislativní změna";

                        case "U":
                            return "Uživatelský požadavek";

                        case "I":
                            return "Interní návrh na vylepšení";

                        case "J":
                            return "Jiné";


                    }
                    return "";
                }
            }
        }

        public partial class cMivezoBodySmluvnihoVztahuUkoly
        {
            public cMivezoBodySmluvnihoVztahuUkoly()
            {
            }

            /// <summary>
            /// Task placement codes. They are the same abbreviations that appear in the
            /// StavSchvalovani labels ("PV", "DA", "DV"), though "PA" is not among them.
            /// </summary>
            public struct Zarazeni
            {
                public static string PV
                {
                    get { return "PV"; }
                }
                public static string DA
                {
                    get { return "DA"; }
                }
                public static string DV
                {
                    get { return "DV"; }
                }

                /// <summary>
                /// Returns the code itself for "PV", "DA" and "DV" and "" otherwise. For example,
                /// "PA" returns "" here even though StavSchvalovani labels mention it.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "PV":
                            return "PV";

                        case "DA":
                            return "DA";

                        case "DV":
                            return "DV";


                    }
                    return "";
                }
            }

        }

        public partial class cMivezoDnyVolna
        {
            public cMivezoDnyVolna()
            {
            }

            /// <summary>
            /// Day-off types: "S" for a public holiday and "F" for a company day off.
            /// </summary>
            public struct Typ
            {
                public static string Statni_svatek
                {
                    get { return "S"; }
                }
                public static string Firemni_volno
                {
                    get { return "F"; }
                }

                /// <summary>
                /// For example, VratNazev(Typ.Firemni_volno) receives "F" and returns "Firemní
                /// volno". Lower-case or unknown letters return "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "S":
                            return "Státní svátek";

                        case "F":
                            return "Firemní volno";


                    }
                    return "";
                }
            }
        }

        public partial class cMivezoDovolenaEvidence
        {
            /// <summary>
            /// An empty constructor, like those of the other classes here.
            /// </summary>
            public cMivezoDovolenaEvidence()
            {
            }

            /// <summary>
            /// The four leave-record states "P", "O", "C" and "U" form a different set from
            /// cMivezoOfficeDovolenka.Stav. "C" here means taken, not partly settled.
            /// </summary>
            public struct Stav
            {
                public static string Planovana
                {
                    get { return "P"; }
                }
                public static string Odsouhlasena
                {
                    get { return "O"; }
                }
                public static string Cerpana
                {
                    get { return "C"; }
                }
                public static string Uzavrena
                {
                    get { return "U"; }
                }

                /// <summary>
                /// Exact match on the four leave-record letters. For example, "O" returns
                /// "Odsouhlasená". Codes from cMivezoOfficeDovolenka.Stav such as "PL" return "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "P":
                            return "Plánovaná";

                        case "O":
                            return "Odsouhlasená";

                        case "C":
                            return "Čerpaná";

                        case "U":
                            return "Uzavřená";


                    }
                    return "";
                }
            }
        }

        public partial class cMivezoEvidencePrace
        {
            public cMivezoEvidencePrace()
            {
            }

            /// <summary>
            /// Work kinds as one letter: "V" for development and "T" for test.
            /// </summary>
            public struct DruhPracnosti
            {
                public static string Vyvoj
                {
                    get { return "V"; }
                }
                public static string Test
                {
                    get { return "T"; }
                }

                /// <summary>
                /// For example, "T" returns "Test" and "V" returns "Vývoj". Anything else returns
                /// "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "V":
                            return "Vývoj";

                        case "T":
                            return "Test";


                    }
                    return "";
                }
            }
        }

        public partial class cMivezoEzi
        {
            public cMivezoEzi()
            {
            }


            /// <summary>
            /// Hand-over channels. "S" here stands for the label "Share point", not for a cancelled
            /// or approved state as in other structs.
            /// </summary>
            public struct Predano
            {
                public static string Elektronicky
                {
                    get { return "E"; }
                }
                public static string Fyzicky
                {
                    get { return "F"; }
                }
                public static string Share_point
                {
                    get { return "S"; }
                }

                /// <summary>
                /// For example, VratNazev(Predano.Share_point) receives "S" and returns "Share
                /// point". "E" and "F" return the electronic and physical labels.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "E":
                            return "Elektronicky";

                        case "F":
                            return "Fyzicky";

                        case "S":
                            return "Share point";


                    }
                    return "";
                }
            }
        }

        public partial class cMivezoFAQ
        {
            public cMivezoFAQ()
            {
            }

            /// <summary>
            /// FAQ states. "R" is the code for "V řešení", so the label's first letter differs from
            /// the code.
            /// </summary>
            public struct Stav
            {
                public static string Nahlaseny
                {
                    get { return "N"; }
                }
                public static string V_reseni
                {
                    get { return "R"; }
                }
                public static string Uzavreny
                {
                    get { return "U"; }
                }

                /// <summary>
                /// For example, "R" returns "V řešení" and "U" returns "Uzavřený" (masculine).
                /// Unknown states return "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "N":
                            return "Nahlášený";

                        case "R":
                            return "V řešení";

                        case "U":
                            return "Uzavřený";


                    }
                    return "";
                }
            }
        }

        public partial class cMivezoHfPozadavek
        {
            public cMivezoHfPozadavek()
            {
            }


            /// <summary>
            /// Approval outcome for a request: "S" for approved, "Z" for rejected and "N" for none.
            /// </summary>
            public struct HfSchvaleni
            {
                public static string Schvalen
                {
                    get { return "S"; }
                }
                public static string Zamitnut
                {
                    get { return "Z"; }
                }
                /// <summary>
                /// The code "N" is plain, but its label in VratNazev is "Není " with a trailing
                /// space. Text built around that label carries the extra space, and comparisons
                /// against the label must include it.
                /// </summary>
                public static string Neni_
                {
                    get { return "N"; }
                }

                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "S":
                            return "Schválen";

                        case "Z":
                            return "Zamítnut";

                        case "N":
                            return "Není ";


                    }
                    return "";
                }
            }

            /// <summary>
            /// Report types of two or three letters. "IN" and "INT" are separate codes, and exact
            /// matching keeps "INT" from being read as "IN".
            /// </summary>
            public struct TypHlaseni
            {
                public static string Havarie
                {
                    get { return "HA"; }
                }
                public static string Chyba_1
                {
                    get { return "CH1"; }
                }
                public static string Chyba_2
                {
                    get { return "CH2"; }
                }
                public static string Pozadavek
                {
                    get { return "PO"; }
                }
                public static string Doplneni
                {
                    get { return "DO"; }
                }
                public static string Informace
                {
                    get { return "IN"; }
                }
                public static string Interni
                {
                    get { return "INT"; }
                }

                /// <summary>
                /// For example, "CH2" returns "Chyba 2" and "INT" returns "Interní". "CH" alone or
                /// "CH3" return "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "HA":
                            return "Havárie";

                        case "CH1":
                            return "Chyba 1";

                        case "CH2":
                            return "Chyba 2";

                        case "PO":
                            return "Požadavek";

                        case "DO":
                            return "Doplnění";

                        case "IN":
                            return "Informace";

                        case "INT":
                            return "Interní";


                    }
                    return "";
                }
            }
        }

        public partial class cMivezoOfficeDochazkaCinnost
        {
            public cMivezoOfficeDochazkaCinnost()
            {
            }

            /// <summary>
            /// Yes/no is spelled "A"/"N" here, unlike the "1"/"0" of
            /// cUTOpravnePolozkyN.Archivovano. Passing "1" returns "".
            /// </summary>
            public struct Dovolenka
            {
                public static string Ano
                {
                    get { return "A"; }
                }
                public static string Ne
                {
                    get { return "N"; }
                }

                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "A":
                            return "Ano";

                        case "N":
                            return "Ne";


                    }
                    return "";
                }
            }

            /// <summary>
            /// The same "A"/"N" pair as Dovolenka, with the same labels.
            /// </summary>
            public struct Schvalovani
            {
                public static string Ano
                {
                    get { return "A"; }
                }
                public static string Ne
                {
                    get { return "N"; }
                }

                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "A":
                            return "Ano";

                        case "N":
                            return "Ne";


                    }
                    return "";
                }
            }

            /// <summary>
            /// "N" here means non-working, the same letter that means "Ne" in the sibling structs
            /// of this class. Its meaning comes only from which struct the value belongs to.
            /// </summary>
            public struct Typ
            {
                public static string Pracovni
                {
                    get { return "P"; }
                }
                public static string Nepracovni
                {
                    get { return "N"; }
                }

                /// <summary>
                /// For example, "P" returns "Pracovní" and "N" returns "Nepracovní".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "P":
                            return "Pracovní";

                        case "N":
                            return "Nepracovní";


                    }
                    return "";
                }
            }

            /// <summary>
            /// A third "A"/"N" yes/no pair in this class. Its VratNazev gives the same labels as
            /// Dovolenka and Schvalovani.
            /// </summary>
            public struct Zastupovani
            {
                public static string Ano
                {
                    get { return "A"; }
                }
                public static string Ne
                {
                    get { return "N"; }
                }

                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "A":
                            return "Ano";

                        case "N":
                            return "Ne";


                    }
                    return "";
                }
            }
        }

        public partial class cMivezoOfficeDovolenka
        {
            public cMivezoOfficeDovolenka()
            {
            }

            /// <summary>
            /// Ten leave-request states with codes of one to three letters. "PV" and "PVN" are
            /// distinct, and so are "Z", "ZN" and "ZZ", because matching is on the whole string.
            /// "PV" also appears as Klic.Pokud_je_vetsi and Zarazeni.PV.
            /// </summary>
            public struct Stav
            {
                public static string Potvrzena_vyssim_nadrizenym
                {
                    get { return "PVN"; }
                }
                public static string Planovana
                {
                    get { return "PL"; }
                }
                public static string Potvrzena_vsemi
                {
                    get { return "PV"; }
                }
                public static string Potvrzena_nadrizenym
                {
                    get { return "PN"; }
                }
                public static string Potvrzena_zastupcem
                {
                    get { return "PZ"; }
                }
                public static string Stornovana
                {
                    get { return "S"; }
                }
                public static string Uzavrena
                {
                    get { return "U"; }
                }
                public static string Zamitnuta_nadrizenym
                {
                    get { return "ZN"; }
                }
                public static string Zamitnuta_zastupcem
                {
                    get { return "ZZ"; }
                }
                public static string Zadana
                {
                    get { return "Z"; }
                }

                /// <summary>
                /// For example, VratNazev(Stav.Zamitnuta_zastupcem) receives "ZZ" and returns
                /// "Zamítnutá zástupcem", while "Z" returns "Žádaná". Case order has no effect on
                /// the result.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "PVN":
                            return "Potvrzená vyšším nadřízeným";

                        case "PL":
                            return "Plánovaná";

                        case "PV":
                            return "Potvrzená (všemi)";

                        case "PN":
                            return "Potvrzená nadřízeným";

                        case "PZ":
                            return "Potvrzená zástupcem";

                        case "S":
                            return "Stornovaná";

                        case "U":
                            return "Uzavřená";

                        case "ZN":
                            return "Zamítnutá nadřízeným";

                        case "ZZ":
                            return "Zamítnutá zástupcem";

                        case "Z":
                            return "Žádaná";


                    }
                    return "";
                }
            }
        }

        public partial class cMivezoOfficeZamestnanec
        {
            public cMivezoOfficeZamestnanec()
            {
            }

            /// <summary>
            /// Approver kinds: "K" for final approver and "S" for self-approver.
            /// </summary>
            public struct Schvalovatel
            {
                public static string Koncovy
                {
                    get { return "K"; }
                }
                public static string Samoschvalovatel
                {
                    get { return "S"; }
                }

                /// <summary>
                /// For example, "S" returns "Samoschvalovatel". Unknown letters and null return "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "K":
                            return "Koncový";

                        case "S":
                            return "Samoschvalovatel";


                    }
                    return "";
                }
            }

        }
        public partial class cMivezoProjektHodnoceni
        {
            public cMivezoProjektHodnoceni()
            {
            }

            public partial struct Hodnoceni
            {
                /// <summary>
                /// The rating code is the text "-2", including the minus sign. Code that needs a
                /// number must parse it: int.Parse(Hodnoceni.Hruba_nespokojenost) gives -2, and
                /// comparing the string with "2" is false.
                /// </summary>
                public static string Hruba_nespokojenost
                {
                    get { return "-2"; }
                }

            }


        }

    }
}
