/*
 * Code tables that pair short stored codes with Czech display names, grouped by the record type
 * that uses them. Each nested class is a namespace-like holder whose structs expose only static
 * members. Most structs have one string property per code and a VratNazev method that maps a code
 * back to its display text with a case-sensitive switch. VratNazev returns an empty string for any
 * code not listed, including null. Codes such as "S", "E" or "P" mean different things in
 * different structs, so a code must always be decoded with the same struct that produced it.
 */
namespace CYVETO.MileRio {
    public partial class PrevodniTabulka {
        /// <summary>
        /// Holds the code table for inbox entry severity. Like every class below, it has only an
        /// empty constructor and nested static members, so callers use the nested struct through
        /// the type name and never need an instance.
        /// </summary>
        public class Inbox {
            public Inbox() {
            }
            /// <summary>
            /// Severity codes are whole uppercase words rather than single letters;
            /// VratNazev("VAROVANI") returns "Varování" with diacritics, while the stored code has
            /// none.
            /// </summary>
            public struct StavTyp {
                /// <summary>
                /// These values are properties, not const fields, so callers read them at run time
                /// and cannot use them as case labels in their own switch statements; they have to
                /// compare with == or if chains instead.
                /// </summary>
                public static string Informace {
                    get { return "INFO"; }
                }
                public static string Varovani {
                    get { return "VAROVANI"; }
                }
                public static string Chyba {
                    get { return "CHYBA"; }
                }
                /// <summary>
                /// Maps a stored severity code to its display text by exact, case-sensitive match:
                /// "INFO" gives "Informace", but "info" or null falls to the default branch and
                /// gives "".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "INFO": return "Informace"; break;
                        case "VAROVANI": return "Varování"; break;
                        case "CHYBA": return "Chyba"; break;
                        // An unknown code yields an empty string rather than an exception, so a
                        // caller cannot tell an unknown code from a code whose display text is
                        // empty.
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Code table for the subsidy kind on a drawing record, with single-letter codes.
        /// </summary>
        public class InCerpaniIN {
            public InCerpaniIN() {
            }
            /// <summary>
            /// Dotace here uses "I" and "S"; the struct of the same name under
            /// isp_eKodyTypuProjektu uses "P", "A" and "K", so the two are not interchangeable even
            /// though they share a name.
            /// </summary>
            public struct Dotace {
                public static string Individualni {
                    get { return "I"; }
                }
                public static string Systemova {
                    get { return "S"; }
                }
                /// <summary>
                /// Two-way pairing: VratNazev(Dotace.Systemova) traces "S" to the second case and
                /// returns "Systémová"; any other input returns "".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "I": return "Individuální"; break;
                        case "S": return "Systémová"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Code tables for the action record: project kind, construction stage filter, proposal
        /// state and a narrower kind list.
        /// </summary>
        public class isp_Akce {
            public isp_Akce() {
            }
            /// <summary>
            /// Ptyp is a superset of Typ below: it has the same "E", "R" and "Z" codes with the
            /// same display texts, plus "A" for the combined registered and recorded kind.
            /// </summary>
            public struct Ptyp {
                public static string RegEvidovana {
                    get { return "A"; }
                }
                public static string Evidovana {
                    get { return "E"; }
                }
                public static string Registrovana {
                    get { return "R"; }
                }
                public static string Zasobnik {
                    get { return "Z"; }
                }
                /// <summary>
                /// Ptyp.VratNazev("A") returns "Reg.+Evidovaná", whereas Typ.VratNazev("A") returns
                /// "", so a value read from a field that may hold "A" must be decoded with Ptyp.
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "A": return "Reg.+Evidovaná"; break;
                        case "E": return "Evidovaná"; break;
                        case "R": return "Registrovaná"; break;
                        case "Z": return "Zásobník"; break;
                        default: return ""; break;
                    }
                }
            }
            /// <summary>
            /// Filter keys for construction stage. Unlike most tables here, the codes are readable
            /// camel-case words, and the property names differ from the codes (for example
            /// Zahajovane_v_letosnim_roce returns "LetosZahajene").
            /// </summary>
            public struct Rozestavenost {
                public static string Vsechny {
                    get { return "Vsechny"; }
                }
                public static string Zahajovane_v_letosnim_roce {
                    get { return "LetosZahajene"; }
                }
                public static string Zahajovane_v_pristim_roce_nebo_dalsich {
                    get { return "ZahajenePristiRok"; }
                }
                public static string Rozestavene_v_letosnim_roce_bez_nove_zahajovanych {
                    get { return "RozestaveneBezNoveZahajenych"; }
                }
                public static string Rozestavene_v_letosnim_roce_vcetne_nove_zahajovanych {
                    get { return "LetosRozestavene"; }
                }
                public static string Rozestavene_v_pristim_roce_bez_nove_zahajovanych {
                    get { return "PristiRokRozestaveneNezahajene"; }
                }
                public static string Rozestavene_v_pristim_roce_vcetne_nove_zahajovanych {
                    get { return "PristiRokRozestavene"; }
                }
                public static string Ukoncene_v_minulem_roce {
                    get { return "LoniUkoncene"; }
                }
                public static string Ukoncene_v_letosnim_roce {
                    get { return "LetosUkoncene"; }
                }
                public static string Ukoncene_v_pristim_roce {
                    get { return "PristiRokUkoncene"; }
                }
                /// <summary>
                /// The property name spells out a two-year cutoff, but this struct only supplies
                /// the key "BezUkoncenychPred2Roky"; no date arithmetic happens here.
                /// </summary>
                public static string Vsechny_bez_ukoncenych_pred_2_roky {
                    get { return "BezUkoncenychPred2Roky"; }
                }
                /// <summary>
                /// Eleven keys map to eleven display texts; matching is exact, so "vsechny" in
                /// lower case returns "" while "Vsechny" returns "Všechny".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "Vsechny": return "Všechny"; break;
                        case "LetosZahajene": return "Zahajované v letošním roce"; break;
                        case "ZahajenePristiRok": return "Zahajované v příštím roce nebo dalších"; break;
                        case "RozestaveneBezNoveZahajenych": return "Rozestavěné v letošním roce bez nově zahajovaných"; break;
                        case "LetosRozestavene": return "Rozestavěné v letošním roce včetně nově zahajovaných"; break;
                        case "PristiRokRozestaveneNezahajene": return "Rozestavěné v příštím roce bez nově zahajovaných"; break;
                        case "PristiRokRozestavene": return "Rozestavěné v příštím roce včetně nově zahajovaných"; break;
                        case "LoniUkoncene": return "Ukončené v minulém roce"; break;
                        case "LetosUkoncene": return "Ukončené v letošním roce"; break;
                        case "PristiRokUkoncene": return "Ukončené v příštím roce"; break;
                        case "BezUkoncenychPred2Roky": return "Všechny bez ukončených před 2 roky"; break;
                        default: return ""; break;
                    }
                }
            }
            /// <summary>
            /// Proposal state: "S" for approved and "N" for draft. The same letters carry other
            /// meanings in isp_prgProgram.Stav, where "N" is "Neschválený".
            /// </summary>
            public struct StavNavrhu {
                public static string Schvalena {
                    get { return "S"; }
                }
                public static string Navrh {
                    get { return "N"; }
                }
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "S": return "Schválená"; break;
                        case "N": return "Návrh"; break;
                        default: return ""; break;
                    }
                }
            }
            /// <summary>
            /// Plain action type with three codes; see Ptyp above for the variant that also accepts
            /// "A".
            /// </summary>
            public struct Typ {
                public static string Evidovana {
                    get { return "E"; }
                }
                public static string Registrovana {
                    get { return "R"; }
                }
                public static string Zasobnik {
                    get { return "Z"; }
                }
                /// <summary>
                /// For "E", "R" and "Z" this returns exactly the same text as Ptyp.VratNazev, so
                /// the two tables stay consistent for the shared codes.
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "E": return "Evidovaná"; break;
                        case "R": return "Registrovaná"; break;
                        case "Z": return "Zásobník"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Code table for the limit kind on an action parameter.
        /// </summary>
        public class isp_AkceParametr {
            public isp_AkceParametr() {
            }
            /// <summary>
            /// Limit codes are mostly letters, but Presne uses the symbol "=", so code columns
            /// holding these values must accept non-letter characters.
            /// </summary>
            public struct Limit {
                public static string Maximalni {
                    get { return "X"; }
                }
                public static string Minimalni {
                    get { return "M"; }
                }
                public static string Orientacni {
                    get { return "O"; }
                }
                /// <summary>
                /// "=" is the stored code; VratNazev("=") returns "Přesně". The eLimitPrikaz table
                /// further down reuses "X" with a different meaning.
                /// </summary>
                public static string Presne {
                    get { return "="; }
                }
                /// <summary>
                /// Decodes "X", "M", "O" and "=" to their names; for example "O" gives
                /// "Orientační", and "o" gives "".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "X": return "Maximální"; break;
                        case "M": return "Minimální"; break;
                        case "O": return "Orientační"; break;
                        case "=": return "Přesně"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Parameter type codes for the 14x parameter group of an action.
        /// </summary>
        public class isp_akceParametr14x {
            public isp_akceParametr14x() {
            }
            /// <summary>
            /// Uses the same four letters as isp_prgParametr24x.Typparametru ("H", "N", "B", "S"),
            /// but the display texts carry 141 to 144 instead of 241 to 244, so decoding with the
            /// wrong struct silently shows the wrong number.
            /// </summary>
            public struct Typparametru {
                public static string _141__Parametry_ICT_HM {
                    get { return "H"; }
                }
                public static string _142__Parametry_ICT_NM {
                    get { return "N"; }
                }
                public static string _143__Parametry_budovy__stavby {
                    get { return "B"; }
                }
                public static string _144__Parametry_stroje__zarizeni {
                    get { return "S"; }
                }
                /// <summary>
                /// The number in the returned text comes from the case, not from the code: "B"
                /// returns "143 - Parametry budovy - stavby".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "H": return "141 - Parametry ICT HM"; break;
                        case "N": return "142 - Parametry ICT NM"; break;
                        case "B": return "143 - Parametry budovy - stavby"; break;
                        case "S": return "144 - Parametry stroje - zařízení"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Code table for the type of a data file.
        /// </summary>
        public class isp_dataBuXls {
            public isp_dataBuXls() {
            }
            /// <summary>
            /// The XLS code decodes to itself ("XLS" to "XLS"), while the three-letter code "NUT"
            /// expands to the longer name "NUTSARIS".
            /// </summary>
            public struct Typ {
                public static string XLS {
                    get { return "XLS"; }
                }
                public static string NUTSARIS {
                    get { return "NUT"; }
                }
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "XLS": return "XLS"; break;
                        case "NUT": return "NUTSARIS"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Status codes for a bank transfer run.
        /// </summary>
        public class isp_eBankaPrenos {
            public isp_eBankaPrenos() {
            }
            /// <summary>
            /// Codes "S", "R" and "D" match those of isp_ePrenos.Stav, and the display texts are
            /// lower case, so they read as words inside a sentence rather than as titles.
            /// </summary>
            public struct Stav {
                public static string Selhal {
                    get { return "S"; }
                }
                public static string Probiha {
                    get { return "R"; }
                }
                public static string Dokoncen {
                    get { return "D"; }
                }
                /// <summary>
                /// "R" decodes to "probíhá"; a code "O" is not listed here and returns "", although
                /// isp_ePrenos.Stav accepts it.
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "S": return "selhal"; break;
                        case "R": return "probíhá"; break;
                        case "D": return "dokončen"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Code table for how binding a balance value is.
        /// </summary>
        public class isp_eBilance {
            public isp_eBilance() {
            }
            /// <summary>
            /// Codes are lower-case abbreviations of two or three letters; "ne" is the only
            /// two-letter code.
            /// </summary>
            public struct Zavaznost {
                public static string Interval {
                    get { return "int"; }
                }
                public static string MAX {
                    get { return "max"; }
                }
                public static string MIN {
                    get { return "min"; }
                }
                public static string Orientacni {
                    get { return "ori"; }
                }
                public static string Presne {
                    get { return "pre"; }
                }
                public static string Neni {
                    get { return "ne"; }
                }
                /// <summary>
                /// Case matters: "max" returns "MAX", but "MAX" itself is not a listed code and
                /// returns "".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "int": return "Interval"; break;
                        case "max": return "MAX"; break;
                        case "min": return "MIN"; break;
                        case "ori": return "Orientační"; break;
                        case "pre": return "Přesně"; break;
                        case "ne": return "Není"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Status codes for matched drawing records.
        /// </summary>
        public class isp_eCerpaniEkis {
            public isp_eCerpaniEkis() {
            }
            /// <summary>
            /// Two-letter codes "SP" and "SN" share the first letter, so a column that truncated
            /// them to one character could no longer be decoded.
            /// </summary>
            public struct Stav {
                public static string Sparovana {
                    get { return "SP"; }
                }
                public static string Snizeni {
                    get { return "SN"; }
                }
                /// <summary>
                /// "SP" gives "Spárovaná" and "SN" gives "Snížení"; a single "S" gives "".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "SP": return "Spárovaná"; break;
                        case "SN": return "Snížení"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Category codes for activity codes.
        /// </summary>
        public class isp_eKodyCinnost {
            public isp_eKodyCinnost() {
            }
            /// <summary>
            /// Four of the five codes are the Czech words themselves, including diacritics, so code
            /// storage must keep non-ASCII characters; "Množina" without the háček would not match.
            /// </summary>
            public struct Kategorie {
                public static string Blok {
                    get { return "Blok"; }
                }
                public static string Okruh {
                    get { return "Okruh"; }
                }
                /// <summary>
                /// The stored code "Množina" contains a non-ASCII character, unlike most codes in
                /// this document.
                /// </summary>
                public static string Mnozina {
                    get { return "Množina"; }
                }
                public static string Podmnozina {
                    get { return "Podmnožina"; }
                }
                public static string Nezarazeno {
                    get { return "-"; }
                }
                /// <summary>
                /// For the four word codes the display text equals the code; only "-" is expanded,
                /// to "Nezařazeno".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "Blok": return "Blok"; break;
                        case "Okruh": return "Okruh"; break;
                        case "Množina": return "Množina"; break;
                        case "Podmnožina": return "Podmnožina"; break;
                        case "-": return "Nezařazeno"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Code tables for state function codes: income versus expense, and hierarchy level.
        /// </summary>
        public class isp_eKodyFunkceStatu {
            public isp_eKodyFunkceStatu() {
            }
            /// <summary>
            /// "P" means income here, while in Kategorie below "P" means a program, so the struct
            /// chosen decides the meaning.
            /// </summary>
            public struct Charakter {
                public static string Prijem {
                    get { return "P"; }
                }
                public static string Vydaj {
                    get { return "V"; }
                }
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "P": return "Příjem"; break;
                        case "V": return "Výdaj"; break;
                        default: return ""; break;
                    }
                }
            }
            /// <summary>
            /// Hierarchy codes "0u", "1u" and "2u" differ from the level codes "0" to "3" in
            /// isp_eKodyProgramHarmonogram.Kategorie, although both name Titul, Subtitul and
            /// Podmnožina subtitulu.
            /// </summary>
            public struct Kategorie {
                public static string Titul {
                    get { return "0u"; }
                }
                public static string Subtitul {
                    get { return "1u"; }
                }
                public static string Podmnozina_subtitulu {
                    get { return "2u"; }
                }
                public static string Nezarazeno {
                    get { return "-"; }
                }
                public static string Program {
                    get { return "P"; }
                }
                /// <summary>
                /// Traces "2u" to "Podmnožina subtitulu"; a bare "2" is not a code here and returns
                /// "", although it would decode to "Subtitul" in
                /// isp_eKodyProgramHarmonogram.Kategorie.
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "0u": return "Titul"; break;
                        case "1u": return "Subtitul"; break;
                        case "2u": return "Podmnožina subtitulu"; break;
                        case "-": return "Nezařazeno"; break;
                        case "P": return "Program"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Action codes for a project-type schedule entry.
        /// </summary>
        public class isp_eKodyHarmonogramTypProjektu {
            public isp_eKodyHarmonogramTypProjektu() {
            }
            /// <summary>
            /// One code, "Z", covers both creation and change, so these codes cannot tell those two
            /// cases apart.
            /// </summary>
            public struct Akce {
                public static string Zalozeni_Zmena {
                    get { return "Z"; }
                }
                public static string Schvaleni {
                    get { return "S"; }
                }
                /// <summary>
                /// "Z" returns "Založení, Změna" with its comma, and "S" returns "Schválení".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "Z": return "Založení, Změna"; break;
                        case "S": return "Schválení"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Legal form grouping codes. Only two groups are listed, with numeric string codes.
        /// </summary>
        public class isp_eKodyPravniForma {
            public isp_eKodyPravniForma() {
            }
            /// <summary>
            /// The property names embed the numeric code after a leading underscore, because a C#
            /// identifier cannot start with a digit.
            /// </summary>
            public struct Seskupeni {
                public static string _1__Uzemni_spravni_celek {
                    get { return "1"; }
                }
                public static string _99__Nezname_seskupeni_pravnich_forem {
                    get { return "99"; }
                }
                /// <summary>
                /// Codes are compared as strings, so "01" or " 1" do not match "1" and return "".
                /// The returned text repeats the number, for example "99 - Neznámé seskupení
                /// právních forem".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "1": return "1 - Územní správní celek"; break;
                        case "99": return "99 - Neznámé seskupení právních forem"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Hierarchy level codes for program schedule codes.
        /// </summary>
        public class isp_eKodyProgramHarmonogram {
            public isp_eKodyProgramHarmonogram() {
            }
            /// <summary>
            /// Levels run from "0" for Program to "3" for Podmnožina subtitulu, one digit per
            /// level; they are strings, so they sort as text and an integer 0 does not compare
            /// equal to "0".
            /// </summary>
            public struct Kategorie {
                public static string Program {
                    get { return "0"; }
                }
                public static string Titul {
                    get { return "1"; }
                }
                public static string Subtitul {
                    get { return "2"; }
                }
                public static string Podmnozina_subtitulu {
                    get { return "3"; }
                }
                /// <summary>
                /// "1" returns "Titul"; any value outside "0" to "3" returns "".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "0": return "Program"; break;
                        case "1": return "Titul"; break;
                        case "2": return "Subtitul"; break;
                        case "3": return "Podmnožina subtitulu"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Row character codes: need versus source.
        /// </summary>
        public class isp_eKodyRadku {
            public isp_eKodyRadku() {
            }
            /// <summary>
            /// Same pairing as isp_prgKodyRadku.Charakter ("P" for Potřeba, "Z" for Zdroj), with
            /// the two properties declared in the opposite order; order has no effect on the
            /// values.
            /// </summary>
            public struct Charakter {
                public static string Potreba {
                    get { return "P"; }
                }
                public static string Zdroj {
                    get { return "Z"; }
                }
                /// <summary>
                /// "P" gives "Potřeba", "Z" gives "Zdroj", anything else "".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "P": return "Potřeba"; break;
                        case "Z": return "Zdroj"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Code tables for project types: subsidy timing and project type.
        /// </summary>
        public class isp_eKodyTypuProjektu {
            public isp_eKodyTypuProjektu() {
            }
            /// <summary>
            /// Timing codes: "P" for ex post, "A" for ex ante, "K" for combined.
            /// </summary>
            public struct Dotace {
                public static string Ex_post {
                    get { return "P"; }
                }
                public static string Ex_ante {
                    get { return "A"; }
                }
                public static string Kombinovana {
                    get { return "K"; }
                }
                /// <summary>
                /// "A" returns "Ex ante"; note that in isp_Akce.Ptyp the same letter decodes to a
                /// different text.
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "P": return "Ex post"; break;
                        case "A": return "Ex ante"; break;
                        case "K": return "Kombinovaná"; break;
                        default: return ""; break;
                    }
                }
            }
            /// <summary>
            /// Two project types. Their codes are the first letters of the display names, "E" and
            /// "S".
            /// </summary>
            public struct Typ {
                public static string EDS {
                    get { return "E"; }
                }
                public static string SMVS {
                    get { return "S"; }
                }
                /// <summary>
                /// "E" returns "EDS" and "S" returns "SMVS"; the display text is the full
                /// abbreviation, not a Czech phrase.
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "E": return "EDS"; break;
                        case "S": return "SMVS"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Limit kind codes for a limit order.
        /// </summary>
        public class isp_eLimitPrikaz {
            public isp_eLimitPrikaz() {
            }
            /// <summary>
            /// Here the property names are the display texts and the codes are other letters: L
            /// returns "A", P returns "N", VL returns "X", VP returns "Y". A caller must never
            /// store the property name itself.
            /// </summary>
            public struct Limit {
                public static string L {
                    get { return "A"; }
                }
                public static string P {
                    get { return "N"; }
                }
                public static string VL {
                    get { return "X"; }
                }
                public static string VP {
                    get { return "Y"; }
                }
                /// <summary>
                /// Worked case: VratNazev(Limit.VL) reads "X", matches the third case and returns
                /// "VL", so a round trip through the property gives back the property's name.
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "A": return "L"; break;
                        case "N": return "P"; break;
                        case "X": return "VL"; break;
                        case "Y": return "VP"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Code tables for a data transfer: its status and the kind of file moved.
        /// </summary>
        public class isp_ePrenos {
            public isp_ePrenos() {
            }
            /// <summary>
            /// Extends the bank-transfer status letters with "O" for waiting; "S", "R" and "D" keep
            /// the same texts as in isp_eBankaPrenos.Stav.
            /// </summary>
            public struct Stav {
                public static string Dokoncen {
                    get { return "D"; }
                }
                public static string Selhal {
                    get { return "S"; }
                }
                public static string Probiha {
                    get { return "R"; }
                }
                public static string Ceka {
                    get { return "O"; }
                }
                /// <summary>
                /// "O" returns "čeká"; isp_prenosy.Stav uses "C" for a similar waiting state, so
                /// codes are not shared between those two tables.
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "D": return "dokončen"; break;
                        case "S": return "selhal"; break;
                        case "R": return "probíhá"; break;
                        case "O": return "čeká"; break;
                        default: return ""; break;
                    }
                }
            }
            /// <summary>
            /// File type codes. Most are one letter unrelated to the name's first letter, such as
            /// "R" for CEDR, "A" for drawing from the bank, and "Q" for internal projects.
            /// </summary>
            public struct TypSouboru {
                public static string CEDR {
                    get { return "R"; }
                }
                public static string Cerpani_z_banky_EIS {
                    get { return "A"; }
                }
                public static string Ciselniky_EIS {
                    get { return "C"; }
                }
                public static string Projekty_EIS {
                    get { return "P"; }
                }
                public static string Ciselniky_interni {
                    get { return "D"; }
                }
                public static string Projekty_interni {
                    get { return "Q"; }
                }
                public static string EIS_Limit_prikaz {
                    get { return "L"; }
                }
                public static string Etalon {
                    get { return "E"; }
                }
                /// <summary>
                /// Eight single-letter codes decode to eight names; "A" gives "Čerpání z banky EIS"
                /// and "E" gives "Etalon".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "R": return "CEDR"; break;
                        case "A": return "Čerpání z banky EIS"; break;
                        case "C": return "Číselníky EIS"; break;
                        case "P": return "Projekty EIS"; break;
                        case "D": return "Číselníky interní"; break;
                        case "Q": return "Projekty interní"; break;
                        case "L": return "EIS Limit příkaz"; break;
                        case "E": return "Etalon"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Display unit codes for a project balance.
        /// </summary>
        public class isp_eProjekt {
            public isp_eProjekt() {
            }
            /// <summary>
            /// "K" and "M" choose the unit; VratNazev returns the word in lower case, "korunách" or
            /// "milionech".
            /// </summary>
            public struct DispBilance {
                public static string Korunach {
                    get { return "K"; }
                }
                public static string Milionech {
                    get { return "M"; }
                }
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "K": return "korunách"; break;
                        case "M": return "milionech"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Type codes for control documentation, each a three-letter code.
        /// </summary>
        public class isp_eRidiciDokumentace {
            public isp_eRidiciDokumentace() {
            }
            /// <summary>
            /// Three-letter upper-case codes; VratNazev returns the full phrase, for example "KPR"
            /// becomes "Kontrola při realizaci".
            /// </summary>
            public struct TypRD {
                public static string Kontrola_pri_realizaci {
                    get { return "KPR"; }
                }
                public static string Vyzva_k_predlozeni_doplneni_podkladu_k_rozhodnuti {
                    get { return "VDP"; }
                }
                public static string Zaznam_o_predbezne_kontrole {
                    get { return "ZPK"; }
                }
                /// <summary>
                /// Long display texts, up to "Výzva k předložení doplnění podkladů k rozhodnutí"
                /// for "VDP"; an unlisted code returns "".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "KPR": return "Kontrola při realizaci"; break;
                        case "VDP": return "Výzva k předložení doplnění podkladů k rozhodnutí"; break;
                        case "ZPK": return "Záznam o předběžné kontrole"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Reservation status codes for control documentation.
        /// </summary>
        public class isp_eRidiciDokumentaceRezervace {
            public isp_eRidiciDokumentaceRezervace() {
            }
            /// <summary>
            /// The error state uses "E", not "CH" or "C", while Schvalena and Zamitnuta use their
            /// first letters "S" and "Z".
            /// </summary>
            public struct Stav {
                public static string Schvalena {
                    get { return "S"; }
                }
                public static string Zamitnuta {
                    get { return "Z"; }
                }
                public static string Chyba {
                    get { return "E"; }
                }
                /// <summary>
                /// "E" returns "Chyba", "Z" returns "Zamítnutá"; lower-case input returns "".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "S": return "Schválená"; break;
                        case "Z": return "Zamítnutá"; break;
                        case "E": return "Chyba"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Kind codes for a budget measure.
        /// </summary>
        public class isp_eRozpoctoveOpatreni {
            public isp_eRozpoctoveOpatreni() {
            }
            /// <summary>
            /// Codes are two or three letters, and "ZN" is a prefix-like substring of "ZZN", so
            /// callers must compare whole strings, not use StartsWith or Contains.
            /// </summary>
            public struct RozpoctoveOpatreniDruh {
                public static string Standard {
                    get { return "ZU"; }
                }
                public static string Zmena_zapojeni_naroku {
                    get { return "ZZN"; }
                }
                public static string Zapojeni_naroku {
                    get { return "ZN"; }
                }
                public static string Ukonceni_naroku {
                    get { return "UN"; }
                }
                /// <summary>
                /// "ZU" returns "Standard"; "ZZN" returns "Změna zapojení nároků", and "ZN" returns
                /// "Zapojení nároků".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "ZU": return "Standard"; break;
                        case "ZZN": return "Změna zapojení nároků"; break;
                        case "ZN": return "Zapojení nároků"; break;
                        case "UN": return "Ukončení nároků"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Balance kind codes for investment data.
        /// </summary>
        public class isp_invest {
            public isp_invest() {
            }
            /// <summary>
            /// "I" for investment and "N" for non-investment; the texts differ only by the "Ne"
            /// prefix.
            /// </summary>
            public struct Bilance {
                public static string Investicni {
                    get { return "I"; }
                }
                public static string Neinvesticni {
                    get { return "N"; }
                }
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "I": return "Investiční"; break;
                        case "N": return "Neinvestiční"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Codes that choose which kind of number a text field holds.
        /// </summary>
        public class isp_kodyEvidence {
            public isp_kodyEvidence() {
            }
            /// <summary>
            /// "I" labels an identification number and "J" a reference number; VratNazev returns
            /// the abbreviations "IČ" and "č.j." with their punctuation.
            /// </summary>
            public struct TextCisla {
                public static string IC {
                    get { return "I"; }
                }
                public static string Cj {
                    get { return "J"; }
                }
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "I": return "IČ"; break;
                        case "J": return "č.j."; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Bank code table for a year limit.
        /// </summary>
        public class isp_LimitRoku {
            public isp_LimitRoku() {
            }
            /// <summary>
            /// Codes are four-digit strings with leading zeros; converting them to integers would
            /// turn "0800" into 800, which no longer matches any case.
            /// </summary>
            public struct NaVrubKodBanky {
                public static string Ceska_sporitelna_as {
                    get { return "0800"; }
                }
                public static string Ceskoslovenska_Obchodni_Banka_as {
                    get { return "0300"; }
                }
                /// <summary>
                /// Two bank codes map to the banks' full names; any other code, including a code
                /// without leading zeros such as "800", returns "".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "0800": return "Česká spořitelna, a.s."; break;
                        case "0300": return "Československá Obchodní Banka, a.s."; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Status codes for a budget proposal.
        /// </summary>
        public class isp_NavrhRozpoctu {
            public isp_NavrhRozpoctu() {
            }
            /// <summary>
            /// One open state "N" and three closed states "P", "S" and "Z"; the property names mark
            /// the closed ones with Uzavreny_navrh.
            /// </summary>
            public struct Stav {
                public static string Nezpracovany__aktualni_navrh {
                    get { return "N"; }
                }
                public static string Uzavreny_navrh__promitnuty {
                    get { return "P"; }
                }
                public static string Uzavreny_navrh__slouceny {
                    get { return "S"; }
                }
                public static string Uzavreny_navrh__zamitnuty {
                    get { return "Z"; }
                }
                /// <summary>
                /// Texts are lower case and keep the hyphenated form, for example "Z" returns
                /// "uzavřený návrh - zamítnutý".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "N": return "nezpracovaný - aktuální návrh"; break;
                        case "P": return "uzavřený návrh - promítnutý"; break;
                        case "S": return "uzavřený návrh - sloučený"; break;
                        case "Z": return "uzavřený návrh - zamítnutý"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Bank codes for a bank parameter.
        /// </summary>
        public class isp_parametrBu {
            public isp_parametrBu() {
            }
            /// <summary>
            /// Codes have different lengths, "CS" and "CMZRB", so storage for this value needs at
            /// least five characters.
            /// </summary>
            public struct Banka {
                public static string HVB_Bank_CZ_as {
                    get { return "CS"; }
                }
                public static string CMZRB_as {
                    get { return "CMZRB"; }
                }
                /// <summary>
                /// "CMZRB" returns its upper-case abbreviation with diacritics and the legal
                /// suffix; "CS" returns the other bank's full name.
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "CS": return "HVB Bank CZ a.s."; break;
                        case "CMZRB": return "ČMZRB, a.s."; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Amount kind codes for an additional bank parameter.
        /// </summary>
        public class isp_parametrBuDalPar {
            public isp_parametrBuDalPar() {
            }
            /// <summary>
            /// Three-letter codes: "NEN" for non-zero, "NUL" for zero, and "NUN" for both.
            /// </summary>
            public struct TypCastka {
                public static string Nenulova {
                    get { return "NEN"; }
                }
                public static string Nulova {
                    get { return "NUL"; }
                }
                public static string Nulova_i_nenulova {
                    get { return "NUN"; }
                }
                /// <summary>
                /// "NUN" returns "Nulová i nenulová"; note that "NEN" and "NUN" differ by one
                /// letter.
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "NEN": return "Nenulová"; break;
                        case "NUL": return "Nulová"; break;
                        case "NUN": return "Nulová i nenulová"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Code tables for import transfers: status and import timing.
        /// </summary>
        public class isp_prenosy {
            public isp_prenosy() {
            }
            /// <summary>
            /// Status uses "C" for waiting, unlike isp_ePrenos.Stav, where waiting is "O".
            /// </summary>
            public struct Stav {
                public static string Import_dokoncen {
                    get { return "D"; }
                }
                public static string Import_selhal {
                    get { return "S"; }
                }
                public static string Import_ceka {
                    get { return "C"; }
                }
                /// <summary>
                /// Texts start with the lower-case word "import", for example "S" returns "import
                /// selhal".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "D": return "import dokončen"; break;
                        case "S": return "import selhal"; break;
                        case "C": return "import čeká"; break;
                        default: return ""; break;
                    }
                }
            }
            /// <summary>
            /// "D" here means deferred, while in Stav above "D" means finished, so the field a code
            /// came from decides how to decode it.
            /// </summary>
            public struct TypImportu {
                public static string Odlozeny {
                    get { return "D"; }
                }
                public static string Okamzity {
                    get { return "K"; }
                }
                /// <summary>
                /// "D" returns "odložený" and "K" returns "okamžitý".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "D": return "odložený"; break;
                        case "K": return "okamžitý"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Binding codes for a program schedule item.
        /// </summary>
        public class isp_prgHarmonogram {
            public isp_prgHarmonogram() {
            }
            /// <summary>
            /// Codes are whole lower-case words without diacritics, such as "tydny" and
            /// "orientacne"; the diacritics appear only in the display text.
            /// </summary>
            public struct Zavaznost {
                public static string Min {
                    get { return "min"; }
                }
                public static string Max {
                    get { return "max"; }
                }
                public static string Dny {
                    get { return "dny"; }
                }
                public static string Tydny {
                    get { return "tydny"; }
                }
                public static string Orientacne {
                    get { return "orientacne"; }
                }
                public static string Presne {
                    get { return "presne"; }
                }
                /// <summary>
                /// Case-sensitive: "min" returns "Min", while "Min" returns "". "tydny" returns
                /// "Týdny".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "min": return "Min"; break;
                        case "max": return "Max"; break;
                        case "dny": return "Dny"; break;
                        case "tydny": return "Týdny"; break;
                        case "orientacne": return "Orientačně"; break;
                        case "presne": return "Přesně"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Binding codes for a program indicator.
        /// </summary>
        public class isp_prgIndikator {
            public isp_prgIndikator() {
            }
            /// <summary>
            /// Shares "min" and "max" with isp_prgHarmonogram.Zavaznost, and adds the camel-case
            /// code "tolerancniPole".
            /// </summary>
            public struct Zavaznost {
                public static string Min {
                    get { return "min"; }
                }
                public static string Max {
                    get { return "max"; }
                }
                public static string Tolerancni_pole {
                    get { return "tolerancniPole"; }
                }
                /// <summary>
                /// "tolerancniPole" must match exactly, including the capital P; it returns
                /// "Toleranční pole".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "min": return "Min"; break;
                        case "max": return "Max"; break;
                        case "tolerancniPole": return "Toleranční pole"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Code tables for program row codes: character and whether a row is filled from a
        /// parameter.
        /// </summary>
        public class isp_prgKodyRadku {
            public isp_prgKodyRadku() {
            }
            /// <summary>
            /// Same pairs as isp_eKodyRadku.Charakter: "Z" is Zdroj and "P" is Potřeba.
            /// </summary>
            public struct Charakter {
                public static string Zdroj {
                    get { return "Z"; }
                }
                public static string Potreba {
                    get { return "P"; }
                }
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "Z": return "Zdroj"; break;
                        case "P": return "Potřeba"; break;
                        default: return ""; break;
                    }
                }
            }
            /// <summary>
            /// "A" marks a row filled from a parameter and "N" a summing row; the letters do not
            /// come from the Czech names.
            /// </summary>
            public struct Parametricky {
                public static string Plneno_z_parametru {
                    get { return "A"; }
                }
                public static string Sumacni_radek {
                    get { return "N"; }
                }
                /// <summary>
                /// "A" returns "Plněno z parametru" and "N" returns "Sumační řádek".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "A": return "Plněno z parametru"; break;
                        case "N": return "Sumační řádek"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Code tables for the 24x program parameters: parameter kind, specification and parameter
        /// type.
        /// </summary>
        public class isp_prgParametr24x {
            public isp_prgParametr24x() {
            }
            /// <summary>
            /// The property names include a trailing underscore, and the matching display texts for
            /// "B" and "C" end with a space.
            /// </summary>
            public struct Druhparametru {
                public static string _270_Souhrnne_udaje {
                    get { return "A"; }
                }
                public static string _27X_Financni_specifikace_ {
                    get { return "B"; }
                }
                public static string _27X_Specifikace_jine_ {
                    get { return "C"; }
                }
                /// <summary>
                /// The returned texts for "B" and "C" keep their trailing space, so exact
                /// comparison with a trimmed string such as "27X Specifikace jiné" fails.
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "A": return "270 Souhrnné údaje"; break;
                        case "B": return "27X Finanční specifikace "; break;
                        case "C": return "27X Specifikace jiné "; break;
                        default: return ""; break;
                    }
                }
            }
            /// <summary>
            /// Specification codes are two letters, mostly the initials of the name; "SZ" is the
            /// one for other machines and equipment.
            /// </summary>
            public struct Specifikace {
                public static string Hmotny_majetek {
                    get { return "HM"; }
                }
                public static string Programove_vybaveni {
                    get { return "PV"; }
                }
                public static string Ocenitelna_prava_a_vyzkumne_cinnosti {
                    get { return "OP"; }
                }
                public static string Stavebni_objekty {
                    get { return "SO"; }
                }
                public static string Provozni_soubory {
                    get { return "PS"; }
                }
                public static string Dopravni_prostredky {
                    get { return "DP"; }
                }
                public static string Jine_stroje_a_zarizeni {
                    get { return "SZ"; }
                }
                /// <summary>
                /// Seven codes map to seven names; for example "OP" returns "Ocenitelná práva a
                /// výzkumné činnosti".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "HM": return "Hmotný majetek"; break;
                        case "PV": return "Programové vybavení"; break;
                        case "OP": return "Ocenitelná práva a výzkumné činnosti"; break;
                        case "SO": return "Stavební objekty"; break;
                        case "PS": return "Provozní soubory"; break;
                        case "DP": return "Dopravní prostředky"; break;
                        case "SZ": return "Jiné stroje a zařízení"; break;
                        default: return ""; break;
                    }
                }
            }
            /// <summary>
            /// Same letters as isp_akceParametr14x.Typparametru, but the property names and texts
            /// use 241 to 244.
            /// </summary>
            public struct Typparametru {
                public static string _241__Parametry_ICT_HM {
                    get { return "H"; }
                }
                public static string _242__Parametry_ICT_NM {
                    get { return "N"; }
                }
                public static string _243__Parametry_budovy__stavby {
                    get { return "B"; }
                }
                public static string _244__Parametry_stroje__zarizeni {
                    get { return "S"; }
                }
                /// <summary>
                /// "H" returns "241 - Parametry ICT HM"; the same code decoded with the 14x table
                /// would give "141 - Parametry ICT HM".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "H": return "241 - Parametry ICT HM"; break;
                        case "N": return "242 - Parametry ICT NM"; break;
                        case "B": return "243 - Parametry budovy - stavby"; break;
                        case "S": return "244 - Parametry stroje - zařízení"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        /// <summary>
        /// Status codes for a program.
        /// </summary>
        public class isp_prgProgram {
            public isp_prgProgram() {
            }
            /// <summary>
            /// "N" is not approved, "S" approved, "K" copied.
            /// </summary>
            public struct Stav {
                public static string Neschvaleny {
                    get { return "N"; }
                }
                public static string Schvaleny {
                    get { return "S"; }
                }
                public static string Kopirovany {
                    get { return "K"; }
                }
                /// <summary>
                /// "K" returns "Kopírovaný"; lower-case or unknown codes return "".
                /// </summary>
                public static string VratNazev(string zkratka) {
                    switch (zkratka) {
                        case "N": return "Neschválený"; break;
                        case "S": return "Schválený"; break;
                        case "K": return "Kopírovaný"; break;
                        default: return ""; break;
                    }
                }
            }
        }
        public partial class isp_prgProgramCharakteristiky {
            /// <summary>
            /// Holds the characteristic type codes of a program.
            /// </summary>
            public isp_prgProgramCharakteristiky() {
            }
            public partial struct Typ {
                /// <summary>
                /// Type codes are three upper-case letters, unlike the single letters most program
                /// tables use.
                /// </summary>
                public static string Alokace_vladni_sektor {
                    get { return "AVS"; }
                }
                public static string Alokace_nevladni_sektor {
                    get { return "ANS"; }
                }
                public static string Forma_ucasti_SR {
                    get { return "FUS"; }
                }
                public static string Zvl_zdroje_prijmu_SR {
                    get { return "ZPS"; }
                }
            }
        }
    }
}
