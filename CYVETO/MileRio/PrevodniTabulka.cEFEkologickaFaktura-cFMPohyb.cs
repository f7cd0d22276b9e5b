/*
 * Defines lookup tables that pair short string codes with Czech display names. Each table is a
 * nested struct inside a class of the partial class PrevodniTabulka. Each struct exposes one
 * static get-only property per code, and that property returns the code literal. Every struct
 * except TypPohybu also has a static VratNazev method. VratNazev switches on the code and returns
 * the matching display text, or the empty string when no case matches. All members are static and
 * return fixed literals, so nothing is shared between calls and no call order matters; the same
 * letter can mean different things in different structs, so a code is only meaningful together
 * with the struct it came from.
 */
namespace CYVETO.MileRio
{
    public partial class PrevodniTabulka
    {
        public partial class cEFEkologickaFaktura
        {
            /// <summary>
            /// Seven two-letter state codes. A code is not always the initials of its property name
            /// (Prijata returns VY, Povolena returns PU), so code and property must be read
            /// together rather than derived from each other.
            /// </summary>
            public struct Stav
            {
                /// <summary>
                /// VY
                /// </summary>
                public static string Prijata { get { return "VY"; } }
                /// <summary>
                /// ST
                /// </summary>
                public static string Stornovana { get { return "ST"; } }
                /// <summary>
                /// LN
                /// </summary>
                public static string Predana_do_LN { get { return "LN"; } }
                /// <summary>
                /// PU
                /// </summary>
                public static string Povolena { get { return "PU"; } }
                /// <summary>
                /// PR
                /// </summary>
                public static string Prikazana { get { return "PR"; } }
                /// <summary>
                /// UC
                /// </summary>
                public static string Castecne_uhrazena { get { return "UC"; } }
                /// <summary>
                /// UH
                /// </summary>
                public static string Uhrazena { get { return "UH"; } }

                /// <summary>
                /// Maps a state code to its display text by exact string comparison.
                /// VratNazev("UC") returns the text behind Castecne_uhrazena, while "uc", " UC" and
                /// null all reach the default branch and return an empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    // A switch on a string compares ordinally and case-sensitively. The case
                    // labels repeat the literals from the properties above because a property call
                    // is not a compile-time constant and cannot be a case label, so changing a
                    // code means editing both the property and its case.
                    switch (zkratka)
                    {
                        // The labels are distinct, so the order of the cases does not change any
                        // result; it only follows the order of the properties.
                        case "VY": return "Přijatá";
                        case "ST": return "Stornovaná";
                        case "LN": return "Předaná do LN";
                        case "PU": return "Povolená";
                        case "PR": return "Přikázaná";
                        case "UC": return "Částečně uhrazená";
                        case "UH": return "Uhrazená";
                        // Null, the empty string and any code not listed all end here. The result
                        // is an empty string, never null, so callers can display or concatenate it
                        // without a null check, but they cannot tell from it why nothing matched.
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// PU also appears in Stav as Povolena. The two structs are separate lookup spaces, so
            /// "PU" gives a different text depending on whose VratNazev is called.
            /// </summary>
            public struct Uhrada
            {
                /// <summary>
                /// PU
                /// </summary>
                public static string Prikaz_k_uhrade { get { return "PU"; } }

                /// <summary>
                /// DB
                /// </summary>
                public static string Dobropis { get { return "DB"; } }

                /// <summary>
                /// Only PU and DB give a non-empty result; any other input, including the Stav
                /// codes of the sibling struct, returns an empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "PU": return "Příkaz k úhradě";
                        case "DB": return "Dobropis";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// A holder for the operation-type lookup. The static members of its nested struct are
        /// reached through the type name, because C# does not allow static members to be accessed
        /// through an instance.
        /// </summary>
        public class cEFExportImportJournal
        {
            /// <summary>
            /// Parameterless constructor with an empty body; an instance carries no state, since
            /// the lookups below are all static.
            /// </summary>
            public cEFExportImportJournal()
            {
            }

            /// <summary>
            /// Two one-letter operation codes, E and I, whose display texts match their property
            /// names.
            /// </summary>
            public struct TypOperace
            {
                /// <summary>
                /// E
                /// </summary>
                public static string Export { get { return "E"; } }
                /// <summary>
                /// I
                /// </summary>
                public static string Import { get { return "I"; } }

                /// <summary>
                /// Case-sensitive match, so lower-case "e" or "i" falls through to the empty
                /// string, the same as any unknown input.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "E": return "Export";
                        case "I": return "Import";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds the contract-type lookup only.
        /// </summary>
        public class cEFSmlouva
        {
            /// <summary>
            /// Empty constructor; nothing is initialised because the nested lookup keeps no
            /// instance data.
            /// </summary>
            public cEFSmlouva()
            {
            }

            /// <summary>
            /// E and R contract codes. E also means Export in TypOperace of cEFExportImportJournal;
            /// these are unrelated lookups, so a stored E must be read through the struct of the
            /// field it belongs to.
            /// </summary>
            public struct TypSmlouvy
            {
               /// <summary>
               /// E
               /// </summary>
               public static string Ekologicka { get { return "E"; } }
               /// <summary>
               /// R
               /// </summary>
               public static string Realizacni { get { return "R"; } }

               /// <summary>
               /// Returns the contract-type text for E or R and the empty string otherwise.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "E": return "Ekologická";
                        case "R": return "Realizační";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds one digit-based lookup.
        /// </summary>
        public class cEM13b
        {
            /// <summary>
            /// Empty constructor; creating an instance has no effect on the static lookup.
            /// </summary>
            public cEM13b()
            {
            }

            /// <summary>
            /// Ten digit codes, "0" to "9", exposed through properties named _0 to _9 because a C#
            /// identifier cannot start with a digit.
            /// </summary>
            public struct Trida
            {
            	/// <summary>
				/// 0
			    /// </summary>
				public static string _0 { get { return "0"; } }
            	/// <summary>
				/// 1
			    /// </summary>
				public static string _1 { get { return "1"; } }
            	/// <summary>
				/// 2
			    /// </summary>
				public static string _2 { get { return "2"; } }
            	/// <summary>
				/// 3
			    /// </summary>
				public static string _3 { get { return "3"; } }
            	/// <summary>
				/// 4
			    /// </summary>
				public static string _4 { get { return "4"; } }
            	/// <summary>
				/// 5
			    /// </summary>
				public static string _5 { get { return "5"; } }
            	/// <summary>
				/// 6
			    /// </summary>
				public static string _6 { get { return "6"; } }
            	/// <summary>
				/// 7
			    /// </summary>
				public static string _7 { get { return "7"; } }
            	/// <summary>
				/// 8
			    /// </summary>
				public static string _8 { get { return "8"; } }
            	/// <summary>
				/// 9
			    /// </summary>
				public static string _9 { get { return "9"; } }

				/// <summary>
				/// Identity mapping: each single-digit code is returned unchanged, so the method's
				/// only effect is to filter. VratNazev("7") gives "7", while "10", "07", "-1" or
				/// "A" give the empty string.
				/// </summary>
				public static string VratNazev(string zkratka)
		        {
		            // The switch has no range test, so each digit needs its own case; extending
		            // the set beyond 9 means adding both a property and a case, or the new code
		            // returns an empty string.
		            switch (zkratka)
		            {
						case "0": return "0";
						case "1": return "1";
						case "2": return "2";
						case "3": return "3";
						case "4": return "4";
						case "5": return "5";
						case "6": return "6";
						case "7": return "7";
						case "8": return "8";
						case "9": return "9";
		                // Any string that is not exactly one of the ten digits ends here.
		                default: return "";
		            }
		        }
			}
        }
        /// <summary>
        /// Holds one two-value lookup for the acquisition state.
        /// </summary>
        public class cEMDefiniceUctovani
        {
            /// <summary>
            /// Empty constructor with no state to set.
            /// </summary>
            public cEMDefiniceUctovani()
            {
            }

            /// <summary>
            /// N and P codes. The same letters reappear with other meanings in Stredisko of
            /// cEMDefiniceUctovaniRadek, where N is Nove_stredisko and P is Puvodni_stredisko.
            /// </summary>
            public struct StavMajetkuPriPorizeni
            {
               /// <summary>
               /// N
               /// </summary>
               public static string Novy { get { return "N"; } }
               /// <summary>
               /// P
               /// </summary>
               public static string Pouzity { get { return "P"; } }

               /// <summary>
               /// Only N and P give a non-empty text; anything else, null included, returns the
               /// empty string.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "N": return "Nový";
                        case "P": return "Použitý";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Groups four independent lookups: CastkaPohybu, ParovaniPoznamkaText, Stredisko and
        /// Znamenko. They share no data, and a code from one is not valid input for another's
        /// VratNazev.
        /// </summary>
        public class cEMDefiniceUctovaniRadek
        {
            /// <summary>
            /// Empty constructor; the four nested lookups are static and need no instance.
            /// </summary>
            public cEMDefiniceUctovaniRadek()
            {
            }

            /// <summary>
            /// Six amount codes. RZC is the only three-letter code, so code length is not fixed
            /// here and must not be assumed when comparing or trimming codes.
            /// </summary>
            public struct CastkaPohybu
            {
            	/// <summary>
				/// PC
			    /// </summary>
				public static string Porizovaci_cena { get { return "PC"; } }
            	/// <summary>
				/// SO
			    /// </summary>
				public static string Suma_odpisu { get { return "SO"; } }
            	/// <summary>
				/// ZC
			    /// </summary>
				public static string Zustatkova_cena_ { get { return "ZC"; } }
            	/// <summary>
				/// PN
			    /// </summary>
				public static string Puvodni__nova_hodnota_pohybu { get { return "PN"; } }
            	/// <summary>
				/// NP
			    /// </summary>
				public static string Nova__puvodni_hodnota_pohybu { get { return "NP"; } }
            	/// <summary>
				/// RZC
			    /// </summary>
				public static string Puvodni__nova_zustatkova_cena { get { return "RZC"; } }

				/// <summary>
				/// Maps an amount code to its text by whole-string comparison. "RZ" or "RZC " (with
				/// a trailing space) does not match RZC and returns the empty string.
				/// </summary>
				public static string VratNazev(string zkratka)
		        {
		            switch (zkratka)
		            {
						// Each case returns a literal, so a repeated call for the same code gives
						// an equal string.
						case "PC": return "Pořizovací cena";
						case "SO": return "Suma odpisů";
						// The returned text ends with a space, matching the trailing underscore in
						// the property name Zustatkova_cena_. Any comparison against this text has
						// to include that space.
						case "ZC": return "Zůstatková cena ";
						// PN and NP use the same two letters in opposite order, and their texts
						// list the same two terms in opposite order. Swapping the letters in a
						// stored code therefore swaps which term is named first.
						case "PN": return "Původní - nová hodnota pohybu";
						case "NP": return "Nová - původní hodnota pohybu";
						// RZC's text follows the same pattern as PN, with the remaining-value
						// wording.
						case "RZC": return "Původní - nová zůstatková cena";
		                // Any code outside these six gives an empty string.
		                default: return "";
		            }
		        }
			}

            /// <summary>
            /// Three codes of varying length: DTTS, CED and PIC. Double underscores in the property
            /// names stand where the display text has a spaced hyphen, so EM__Druh_Trida_Typ_Stav
            /// maps to text starting "EM - ".
            /// </summary>
            public struct ParovaniPoznamkaText
            {
               /// <summary>
               /// DTTS
               /// </summary>
               public static string EM__Druh_Trida_Typ_Stav { get { return "DTTS"; } }
               /// <summary>
               /// CED
               /// </summary>
               public static string Cislo_ext_dokladu { get { return "CED"; } }
               /// <summary>
               /// PIC
               /// </summary>
               public static string Inv_cislo_XX_YY { get { return "PIC"; } }

               /// <summary>
               /// Returns the text for DTTS, CED or PIC and the empty string for everything else;
               /// the match is case-sensitive, so "dtts" gives the empty string.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        // The returned text contains commas and a hyphen, so it is not safe to
                        // split it on those characters to recover the four parts.
                        case "DTTS": return "EM - Druh, Třída, Typ, Stav";
                        case "CED": return "Číslo ext. dokladu";
                        case "PIC": return "Inv. číslo XX YY";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// Three one-letter codes, K, P and N, for which cost centre to take.
            /// </summary>
            public struct Stredisko
            {
               /// <summary>
               /// K
               /// </summary>
               public static string Stredisko_karty { get { return "K"; } }
               /// <summary>
               /// P
               /// </summary>
               public static string Puvodni_stredisko { get { return "P"; } }
               /// <summary>
               /// N
               /// </summary>
               public static string Nove_stredisko { get { return "N"; } }

               /// <summary>
               /// Returns the text for K, P or N and the empty string otherwise.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "K": return "Středisko karty";
                        case "P": return "Původní středisko";
                        case "N": return "Nové středisko";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// Two sign codes. P here means Plus, while in Stredisko of the same class P is
            /// Puvodni_stredisko, so a bare P is ambiguous without knowing which lookup produced
            /// it.
            /// </summary>
            public struct Znamenko
            {
               /// <summary>
               /// P
               /// </summary>
               public static string Plus { get { return "P"; } }
               /// <summary>
               /// M
               /// </summary>
               public static string Minus { get { return "M"; } }

               /// <summary>
               /// VratNazev("M") returns the minus text; the text itself carries a diacritic that
               /// the property name Minus lacks.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "P": return "Plus";
                        // Comparing a displayed value back to a code must go through the code, not
                        // the text, because the text differs from the property name.
                        case "M": return "Mínus";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds the committee-role lookup. Its name differs from the cEM-prefixed classes above
        /// only in letter case; C# names are case-sensitive, so these are distinct types.
        /// </summary>
        public class cEmInventarizacniKomise
        {
            /// <summary>
            /// Empty constructor; the role codes are static.
            /// </summary>
            public cEmInventarizacniKomise()
            {
            }

            /// <summary>
            /// Three role codes: P, C and Z.
            /// </summary>
            public struct FunkceVkomisi
            {
               /// <summary>
               /// P
               /// </summary>
               public static string Predseda { get { return "P"; } }
               /// <summary>
               /// C
               /// </summary>
               public static string Clen { get { return "C"; } }
               /// <summary>
               /// Z
               /// </summary>
               public static string Zodpovedny_pracovnik { get { return "Z"; } }

               /// <summary>
               /// Returns the role text for P, C or Z and the empty string for any other input.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "P": return "Předseda";
                        case "C": return "Člen";
                        case "Z": return "Zodpovědný pracovník";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds a second committee-role lookup with the same codes as cEmInventarizacniKomise.
        /// </summary>
        public class cEmInventarizacniKomiseReport
        {
            /// <summary>
            /// Empty constructor; no fields exist to initialise.
            /// </summary>
            public cEmInventarizacniKomiseReport()
            {
            }

            /// <summary>
            /// Same three codes as FunkceVkomisi in cEmInventarizacniKomise, with the same texts
            /// for P and C. Only Z has a longer text and a differently named property here, so the
            /// two lookups can replace each other for P and C but not for Z.
            /// </summary>
            public struct FunkceVkomisi
            {
               /// <summary>
               /// P
               /// </summary>
               public static string Predseda { get { return "P"; } }
               /// <summary>
               /// C
               /// </summary>
               public static string Clen { get { return "C"; } }
               /// <summary>
               /// Z
               /// </summary>
               public static string Jmeno_a_podpis_osoby_odpovedne_za_provedeni_inventarizace { get { return "Z"; } }

               /// <summary>
               /// Returns the role text; Z gives the long signature-line text rather than the short
               /// role name of the other struct.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "P": return "Předseda";
                        case "C": return "Člen";
                        // This is the longest text in the struct, so anything that shows it must
                        // allow for its length.
                        case "Z": return "Jméno a podpis osoby odpovědné za provedení inventarizace";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds the movement-kind lookup for pre-assignments.
        /// </summary>
        public class cEmPredkontace
        {
            /// <summary>
            /// Empty constructor; the movement-kind codes live in a static nested struct.
            /// </summary>
            public cEmPredkontace()
            {
            }

            /// <summary>
            /// Four codes, Z, V, C and O. These are the same letters TypPohybu in cFMPohyb uses,
            /// but here C is shown with the Cenový text, while TypPohybu names its C property
            /// Zmena_ceny.
            /// </summary>
            public struct DruhPohybu
            {
               /// <summary>
               /// Z
               /// </summary>
               public static string Zarazovaci { get { return "Z"; } }
               /// <summary>
               /// V
               /// </summary>
               public static string Vyrazovaci { get { return "V"; } }
               /// <summary>
               /// C
               /// </summary>
               public static string Cenovy { get { return "C"; } }
               /// <summary>
               /// O
               /// </summary>
               public static string Ostatni { get { return "O"; } }

               /// <summary>
               /// Returns the text for Z, V, C or O and the empty string for anything else,
               /// including lower-case letters.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "Z": return "Zařazovací";
                        case "V": return "Vyřazovací";
                        case "C": return "Cenový";
                        case "O": return "Ostatní";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds the ownership lookup for data boxes.
        /// </summary>
        public class cERMSDatovaSchranka
        {
            /// <summary>
            /// Empty constructor; the lookup is static.
            /// </summary>
            public cERMSDatovaSchranka()
            {
            }

            /// <summary>
            /// V and C codes. V also appears in cERMSDokument.Druh with the same Vlastni property
            /// name, but C here is Cizi, whereas C is not a code in that other struct.
            /// </summary>
            public struct Druh
            {
            	/// <summary>
				/// V
			    /// </summary>
				public static string Vlastni { get { return "V"; } }
            	/// <summary>
				/// C
			    /// </summary>
				public static string Cizi { get { return "C"; } }

				/// <summary>
				/// Returns the text for V or C and the empty string for anything else.
				/// </summary>
				public static string VratNazev(string zkratka)
		        {
		            switch (zkratka)
		            {
						case "V": return "Vlastní";
						case "C": return "Cizí";
		                default: return "";
		            }
		        }
			}
        }
        /// <summary>
        /// Groups four lookups for documents: Druh, Charakter, KeSmazani and Stav. Several of them
        /// reuse the letters D, V and N with different meanings.
        /// </summary>
        public class cERMSDokument
        {
            /// <summary>
            /// Empty constructor; the four nested lookups are static.
            /// </summary>
            public cERMSDokument()
            {
            }

            /// <summary>
            /// D and V codes, identical in code, property names and texts to DruhDokumentu in
            /// cERMSSIP.
            /// </summary>
            public struct Druh
            {
               /// <summary>
               /// D
               /// </summary>
               public static string Doruceny { get { return "D"; } }
               /// <summary>
               /// V
               /// </summary>
               public static string Vlastni { get { return "V"; } }

               /// <summary>
               /// Returns the kind text for D or V and the empty string otherwise.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "D": return "Doručený";
                        case "V": return "Vlastní";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// Three codes: A, D and O. D here is Digitalni, while in Druh of the same class D is
            /// Doruceny.
            /// </summary>
            public struct Charakter
            {
               /// <summary>
               /// A
               /// </summary>
               public static string Analogovy { get { return "A"; } }
               /// <summary>
               /// D
               /// </summary>
               public static string Digitalni { get { return "D"; } }
               /// <summary>
               /// O
               /// </summary>
               public static string Oboji { get { return "O"; } }

               /// <summary>
               /// Returns the character text; the input must be exactly one upper-case letter from
               /// A, D or O.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "A": return "Analogový";
                        case "D": return "Digitální";
                        case "O": return "Obojí";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// K and P codes for the deletion decision.
            /// </summary>
            public struct KeSmazani
            {
               /// <summary>
               /// K
               /// </summary>
               public static string K_posouzeni { get { return "K"; } }
               /// <summary>
               /// P
               /// </summary>
               public static string Povoleno { get { return "P"; } }

               /// <summary>
               /// An unmatched code gives the empty string, and so does null, since null matches no
               /// string case label.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "K": return "K posouzení";
                        case "P": return "Povoleno";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// Three state codes: U, N and V. V here is Vyrizeny, while in Druh of this class V is
            /// Vlastni.
            /// </summary>
            public struct Stav
            {
               /// <summary>
               /// U
               /// </summary>
               public static string Uzavreny { get { return "U"; } }
               /// <summary>
               /// N
               /// </summary>
               public static string Nevyrizeny { get { return "N"; } }
               /// <summary>
               /// V
               /// </summary>
               public static string Vyrizeny { get { return "V"; } }

               /// <summary>
               /// Returns the state text for U, N or V and the empty string for everything else.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "U": return "Uzavřený";
                        case "N": return "Nevyřízený";
                        case "V": return "Vyřízený";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds the interface-type lookup, which has a single entry.
        /// </summary>
        public class cERMSExterniPodatelna
        {
            /// <summary>
            /// Empty constructor; instances carry nothing.
            /// </summary>
            public cERMSExterniPodatelna()
            {
            }

            /// <summary>
            /// One code, ESATWS. It is longer than the one-letter codes around it, and its property
            /// name uses a double underscore where the text has a spaced hyphen.
            /// </summary>
            public struct TypRozhrani
            {
               /// <summary>
               /// ESATWS
               /// </summary>
               public static string ESat__webove_sluzby { get { return "ESATWS"; } }

               /// <summary>
               /// With a single case, ESATWS is the only input that gives a non-empty text.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "ESATWS": return "eSat - webové služby";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds two lookups for incoming messages: the handling state and the message type.
        /// </summary>
        public class cERMSExterniPodatelnaZprava
        {
            /// <summary>
            /// Empty constructor; the nested lookups need no instance.
            /// </summary>
            public cERMSExterniPodatelnaZprava()
            {
            }

            /// <summary>
            /// Four state codes: N, P, A and O. P here is Predbezne_prijata.
            /// </summary>
            public struct StavVyrizeni
            {
               /// <summary>
               /// N
               /// </summary>
               public static string Nova { get { return "N"; } }
               /// <summary>
               /// P
               /// </summary>
               public static string Predbezne_prijata { get { return "P"; } }
               /// <summary>
               /// A
               /// </summary>
               public static string Akceptovana { get { return "A"; } }
               /// <summary>
               /// O
               /// </summary>
               public static string Odmitnuta { get { return "O"; } }

               /// <summary>
               /// Returns the handling-state text, or the empty string when the code is not one of
               /// the four.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "N": return "Nová";
                        case "P": return "Předběžně přijatá";
                        case "A": return "Akceptovaná";
                        case "O": return "Odmítnutá";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// Two codes written as upper-case words with underscores, DATOVA_ZPRAVA and
            /// E_MAILOVA_ZPRAVA, unlike the one-letter codes elsewhere.
            /// </summary>
            public struct TypZpravy
            {
               /// <summary>
               /// DATOVA_ZPRAVA
               /// </summary>
               public static string Datova_zprava_dorucena_prostrednictvim_ISDS { get { return "DATOVA_ZPRAVA"; } }
               /// <summary>
               /// E_MAILOVA_ZPRAVA
               /// </summary>
               public static string Emailova_zprava_dorucena_prostrednictvim_epodatelny { get { return "E_MAILOVA_ZPRAVA"; } }

               /// <summary>
               /// Matches the whole upper-case code. "datova_zprava" or "DATOVA ZPRAVA" with a
               /// space returns the empty string.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "DATOVA_ZPRAVA": return "Datová zpráva doručená prostřednictvím ISDS";
                        // The code spells E_MAILOVA with an underscore while the returned text
                        // uses hyphens, so the text cannot be turned back into the code by simple
                        // replacement of characters.
                        case "E_MAILOVA_ZPRAVA": return "E-mailová zpráva doručená prostřednictvím e-podatelny";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds the direction and state lookups for data-box messages.
        /// </summary>
        public class cERMSISDSZprava
        {
            /// <summary>
            /// Empty constructor; the lookups are static.
            /// </summary>
            public cERMSISDSZprava()
            {
            }

            /// <summary>
            /// O and P direction codes. The same letters mean different states in StavZpravy of
            /// this class.
            /// </summary>
            public struct CharakterZpravy
            {
               /// <summary>
               /// O
               /// </summary>
               public static string Odchozi { get { return "O"; } }
               /// <summary>
               /// P
               /// </summary>
               public static string Prichozi { get { return "P"; } }

               /// <summary>
               /// Returns the direction text for O or P and the empty string for anything else.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "O": return "Odchozí";
                        case "P": return "Příchozí";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// Nine one-letter state codes. X for Chyba_odeslani does not follow its property's
            /// initial, and O here is Odeslana while in CharakterZpravy O is Odchozi.
            /// </summary>
            public struct StavZpravy
            {
               /// <summary>
               /// N
               /// </summary>
               public static string Neprectena { get { return "N"; } }
               /// <summary>
               /// P
               /// </summary>
               public static string Prectena { get { return "P"; } }
               /// <summary>
               /// A
               /// </summary>
               public static string Akceptovana { get { return "A"; } }
               /// <summary>
               /// V
               /// </summary>
               public static string Vracena { get { return "V"; } }
               /// <summary>
               /// Z
               /// </summary>
               public static string Zpracovana { get { return "Z"; } }
               /// <summary>
               /// C
               /// </summary>
               public static string Ceka_na_zpracovani { get { return "C"; } }
               /// <summary>
               /// O
               /// </summary>
               public static string Odeslana { get { return "O"; } }
               /// <summary>
               /// X
               /// </summary>
               public static string Chyba_odeslani { get { return "X"; } }
               /// <summary>
               /// S
               /// </summary>
               public static string Storno_odeslani { get { return "S"; } }

               /// <summary>
               /// Returns the state text for one of the nine codes. For example, VratNazev("X")
               /// gives the send-error text and VratNazev("x") gives the empty string.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "N": return "Nepřečtená";
                        case "P": return "Přečtená";
                        case "A": return "Akceptovaná";
                        case "V": return "Vrácená";
                        case "Z": return "Zpracovaná";
                        case "C": return "Čeká na zpracování";
                        case "O": return "Odeslaná";
                        // X is the only code here that is not the first letter of any word in its
                        // property name, so it cannot be guessed from the name.
                        case "X": return "Chyba odeslání";
                        case "S": return "Storno odeslání";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds the file-handling state lookup for data-box message files.
        /// </summary>
        public class cERMSISDSZpravaSoubor
        {
            /// <summary>
            /// Empty constructor; the state lookup is static.
            /// </summary>
            public cERMSISDSZpravaSoubor()
            {
            }

            /// <summary>
            /// Five codes: N, C, H, P and U. The same set appears in cERMSMailSoubor, where only
            /// the property name and text for U differ.
            /// </summary>
            public struct StavVyrizeniSouboru
            {
               /// <summary>
               /// N
               /// </summary>
               public static string Neni_predmetem_vyrizovani { get { return "N"; } }
               /// <summary>
               /// C
               /// </summary>
               public static string Ceka_na_vyrizeni { get { return "C"; } }
               /// <summary>
               /// H
               /// </summary>
               public static string Prirazen_jako_hlavni { get { return "H"; } }
               /// <summary>
               /// P
               /// </summary>
               public static string Prirazen_jako_priloha { get { return "P"; } }
               /// <summary>
               /// U
               /// </summary>
               public static string Vyrizen_uzivatelsky { get { return "U"; } }

               /// <summary>
               /// Returns the handling text for the five codes and the empty string otherwise.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "N": return "Není předmětem vyřizování";
                        case "C": return "Čeká na vyřízení";
                        case "H": return "Přiřazen jako hlavní";
                        case "P": return "Přiřazen jako příloha";
                        case "U": return "Vyřízen uživatelsky";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds the state lookup for mail messages.
        /// </summary>
        public class cERMSMail
        {
            /// <summary>
            /// Empty constructor; the nested struct holds only static members.
            /// </summary>
            public cERMSMail()
            {
            }

            /// <summary>
            /// Four codes. A, V and Z share property names and texts with StavZpravy in
            /// cERMSISDSZprava, but N is Nezpracovana here, not Neprectena as in that struct.
            /// </summary>
            public struct StavZpravy
            {
               /// <summary>
               /// N
               /// </summary>
               public static string Nezpracovana { get { return "N"; } }
               /// <summary>
               /// A
               /// </summary>
               public static string Akceptovana { get { return "A"; } }
               /// <summary>
               /// V
               /// </summary>
               public static string Vracena { get { return "V"; } }
               /// <summary>
               /// Z
               /// </summary>
               public static string Zpracovana { get { return "Z"; } }

               /// <summary>
               /// Returns the state text for N, A, V or Z; the data-box-only codes such as P, C, O,
               /// X and S give the empty string here.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "N": return "Nezpracovaná";
                        case "A": return "Akceptovaná";
                        case "V": return "Vrácená";
                        case "Z": return "Zpracovaná";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds the file-handling state lookup for mail attachments.
        /// </summary>
        public class cERMSMailSoubor
        {
            /// <summary>
            /// Empty constructor; no instance data.
            /// </summary>
            public cERMSMailSoubor()
            {
            }

            /// <summary>
            /// Same five codes as StavVyrizeniSouboru in cERMSISDSZpravaSoubor. Only U differs: the
            /// property is Vyrizen_uzivatelem and the text ends in "uživatelem".
            /// </summary>
            public struct StavVyrizeniSouboru
            {
               /// <summary>
               /// N
               /// </summary>
               public static string Neni_predmetem_vyrizovani { get { return "N"; } }
               /// <summary>
               /// C
               /// </summary>
               public static string Ceka_na_vyrizeni { get { return "C"; } }
               /// <summary>
               /// H
               /// </summary>
               public static string Prirazen_jako_hlavni { get { return "H"; } }
               /// <summary>
               /// P
               /// </summary>
               public static string Prirazen_jako_priloha { get { return "P"; } }
               /// <summary>
               /// U
               /// </summary>
               public static string Vyrizen_uzivatelem { get { return "U"; } }

               /// <summary>
               /// Returns the handling text; the result for U is the only one that differs from the
               /// data-box file lookup.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "N": return "Není předmětem vyřizování";
                        case "C": return "Čeká na vyřízení";
                        case "H": return "Přiřazen jako hlavní";
                        case "P": return "Přiřazen jako příloha";
                        case "U": return "Vyřízen uživatelem";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds the envelope-type lookup.
        /// </summary>
        public class cERMSObalka
        {
            /// <summary>
            /// Empty constructor; the lookup needs no instance.
            /// </summary>
            public cERMSObalka()
            {
            }

            /// <summary>
            /// D and O codes for Dodejka and Obalka.
            /// </summary>
            public struct Typ
            {
            	/// <summary>
				/// D
			    /// </summary>
				public static string Dodejka { get { return "D"; } }
            	/// <summary>
				/// O
			    /// </summary>
				public static string Obalka { get { return "O"; } }

				/// <summary>
				/// Returns the type text for D or O and the empty string otherwise.
				/// </summary>
				public static string VratNazev(string zkratka)
		        {
		            switch (zkratka)
		            {
						case "D": return "Dodejka";
						case "O": return "Obálka";
		                default: return "";
		            }
		        }
			}
        }
        /// <summary>
        /// Holds one document-kind lookup.
        /// </summary>
        public class cERMSSIP
        {
            /// <summary>
            /// Empty constructor; the nested struct's static members are used directly.
            /// </summary>
            public cERMSSIP()
            {
            }

            /// <summary>
            /// D and V codes, with the same properties and texts as Druh in cERMSDokument.
            /// </summary>
            public struct DruhDokumentu
            {
               /// <summary>
               /// D
               /// </summary>
               public static string Doruceny { get { return "D"; } }
               /// <summary>
               /// V
               /// </summary>
               public static string Vlastni { get { return "V"; } }

               /// <summary>
               /// Returns the kind text for D or V and the empty string otherwise.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "D": return "Doručený";
                        case "V": return "Vlastní";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds the action-type lookup for export log entries.
        /// </summary>
        public class cERMSSIPExportLog
        {
            /// <summary>
            /// Empty constructor; the lookup is static.
            /// </summary>
            public cERMSSIPExportLog()
            {
            }

            /// <summary>
            /// Five codes written as CamelCase identifiers. Property names follow the Czech texts,
            /// not the codes, so FileCopy is reached through Odeslani_balicku__prenos_souboru.
            /// </summary>
            public struct TypAkce
            {
               /// <summary>
               /// AsyncSubmitPackageStart
               /// </summary>
               public static string Odeslani_balicku__start { get { return "AsyncSubmitPackageStart"; } }
               /// <summary>
               /// FileCopy
               /// </summary>
               public static string Odeslani_balicku__prenos_souboru { get { return "FileCopy"; } }
               /// <summary>
               /// AsyncSubmitPackageEnd
               /// </summary>
               public static string Odeslani_balicku__ukonceni { get { return "AsyncSubmitPackageEnd"; } }
               /// <summary>
               /// GetPackageChanges
               /// </summary>
               public static string Zjisteni_zmenenych_balicku { get { return "GetPackageChanges"; } }
               /// <summary>
               /// GetPackageStatus
               /// </summary>
               public static string Zjisteni_stavu_balicku { get { return "GetPackageStatus"; } }

               /// <summary>
               /// Matching is case-sensitive, so "filecopy" or "FILECOPY" returns the empty string
               /// even though it spells the same word as FileCopy.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        // The three send-package codes form a start, transfer and end group, and
                        // their texts share the prefix before the hyphen.
                        case "AsyncSubmitPackageStart": return "Odeslání balíčku - start";
                        case "FileCopy": return "Odeslání balíčku - přenos souboru";
                        case "AsyncSubmitPackageEnd": return "Odeslání balíčku - ukončení";
                        case "GetPackageChanges": return "Zjištění změněných balíčků";
                        case "GetPackageStatus": return "Zjištění stavu balíčku";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds the time-unit lookup for retention periods.
        /// </summary>
        public class cERMSVecnaSkupina
        {
            /// <summary>
            /// Empty constructor; only static members follow.
            /// </summary>
            public cERMSVecnaSkupina()
            {
            }

            /// <summary>
            /// Four unit codes: D, T, M and R. M is Mesic here, as it is in Perioda of
            /// cFAObdobiDPH.
            /// </summary>
            public struct UchovaniCasJednotka
            {
				/// <summary>
				/// D
			    /// </summary>
				public static string Den { get { return "D"; } }
				/// <summary>
				/// T
			    /// </summary>
				public static string Tyden { get { return "T"; } }
				/// <summary>
				/// M
			    /// </summary>
				public static string Mesic { get { return "M"; } }
				/// <summary>
				/// R
			    /// </summary>
				public static string Rok { get { return "R"; } }

				/// <summary>
				/// Returns the unit text for D, T, M or R and the empty string for any other
				/// string.
				/// </summary>
				public static string VratNazev(string zkratka)
		        {
		            switch (zkratka)
		            {
						case "D": return "Den";
						case "T": return "Týden";
						case "M": return "Měsíc";
						case "R": return "Rok";
		                default: return "";
		            }
		        }
			}
        }
        /// <summary>
        /// Holds the sending-method lookup.
        /// </summary>
        public class cERMSZpusobOdeslani
        {
            /// <summary>
            /// Empty constructor; the static lookup is used without an instance.
            /// </summary>
            public cERMSZpusobOdeslani()
            {
            }

            /// <summary>
            /// Five codes. Email maps to M and ISDS_zprava to D, so the code letter is not always
            /// the property's initial.
            /// </summary>
            public struct Typ
            {
				/// <summary>
				/// M
			    /// </summary>
				public static string Email { get { return "M"; } }
				/// <summary>
				/// D
			    /// </summary>
				public static string ISDS_zprava { get { return "D"; } }
				/// <summary>
				/// P
			    /// </summary>
				public static string Ceska_posta { get { return "P"; } }
				/// <summary>
				/// S
			    /// </summary>
				public static string Prepravni_spolecnost { get { return "S"; } }
				/// <summary>
				/// J
			    /// </summary>
				public static string Jine { get { return "J"; } }

				/// <summary>
				/// Returns the sending-method text. These texts start in lower case except the D
				/// and P entries, so the texts must not be compared against each other ignoring
				/// case.
				/// </summary>
				public static string VratNazev(string zkratka)
		        {
		            switch (zkratka)
		            {
						case "M": return "e-mail";
						case "D": return "ISDS zpráva";
						case "P": return "Česká pošta";
						case "S": return "přepravní společnost";
						case "J": return "jiné";
		                default: return "";
		            }
		        }
			}
        }
        /// <summary>
        /// Holds the state lookup for files, which has one entry.
        /// </summary>
        public class cESSSpis
        {
            /// <summary>
            /// Empty constructor; no state to prepare.
            /// </summary>
            public cESSSpis()
            {
            }

            /// <summary>
            /// Processing state of a file (spis); the picker offers the unresolved ones.
            /// </summary>
            public struct Stav
            {
               /// <summary>
               /// N
               /// </summary>
               public static string Nevyrizeny { get { return "N"; } }

               /// <summary>
               /// Only N gives a non-empty text; every other input, including other one-letter
               /// state codes used elsewhere, returns the empty string.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "N": return "Nevyřízený";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds the column-number lookup.
        /// </summary>
        public class cFaCleneniDPH
        {
            /// <summary>
            /// Empty constructor; the lookup is static.
            /// </summary>
            public cFaCleneniDPH()
            {
            }

            /// <summary>
            /// Three column codes, "1" to "3", each a digit string.
            /// </summary>
            public struct CisloSloupce
            {
               /// <summary>
               /// 1
               /// </summary>
               public static string Prvni { get { return "1"; } }
               /// <summary>
               /// 2
               /// </summary>
               public static string Druhy { get { return "2"; } }
               /// <summary>
               /// 3
               /// </summary>
               public static string Treti { get { return "3"; } }

               /// <summary>
               /// Returns the ordinal text in lower case. VratNazev("4") or VratNazev("01") returns
               /// the empty string.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "1": return "první";
                        case "2": return "druhý";
                        case "3": return "třetí";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Groups four lookups for documents: Charakter, Typ, TypFiltr and Ukonceni.
        /// </summary>
        public class cFaDoklad
        {
            /// <summary>
            /// Empty constructor; the four nested lookups are static.
            /// </summary>
            public cFaDoklad()
            {
            }

            public struct Charakter
            {
               /// <summary>
               /// I
               /// </summary>
               public static string Interni { get { return "I"; } }
               /// <summary>
               /// E
               /// </summary>
               public static string Externi { get { return "E"; } }

               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "I": return "Interní";
                        case "E": return "Externí";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// Seven one-letter document-type codes. L is Zalohovy_list and V is
            /// Insolvence_dovykazani, so letters do not always follow the property initials.
            /// </summary>
            public struct Typ
            {
               /// <summary>
               /// D
               /// </summary>
               public static string Dobropis { get { return "D"; } }
               /// <summary>
               /// F
               /// </summary>
               public static string Faktura { get { return "F"; } }
               /// <summary>
               /// O
               /// </summary>
               public static string Ostatni_platby { get { return "O"; } }
               /// <summary>
               /// Z
               /// </summary>
               public static string Zaloha { get { return "Z"; } }
               /// <summary>
               /// L
               /// </summary>
               public static string Zalohovy_list { get { return "L"; } }
               /// <summary>
               /// I
               /// </summary>
               public static string Insolvence_snizeni { get { return "I"; } }
               /// <summary>
               /// V
               /// </summary>
               public static string Insolvence_dovykazani { get { return "V"; } }

               /// <summary>
               /// Returns the type text for one of the seven codes and the empty string for
               /// anything else.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "D": return "Dobropis";
                        case "F": return "Faktura";
                        case "O": return "Ostatní platby";
                        case "Z": return "Záloha";
                        case "L": return "Zálohový list";
                        case "I": return "Insolvence snížení";
                        case "V": return "Insolvence dovykázání";
                        default: return "";
                    }
                }
            }

            public struct TypFiltr
            {
               /// <summary>
               /// D
               /// </summary>
               public static string Dobropis { get { return "D"; } }
               /// <summary>
               /// F
               /// </summary>
               public static string Faktura { get { return "F"; } }
               /// <summary>
               /// Z
               /// </summary>
               public static string Zaloha { get { return "Z"; } }

               /// <summary>
               /// Returns the text for D, F or Z only. For example, VratNazev("L") gives the empty
               /// string here but the advance-sheet text from Typ.VratNazev.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "D": return "Dobropis";
                        case "F": return "Faktura";
                        case "Z": return "Záloha";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// Three ending codes: O, P and J.
            /// </summary>
            public struct Ukonceni
            {
               /// <summary>
               /// O
               /// </summary>
               public static string Odepsani { get { return "O"; } }
               /// <summary>
               /// P
               /// </summary>
               public static string Postoupeni { get { return "P"; } }
               /// <summary>
               /// J
               /// </summary>
               public static string Jine { get { return "J"; } }

               /// <summary>
               /// Returns the ending text for O, P or J and the empty string for anything else.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "O": return "Odepsání";
                        case "P": return "Postoupení";
                        case "J": return "Jiné";
                        default: return "";
                    }
                }
            }
        }

        /// <summary>
        /// Holds the calculation-type lookup.
        /// </summary>
        public class cFaDPHVypocetHlav
        {
            /// <summary>
            /// Empty constructor; the nested lookup keeps no instance data.
            /// </summary>
            public cFaDPHVypocetHlav()
            {
            }

            /// <summary>
            /// Four codes of mixed length: DO, R, O and D. DO starts with the one-letter code D, so
            /// a code must never be matched by its first letter alone.
            /// </summary>
            public struct Typ
            {
               /// <summary>
               /// DO
               /// </summary>
               public static string Dodatecne_opravne { get { return "DO"; } }
               /// <summary>
               /// R
               /// </summary>
               public static string Radne { get { return "R"; } }
               /// <summary>
               /// O
               /// </summary>
               public static string Opravne { get { return "O"; } }
               /// <summary>
               /// D
               /// </summary>
               public static string Dodatecne { get { return "D"; } }

               /// <summary>
               /// Because the switch compares whole strings, "DO" goes only to its own case and
               /// never to case "D", and "D" never reaches "DO".
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        // DO's text combines the texts of D and O, in that order.
                        case "DO": return "Dodatečné opravné";
                        case "R": return "Řádné";
                        case "O": return "Opravné";
                        case "D": return "Dodatečné";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Groups five lookups: DruhDokladu, Podpis, Stav, TypVazby and ZpusobUhrady. They use
        /// codes of very different shapes, from single digits to whole words.
        /// </summary>
        public class cFaISDOC
        {
            /// <summary>
            /// Empty constructor; the lookups are static.
            /// </summary>
            public cFaISDOC()
            {
            }

            /// <summary>
            /// Six document-kind codes, "1" to "6", each a one-digit string.
            /// </summary>
            public struct DruhDokladu
            {
               /// <summary>
               /// 1
               /// </summary>
               public static string Bezna_faktura { get { return "1"; } }
               /// <summary>
               /// 2
               /// </summary>
               public static string Dobropis { get { return "2"; } }
               /// <summary>
               /// 3
               /// </summary>
               public static string Vrubopis { get { return "3"; } }
               /// <summary>
               /// 4
               /// </summary>
               public static string Zalohova_faktura { get { return "4"; } }
               /// <summary>
               /// 5
               /// </summary>
               public static string Danovy_ZL { get { return "5"; } }
               /// <summary>
               /// 6
               /// </summary>
               public static string Dobropis_DZL { get { return "6"; } }

               /// <summary>
               /// Returns the kind text for "1" to "6". Any other string, including "0", "7" or "
               /// 1", returns the empty string.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "1": return "Běžná faktura";
                        case "2": return "Dobropis";
                        case "3": return "Vrubopis";
                        case "4": return "Zálohová faktura";
                        case "5": return "Daňový ZL";
                        case "6": return "Dobropis DZL";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// Four signature-result codes: P, N, O and B. N is Neplatny and O is Neovereno, so the
            /// initials do not line up with the property names.
            /// </summary>
            public struct Podpis
            {
               /// <summary>
               /// P
               /// </summary>
               public static string Platny { get { return "P"; } }
               /// <summary>
               /// N
               /// </summary>
               public static string Neplatny { get { return "N"; } }
               /// <summary>
               /// O
               /// </summary>
               public static string Neovereno { get { return "O"; } }
               /// <summary>
               /// B
               /// </summary>
               public static string Bez_podpisu { get { return "B"; } }

               /// <summary>
               /// Returns the signature text for P, N, O or B and the empty string otherwise.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "P": return "Platný";
                        case "N": return "Neplatný";
                        case "O": return "Neověřeno";
                        case "B": return "Bez podpisu";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// Two codes that are whole words without diacritics; VratNazev adds the diacritic to
            /// the last letter in the returned text.
            /// </summary>
            public struct Stav
            {
               /// <summary>
               /// Importovana
               /// </summary>
               public static string Importovana { get { return "Importovana"; } }
               /// <summary>
               /// Zpracovana
               /// </summary>
               public static string Zpracovana { get { return "Zpracovana"; } }

               /// <summary>
               /// Input must match the word exactly, with an initial capital and no diacritic, so
               /// "Importovaná" itself returns the empty string.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        // Code and text differ only in the last letter, which is why the text
                        // cannot serve as the code.
                        case "Importovana": return "Importovaná";
                        case "Zpracovana": return "Zpracovaná";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// One camelCase code, zpusobUhrady, beginning with a lower-case letter.
            /// </summary>
            public struct TypVazby
            {
               /// <summary>
               /// zpusobUhrady
               /// </summary>
               public static string Zpusob_uhrady { get { return "zpusobUhrady"; } }

               /// <summary>
               /// Only the exact string zpusobUhrady matches; "ZpusobUhrady" with a capital Z
               /// returns the empty string.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "zpusobUhrady": return "Způsob úhrady";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// Six codes, each "Item" followed by two digits. Property names follow the texts, not
            /// the codes.
            /// </summary>
            public struct ZpusobUhrady
            {
               /// <summary>
               /// Item10
               /// </summary>
               public static string Platba_v_hotovosti { get { return "Item10"; } }
               /// <summary>
               /// Item20
               /// </summary>
               public static string Platba_sekem { get { return "Item20"; } }
               /// <summary>
               /// Item42
               /// </summary>
               public static string Prevod_na_ucet { get { return "Item42"; } }
               /// <summary>
               /// Item48
               /// </summary>
               public static string Platba_kartou { get { return "Item48"; } }
               /// <summary>
               /// Item50
               /// </summary>
               public static string Platba_dobirkou { get { return "Item50"; } }
               /// <summary>
               /// Item97
               /// </summary>
               public static string Zauctovani_mezi_partnery { get { return "Item97"; } }


                /// <summary>
                /// Matches the full code string, so "10", "item10" or "Item 10" returns the empty
                /// string; only the exact Item-prefixed forms listed below match.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "Item10": return "Platba v hotovosti";
                        case "Item20": return "Platba šekem";
                        case "Item42": return "Převod na účet";
                        case "Item48": return "Platba kartou";
                        case "Item50": return "Platba dobírkou";
                        case "Item97": return "Zaúčtování mezi partnery";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds the period lookup. Its name capitalises A after the c prefix, unlike the cFa
        /// classes around it, so references must use this exact casing.
        /// </summary>
        public class cFAObdobiDPH
        {
            /// <summary>
            /// Empty constructor; the lookup is static.
            /// </summary>
            public cFAObdobiDPH()
            {
            }

            /// <summary>
            /// C and M period codes.
            /// </summary>
            public struct Perioda
            {
               /// <summary>
               /// C
               /// </summary>
               public static string Ctvrtleti { get { return "C"; } }
               /// <summary>
               /// M
               /// </summary>
               public static string Mesic { get { return "M"; } }

               /// <summary>
               /// Returns the period text for C or M and the empty string otherwise.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "C": return "Čtvrtletí";
                        case "M": return "Měsíc";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds two lookups for received documents.
        /// </summary>
        public class cFaPrijatyDoklad
        {
            /// <summary>
            /// Empty constructor; the nested lookups need no instance.
            /// </summary>
            public cFaPrijatyDoklad()
            {
            }

            /// <summary>
            /// S and N codes; N's text extends S's text with a leading word.
            /// </summary>
            public struct SouhrnneHlaseni
            {
               /// <summary>
               /// S
               /// </summary>
               public static string Souhrnne_hlaseni { get { return "S"; } }
               /// <summary>
               /// N
               /// </summary>
               public static string Nasledne_souhrnne_hlaseni { get { return "N"; } }

               /// <summary>
               /// Returns the report text for S or N and the empty string for anything else.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "S": return "Souhrnné hlášení";
                        case "N": return "Následné souhrnné hlášení";
                        default: return "";
                    }
                }
            }

            /// <summary>
            /// D and N codes, identical to ZaznamniPovinnost in cFaVydanyDoklad.
            /// </summary>
            public struct ZaznamniPovinnost
            {
               /// <summary>
               /// D
               /// </summary>
               public static string Danovy_doklad { get { return "D"; } }
               /// <summary>
               /// N
               /// </summary>
               public static string Nedanovy_doklad { get { return "N"; } }

               /// <summary>
               /// Returns the document text for D or N and the empty string otherwise.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "D": return "Daňový doklad";
                        case "N": return "Nedaňový doklad";
                        default: return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds the record-keeping lookup for issued documents.
        /// </summary>
        public class cFaVydanyDoklad
        {
            /// <summary>
            /// Empty constructor; the lookup is static.
            /// </summary>
            public cFaVydanyDoklad()
            {
            }

            /// <summary>
            /// Same D and N codes, properties and texts as ZaznamniPovinnost in cFaPrijatyDoklad,
            /// so either struct resolves these codes the same way.
            /// </summary>
            public struct ZaznamniPovinnost
            {
               /// <summary>
               /// D
               /// </summary>
               public static string Danovy_doklad { get { return "D"; } }
               /// <summary>
               /// N
               /// </summary>
               public static string Nedanovy_doklad { get { return "N"; } }

               /// <summary>
               /// Returns the document text for D or N and the empty string for any other input.
               /// </summary>
               public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "D": return "Daňový doklad";
                        case "N": return "Nedaňový doklad";
                        default: return "";
                    }
                }
            }
        }
        public partial class cFMPohyb
        {
            /// <summary>
            /// Empty constructor. The class and TypPohybu are both declared partial, so at compile
            /// time they merge with any other partial declarations of the same names in this
            /// namespace. This declaration of TypPohybu holds only four code properties, Z, V, C
            /// and O, and no VratNazev lookup.
            /// </summary>
            public cFMPohyb()
            {
            }

            public partial struct TypPohybu
            {
               /// <summary>
               /// Z
               /// </summary>
               public static string Zarazovaci { get { return "Z"; } }
               /// <summary>
               /// V
               /// </summary>
               public static string Vyrazovaci { get { return "V"; } }
               /// <summary>
               /// C
               /// </summary>
               public static string Zmena_ceny { get { return "C"; } }
               /// <summary>
               /// O
               /// </summary>
               public static string Ostatni { get { return "O"; } }
            }
        }
    }
}
