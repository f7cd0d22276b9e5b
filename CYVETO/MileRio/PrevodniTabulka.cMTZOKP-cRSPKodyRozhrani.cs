/*
 * Maps short stored codes to readable labels and exposes those codes as named read-only values,
 * grouped by the entity and attribute they describe. Each class nested in PrevodniTabulka holds
 * one or more structs. In most structs, static getter properties return the code strings, and a
 * static VratNazev method maps a code back to its label through a string switch. Nothing is stored
 * between calls, so the members can be used in any order. Matching is exact and case-sensitive,
 * and an unrecognized code, including null, yields an empty string rather than an exception.
 */
namespace CYVETO.MileRio
{
    public partial class PrevodniTabulka
    {
        public partial class cMTZOKP
        {
            public partial struct Stav
            {
                /// <summary>
                /// Accepts the two-letter uppercase codes OT, ZK, OB, VY, CV and RE, and returns
                /// the label written in the matching case. For example, VratNazev("VY") returns
                /// "Vypořádaná". The comparison is whole-string and ordinal, so "vy", "VY " with a
                /// trailing space, or "V" all fall through to the default branch. None of the
                /// labels is empty, so an empty result reliably means the code was not recognized.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    // A C# switch on a string with no null case sends a null argument to the
                    // default branch. VratNazev(null) therefore returns "" here, and the same
                    // holds for every other VratNazev in this file, since all of them are built
                    // this way.
                    switch (zkratka)
                    {
                        case ("OT"):
                        {
                            return "Otevřená";
                        }
                        case ("ZK"):
                        {
                            return "Zkompletovaná";
                        }
                        case ("OB"):
                        {
                            return "Objednaná";
                        }
                        case ("VY"):
                        {
                            return "Vypořádaná";
                        }
                        case ("CV"):
                        {
                            return "Částečně vypořádaná";
                        }
                        case ("RE"):
                        {
                            return "Reklamovaná";
                        }
                        // Returning "" instead of echoing zkratka back means an unknown code is
                        // never passed off as a label. It also means the caller cannot tell a null
                        // input from a misspelled one by the result alone.
                        default :
                        {
                            return "";
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Holds the state codes of cMTZReklamacniList in one struct: two single-letter codes with
        /// their labels.
        /// </summary>
        public class cMTZReklamacniList
        {
            /// <summary>
            /// Stav has only static members, so an instance carries no data. Callers reach the
            /// codes through the type name, as in cMTZReklamacniList.Stav.Zadany.
            /// </summary>
            public struct Stav
            {
                /// <summary>
                /// Each getter returns the same literal on every call and there is no setter.
                /// Comparing a stored value with Stav.Zadany therefore gives the same result as
                /// comparing it with "Z".
                /// </summary>
                public static string Zadany { get { return "Z"; } }
                public static string Vyporadany { get { return "V"; } }
                /// <summary>
                /// The two properties and the two switch cases cover the same codes. As a result,
                /// VratNazev(Stav.Zadany) and VratNazev(Stav.Vyporadany) both return non-empty
                /// labels, and any other input returns "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("Z"):
                        {
                            return "Zadaný";
                        }
                        case ("V"):
                        {
                            return "Vypořádaný";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Groups the WF-related state of cObjednavka in StavWF, using four single-letter codes.
        /// </summary>
        public class cObjednavka
        {
            public struct StavWF
            {
                /// <summary>
                /// The property names and their letters are not aligned alphabetically.
                /// K_predani_do_WF is "P", Nepredana is "N", Schvalena_ve_WF is "S" and Ve_workflow
                /// is "W". Use the properties, not guessed letters, when comparing or storing.
                /// </summary>
                public static string K_predani_do_WF { get { return "P"; } }
                public static string Nepredana { get { return "N"; } }
                public static string Schvalena_ve_WF { get { return "S"; } }
                public static string Ve_workflow { get { return "W"; } }
                /// <summary>
                /// Worked case: VratNazev("W") returns "Ve workflow", while VratNazev("w") returns
                /// "". The same letters mean other things in other structs; for instance, "S" gives
                /// "Archivní" in cOrganizacniStruktura.Stav. A code therefore has to be passed to
                /// the VratNazev of the struct it was taken from.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("P"):
                        {
                            return "K předání do WF";
                        }
                        case ("N"):
                        {
                            return "Nepředaná";
                        }
                        case ("S"):
                        {
                            return "Schválená ve WF";
                        }
                        case ("W"):
                        {
                            return "Ve workflow";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Here the state of cOpatreni uses whole accented words as codes instead of letters.
        /// </summary>
        public class cOpatreni
        {
            public struct Stav
            {
                /// <summary>
                /// Each code is identical to its label. Schvaleno returns "Schváleno", and
                /// VratNazev("Schváleno") returns the same text again.
                /// </summary>
                public static string Navrh { get { return "Návrh"; } }
                public static string Schvaleno { get { return "Schváleno"; } }
                public static string Zamitnuto { get { return "Zamítnuto"; } }
                /// <summary>
                /// Because code and label coincide, this method works as a filter. One of the three
                /// known words comes back unchanged and anything else becomes "". The accents are
                /// part of the match, so "Schvaleno" written without the accent returns "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("Návrh"):
                        {
                            return "Návrh";
                        }
                        case ("Schváleno"):
                        {
                            return "Schváleno";
                        }
                        case ("Zamítnuto"):
                        {
                            return "Zamítnuto";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Describes the state of cOrganizacniStruktura with three single-letter codes.
        /// </summary>
        public class cOrganizacniStruktura
        {
            public struct Stav
            {
                /// <summary>
                /// Archivni is represented by "S", while "A" belongs to Aktualni, so a code cannot
                /// be derived from the first letter of a property name here. Passing "A" to
                /// VratNazev yields "Aktuální", not "Archivní".
                /// </summary>
                public static string Archivni { get { return "S"; } }
                public static string Aktualni { get { return "A"; } }
                public static string Novy { get { return "N"; } }
                /// <summary>
                /// There are three cases and a default. For example, "N" gives "Nový", while an
                /// empty string or null gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("S"):
                        {
                            return "Archivní";
                        }
                        case ("A"):
                        {
                            return "Aktuální";
                        }
                        case ("N"):
                        {
                            return "Nový";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Holds two-character branch codes of cParametr together with their place-name labels.
        /// </summary>
        public class cParametr
        {
            public struct Pobocka
            {
                /// <summary>
                /// The codes are strings, not numbers. The first four carry a leading zero ("01" to
                /// "04"), and the rest run "10" to "12". A value such as 1 has to be formatted as
                /// "01" before it matches.
                /// </summary>
                public static string Praha { get { return "01"; } }
                public static string Plzen { get { return "02"; } }
                public static string Brno { get { return "03"; } }
                public static string Ostrava { get { return "04"; } }
                public static string Hradec_Kralove { get { return "10"; } }
                public static string Usti_nad_Labem { get { return "11"; } }
                public static string Ceske_Budejovice { get { return "12"; } }
                /// <summary>
                /// Worked cases: VratNazev("03") returns "Brno", VratNazev("3") returns "" because
                /// the whole string must match, and VratNazev("05") returns "" because only the
                /// seven listed codes are known. The labels keep their diacritics, for instance
                /// "12" gives "České Budějovice".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("01"):
                        {
                            return "Praha";
                        }
                        case ("02"):
                        {
                            return "Plzeň";
                        }
                        case ("03"):
                        {
                            return "Brno";
                        }
                        case ("04"):
                        {
                            return "Ostrava";
                        }
                        case ("10"):
                        {
                            return "Hradec Králové";
                        }
                        case ("11"):
                        {
                            return "Ústí nad Labem";
                        }
                        case ("12"):
                        {
                            return "České Budějovice";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Defines the scope of a parameter in cParametry as one of three letters.
        /// </summary>
        public class cParametry
        {
            public struct TypParametru
            {
                public static string Vsechna_strediska { get { return "S"; } }
                public static string Uzlova_strediska { get { return "U"; } }
                public static string Konkretni_uzivatel { get { return "Z"; } }
                /// <summary>
                /// These labels end with a full stop, unlike the labels in the other structs of
                /// this file. For example, "Z" returns "Konkrétní uživatel." including the trailing
                /// period, and a caller that adds its own punctuation would double it.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("S"):
                        {
                            return "Všechna střediska.";
                        }
                        case ("U"):
                        {
                            return "Uzlová střediska.";
                        }
                        case ("Z"):
                        {
                            return "Konkrétní uživatel.";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Distinguishes two kinds of person in cPartner by a single letter.
        /// </summary>
        public class cPartner
        {
            public struct TypOsoby
            {
                public static string Pravnicka_osoba { get { return "P"; } }
                public static string Fyzicka_Osoba { get { return "F"; } }
                /// <summary>
                /// Only "P" and "F" are recognized. Lowercase letters or longer strings such as
                /// "PO" return "". The labels are returned exactly as written in the cases.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("P"):
                        {
                            return "Právnická osoba";
                        }
                        case ("F"):
                        {
                            return "Fyzická Osoba";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Collects four independent code sets for cPKDoklad. Several of them reuse the same
        /// letters with different meanings, so each code must be resolved in the struct it belongs
        /// to.
        /// </summary>
        public class cPKDoklad
        {
            /// <summary>
            /// Stav uses N, V, Z and S. None of these letters is unique to this struct; for
            /// example, "V" also appears in StavPokladnihoDokladu.
            /// </summary>
            public struct Stav
            {
                public static string Netisteny { get { return "N"; } }
                public static string Vytisteny { get { return "V"; } }
                public static string Zaknihovan { get { return "Z"; } }
                public static string Stornovan { get { return "S"; } }
                /// <summary>
                /// Worked case: VratNazev("Z") returns "Zaknihován", while VratNazev("P") returns
                /// "" here even though StavPokladnihoDokladu accepts "P".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("N"):
                        {
                            return "Netištěný";
                        }
                        case ("V"):
                        {
                            return "Vytištěný";
                        }
                        case ("Z"):
                        {
                            return "Zaknihován";
                        }
                        case ("S"):
                        {
                            return "Stornován";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
            /// <summary>
            /// StavPokladnihoDokladu lists five states: P, V, E, S and T.
            /// </summary>
            public struct StavPokladnihoDokladu
            {
                public static string Porizeny { get { return "P"; } }
                public static string Vytisteny { get { return "V"; } }
                public static string Exportovany { get { return "E"; } }
                public static string Stornovany { get { return "S"; } }
                /// <summary>
                /// Stornovany and Stornovaci need different letters because a switch cannot repeat
                /// a case label, so they are "S" and "T". VratNazev("T") returns "Stornovací" and
                /// VratNazev("S") returns "Stornovaný".
                /// </summary>
                public static string Stornovaci { get { return "T"; } }
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("P"):
                        {
                            return "Pořízený";
                        }
                        case ("V"):
                        {
                            return "Vytištěný";
                        }
                        case ("E"):
                        {
                            return "Exportovaný";
                        }
                        case ("S"):
                        {
                            return "Stornovaný";
                        }
                        case ("T"):
                        {
                            return "Stornovací";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
            /// <summary>
            /// StavPokladnihoDokladuBezP has the same codes and labels as StavPokladnihoDokladu,
            /// minus "P". It therefore accepts four states instead of five.
            /// </summary>
            public struct StavPokladnihoDokladuBezP
            {
                public static string Vytisteny { get { return "V"; } }
                public static string Exportovany { get { return "E"; } }
                public static string Stornovany { get { return "S"; } }
                public static string Stornovaci { get { return "T"; } }
                /// <summary>
                /// Worked contrast: StavPokladnihoDokladu.VratNazev("P") returns "Pořízený", but
                /// this method returns "" for "P". The other four codes give identical labels in
                /// both structs.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("V"):
                        {
                            return "Vytištěný";
                        }
                        case ("E"):
                        {
                            return "Exportovaný";
                        }
                        case ("S"):
                        {
                            return "Stornovaný";
                        }
                        case ("T"):
                        {
                            return "Stornovací";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
            /// <summary>
            /// ZaznamniPovinnost separates two document kinds with "D" and "N".
            /// </summary>
            public struct ZaznamniPovinnost
            {
                public static string Danovy_doklad { get { return "D"; } }
                public static string Nedanovy_doklad { get { return "N"; } }
                /// <summary>
                /// "D" and "N" each map to one label, and any other value gives "". "N" here has
                /// nothing to do with the "N" of Stav above, since each struct resolves only its
                /// own codes.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("D"):
                        {
                            return "Daňový doklad";
                        }
                        case ("N"):
                        {
                            return "Nedaňový doklad";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Describes cPKOperace with two code sets: the direction of an operation and the level of
        /// a cash desk.
        /// </summary>
        public class cPKOperace
        {
            /// <summary>
            /// TypOperace maps "P" and "V" to two labels. The definition matches
            /// cPoOperace.TypOperace, but the two are separate types and changing one does not
            /// change the other.
            /// </summary>
            public struct TypOperace
            {
                public static string Prijem { get { return "P"; } }
                public static string Vydej { get { return "V"; } }
                /// <summary>
                /// VratNazev("V") returns "Výdej". An unknown value, including an empty string,
                /// returns "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("P"):
                        {
                            return "Příjem";
                        }
                        case ("V"):
                        {
                            return "Výdej";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
            /// <summary>
            /// Four single-letter levels M, R, U and Z, matching cPoOperace.TypPokladny code for
            /// code and label for label.
            /// </summary>
            public struct TypPokladny
            {
                public static string Ministerstvo_financi { get { return "M"; } }
                public static string Reditelstvi { get { return "R"; } }
                public static string Urad { get { return "U"; } }
                public static string Zaroven { get { return "Z"; } }
                /// <summary>
                /// Worked case: VratNazev("R") returns "Ředitelství". The label keeps its leading
                /// accented letter, so code and label differ in their first character for "R" and
                /// "U".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("M"):
                        {
                            return "Ministerstvo financí";
                        }
                        case ("R"):
                        {
                            return "Ředitelství";
                        }
                        case ("U"):
                        {
                            return "Úřad";
                        }
                        case ("Z"):
                        {
                            return "Zároveň";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Holds a currency kind for cPKPokladna, with codes that equal their labels.
        /// </summary>
        public class cPKPokladna
        {
            public struct Mena
            {
                /// <summary>
                /// Both codes are full words, "CZK" and "Valuta", and VratNazev returns them
                /// unchanged.
                /// </summary>
                public static string CZK { get { return "CZK"; } }
                public static string Valuta { get { return "Valuta"; } }
                /// <summary>
                /// Works as a filter, like cOpatreni.Stav.VratNazev. "CZK" and "Valuta" come back
                /// as they are, and any other currency text, such as "EUR" or "czk", returns "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("CZK"):
                        {
                            return "CZK";
                        }
                        case ("Valuta"):
                        {
                            return "Valuta";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Distinguishes an invoice amount from a retained amount for cPlatba, using digit strings.
        /// </summary>
        public class cPlatba
        {
            public struct Zadrzne
            {
                /// <summary>
                /// The codes are the strings "0" and "1", not integers. A numeric value has to be
                /// converted to its string form before lookup.
                /// </summary>
                public static string Faktura { get { return "0"; } }
                public static string Zadrzne_1 { get { return "1"; } }
                /// <summary>
                /// Worked cases: VratNazev("1") returns "zádržné" and VratNazev("0") returns
                /// "faktura". The labels here start with a lowercase letter, unlike most labels in
                /// this file, and "01" or "2" return "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("0"):
                        {
                            return "faktura";
                        }
                        case ("1"):
                        {
                            return "zádržné";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Describes cPokladna with two code sets: the rank of the cash desk and how it is
        /// transferred.
        /// </summary>
        public class cPokladna
        {
            public struct TypPokladny
            {
                public static string Hlavni { get { return "H"; } }
                public static string Vedlejsi { get { return "V"; } }
                /// <summary>
                /// "H" and "V" each give one label, and anything else gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("H"):
                        {
                            return "Hlavní";
                        }
                        case ("V"):
                        {
                            return "Vedlejší";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
            /// <summary>
            /// TypPrenosu: the PU property returns the single letter "P", while the matching label
            /// is the two-character "PÚ". The code and the label therefore cannot be swapped for
            /// one another.
            /// </summary>
            public struct TypPrenosu
            {
                public static string PU { get { return "P"; } }
                public static string Neprenaset { get { return "N"; } }
                /// <summary>
                /// Worked case: VratNazev("P") returns "PÚ", and VratNazev("PÚ") returns "" because
                /// the label is not itself a code.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("P"):
                        {
                            return "PÚ";
                        }
                        case ("N"):
                        {
                            return "Nepřenášet";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// cPoOperace repeats the operation and cash-desk code sets of cPKOperace and adds a
        /// settlement code set, Uhrada.
        /// </summary>
        public class cPoOperace
        {
            public struct TypOperace
            {
                public static string Prijem { get { return "P"; } }
                public static string Vydej { get { return "V"; } }
                /// <summary>
                /// Same mapping as cPKOperace.TypOperace.VratNazev: "P" and "V" are recognized, and
                /// every other input gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("P"):
                        {
                            return "Příjem";
                        }
                        case ("V"):
                        {
                            return "Výdej";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
            /// <summary>
            /// Identical in codes and labels to cPKOperace.TypPokladny, but declared separately, so
            /// edits to one do not propagate to the other.
            /// </summary>
            public struct TypPokladny
            {
                public static string Ministerstvo_financi { get { return "M"; } }
                public static string Reditelstvi { get { return "R"; } }
                public static string Urad { get { return "U"; } }
                public static string Zaroven { get { return "Z"; } }
                /// <summary>
                /// "M", "R", "U" and "Z" are the only accepted codes; for example, "Z" returns
                /// "Zároveň".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("M"):
                        {
                            return "Ministerstvo financí";
                        }
                        case ("R"):
                        {
                            return "Ředitelství";
                        }
                        case ("U"):
                        {
                            return "Úřad";
                        }
                        case ("Z"):
                        {
                            return "Zároveň";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
            /// <summary>
            /// Uhrada uses B, P and Z. Its "Z" has the same label, "Zároveň", as the "Z" of
            /// TypPokladny.
            /// </summary>
            public struct Uhrada
            {
                public static string Banka { get { return "B"; } }
                public static string Pokladna { get { return "P"; } }
                public static string Zaroven { get { return "Z"; } }
                /// <summary>
                /// Worked case: VratNazev("B") returns "Banka". The "P" here gives "Pokladna",
                /// unlike the "P" of TypOperace, which gives "Příjem".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("B"):
                        {
                            return "Banka";
                        }
                        case ("P"):
                        {
                            return "Pokladna";
                        }
                        case ("Z"):
                        {
                            return "Zároveň";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Lists the access kinds of cPravo as single letters.
        /// </summary>
        public class cPravo
        {
            public struct TypPristupu
            {
                /// <summary>
                /// The letters are R, E, D and W. Zakazano uses "D" and Zapis uses "W", so the
                /// letter does not follow the first letter of the property name.
                /// </summary>
                public static string Cteni { get { return "R"; } }
                public static string Spousteni { get { return "E"; } }
                public static string Zakazano { get { return "D"; } }
                public static string Zapis { get { return "W"; } }
                /// <summary>
                /// Worked case: VratNazev("D") returns "Zakázáno". Any combination of letters, such
                /// as "RW", returns "" because each call resolves exactly one code.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("R"):
                        {
                            return "Čtení";
                        }
                        case ("E"):
                        {
                            return "Spouštění";
                        }
                        case ("D"):
                        {
                            return "Zakázáno";
                        }
                        case ("W"):
                        {
                            return "Zápis";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Names the days of the week for cProjekt with two-letter codes.
        /// </summary>
        public class cProjekt
        {
            public struct Den
            {
                /// <summary>
                /// The codes are unaccented uppercase pairs from "PO" to "NE", while the labels
                /// carry full diacritics.
                /// </summary>
                public static string Pondeli { get { return "PO"; } }
                public static string Utery { get { return "UT"; } }
                public static string Streda { get { return "ST"; } }
                public static string Ctvrtek { get { return "CT"; } }
                public static string Patek { get { return "PA"; } }
                public static string Sobota { get { return "SO"; } }
                public static string Nedele { get { return "NE"; } }
                /// <summary>
                /// Worked cases: VratNazev("CT") returns "Čtvrtek", but "ČT" with an accented first
                /// letter returns "" because it matches no case. The seven cases cover the seven
                /// properties one to one.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("PO"):
                        {
                            return "Pondělí";
                        }
                        case ("UT"):
                        {
                            return "Úterý";
                        }
                        case ("ST"):
                        {
                            return "Středa";
                        }
                        case ("CT"):
                        {
                            return "Čtvrtek";
                        }
                        case ("PA"):
                        {
                            return "Pátek";
                        }
                        case ("SO"):
                        {
                            return "Sobota";
                        }
                        case ("NE"):
                        {
                            return "Neděle";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Describes who may use a cRDDatovyZdroj source, with three single-letter codes.
        /// </summary>
        public class cRDDatovyZdroj
        {
            public struct Dispozice
            {
                /// <summary>
                /// The property names contain double underscores as they stand.
                /// Verejna__pro_editaci returns "E" and Verejna__pro_kopirovani returns "C"; their
                /// labels contain a spaced hyphen.
                /// </summary>
                public static string Verejna__pro_editaci { get { return "E"; } }
                public static string Verejna__pro_kopirovani { get { return "C"; } }
                public static string Soukroma { get { return "P"; } }
                /// <summary>
                /// Worked case: VratNazev("C") returns "Veřejná - pro kopírování". "P" gives
                /// "Soukromá", and any other letter gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("E"):
                        {
                            return "Veřejná - pro editaci";
                        }
                        case ("C"):
                        {
                            return "Veřejná - pro kopírování";
                        }
                        case ("P"):
                        {
                            return "Soukromá";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Provides two code sets for cRozvaha: the side of an item and its sign.
        /// </summary>
        public class cRozvaha
        {
            public struct Druh
            {
                public static string Aktivni { get { return "A"; } }
                public static string Pasivni { get { return "P"; } }
                /// <summary>
                /// "A" and "P" are recognized. The "P" here returns "Pasivní", a meaning unrelated
                /// to the "P" codes of other structs.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("A"):
                        {
                            return "Aktivní";
                        }
                        case ("P"):
                        {
                            return "Pasivní";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
            /// <summary>
            /// Znamenko uses the single characters "-" and "+" as its codes, and returns the words
            /// "minus" and "plus".
            /// </summary>
            public struct Znamenko
            {
                public static string Minus { get { return "-"; } }
                public static string Plus { get { return "+"; } }
                /// <summary>
                /// Only a one-character string matches. Inputs such as "+1", " -" or a typographic
                /// dash return "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("-"):
                        {
                            return "minus";
                        }
                        case ("+"):
                        {
                            return "plus";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Describes cRozZaznam with a record form and a state. Both sets are defined identically
        /// in cRPZaznam.
        /// </summary>
        public class cRozZaznam
        {
            public struct FormaZaznamu
            {
                public static string Individualni { get { return "I"; } }
                public static string Limitni { get { return "L"; } }
                /// <summary>
                /// "I" gives "Individuální" and "L" gives "Limitní". The same pair is accepted by
                /// cRPZaznam.Forma.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("I"):
                        {
                            return "Individuální";
                        }
                        case ("L"):
                        {
                            return "Limitní";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
            /// <summary>
            /// The four states V, S, Z and U match cRPZaznam.Stav code for code and label for
            /// label, but the two structs are separate types.
            /// </summary>
            public struct Stav
            {
                public static string Vystaveny { get { return "V"; } }
                public static string Schvaleny { get { return "S"; } }
                public static string Zamitnuty { get { return "Z"; } }
                public static string Ukonceny { get { return "U"; } }
                /// <summary>
                /// Worked case: VratNazev("U") returns "Ukončený". A lowercase "u" or a longer
                /// string returns "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("V"):
                        {
                            return "Vystavený";
                        }
                        case ("S"):
                        {
                            return "Schválený";
                        }
                        case ("Z"):
                        {
                            return "Zamítnutý";
                        }
                        case ("U"):
                        {
                            return "Ukončený";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Holds the state of cRPOpatreniDefinice with single letters, unlike cOpatreni.Stav, which
        /// uses whole words.
        /// </summary>
        public class cRPOpatreniDefinice
        {
            public struct Stav
            {
                public static string Navrh { get { return "N"; } }
                /// <summary>
                /// Opatreni is the code "S", and its label is "Opatření", not an approval wording.
                /// </summary>
                public static string Opatreni { get { return "S"; } }
                public static string Zamitnuto { get { return "Z"; } }
                /// <summary>
                /// Worked contrast: cOpatreni.Stav.Navrh is "Návrh", and passing that here returns
                /// "" because this switch only knows "N", "S" and "Z". Codes from the two state
                /// sets cannot be mixed.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("N"):
                        {
                            return "Návrh";
                        }
                        case ("S"):
                        {
                            return "Opatření";
                        }
                        case ("Z"):
                        {
                            return "Zamítnuto";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Defines how a cRPTypRozUctu account relates to the budget classification, with three
        /// letters.
        /// </summary>
        public class cRPTypRozUctu
        {
            public struct TypRozpSkladby
            {
                /// <summary>
                /// Paragraf_a_Polozka is "O" and Polozka is "P", so the combined variant does not
                /// start with the letter of either word.
                /// </summary>
                public static string Paragraf_a_Polozka { get { return "O"; } }
                public static string Polozka { get { return "P"; } }
                public static string Nedodrzuje { get { return "N"; } }
                /// <summary>
                /// Worked case: VratNazev("O") returns "Paragraf a Položka" and VratNazev("N")
                /// returns "Nedodržuje". Any other letter returns "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("O"):
                        {
                            return "Paragraf a Položka";
                        }
                        case ("P"):
                        {
                            return "Položka";
                        }
                        case ("N"):
                        {
                            return "Nedodržuje";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Describes cRPZaznam with three code sets: form, character and state.
        /// </summary>
        public class cRPZaznam
        {
            public struct Forma
            {
                public static string Individualni { get { return "I"; } }
                public static string Limitni { get { return "L"; } }
                /// <summary>
                /// Same codes and labels as cRozZaznam.FormaZaznamu: "I" and "L", with "" for
                /// anything else.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("I"):
                        {
                            return "Individuální";
                        }
                        case ("L"):
                        {
                            return "Limitní";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
            /// <summary>
            /// Charakter: "V" gives "Výdajový" and "P" gives "Příjmový". The same letters have
            /// other meanings in Stav, where "V" means "Vystavený".
            /// </summary>
            public struct Charakter
            {
                public static string Vydajovy { get { return "V"; } }
                public static string Prijmovy { get { return "P"; } }
                /// <summary>
                /// Returns one of two labels or "". The result depends only on the letter, so the
                /// caller must already know that the value is a Charakter code.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("V"):
                        {
                            return "Výdajový";
                        }
                        case ("P"):
                        {
                            return "Příjmový";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
            /// <summary>
            /// The same four states as cRozZaznam.Stav, kept as a separate type.
            /// </summary>
            public struct Stav
            {
                public static string Vystaveny { get { return "V"; } }
                public static string Schvaleny { get { return "S"; } }
                public static string Zamitnuty { get { return "Z"; } }
                public static string Ukonceny { get { return "U"; } }
                /// <summary>
                /// Worked case: VratNazev("Z") returns "Zamítnutý". Each of the four properties
                /// maps back to a non-empty label through this switch.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("V"):
                        {
                            return "Vystavený";
                        }
                        case ("S"):
                        {
                            return "Schválený";
                        }
                        case ("Z"):
                        {
                            return "Zamítnutý";
                        }
                        case ("U"):
                        {
                            return "Ukončený";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Distinguishes three kinds of descriptive text for cRSPDimenzePopis.
        /// </summary>
        public class cRSPDimenzePopis
        {
            public struct PopisTyp
            {
                public static string Nazev { get { return "N"; } }
                public static string Popis { get { return "P"; } }
                public static string Popis_dlouhy { get { return "D"; } }
                /// <summary>
                /// "N", "P" and "D" give "Název", "Popis" and "Popis dlouhý"; every other value
                /// gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("N"):
                        {
                            return "Název";
                        }
                        case ("P"):
                        {
                            return "Popis";
                        }
                        case ("D"):
                        {
                            return "Popis dlouhý";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Tracks the processing status of a cRSPInboxDavka batch with single-digit string codes.
        /// </summary>
        public class cRSPInboxDavka
        {
            public struct DavkaStatusIISSP
            {
                /// <summary>
                /// The codes are "0", "1", "2", "8" and "9". The digits in between belong to no
                /// status here.
                /// </summary>
                public static string Zpracovani_davky_inicializovano { get { return "0"; } }
                public static string Davka_zarazena_do_fronty_zpracovani { get { return "1"; } }
                public static string Zpracovani_davky_zahajeno { get { return "2"; } }
                public static string Zpracovani_davky_ukonceno { get { return "8"; } }
                public static string Zpracovani_davky_ukonceno_s_chybou { get { return "9"; } }
                /// <summary>
                /// Worked cases: VratNazev("8") returns "Zpracování dávky ukončeno" and
                /// VratNazev("9") returns the variant ending in "s chybou". Any of "3" to "7"
                /// returns "". A status held as a number must first be turned into its string form,
                /// such as 9 into "9".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("0"):
                        {
                            return "Zpracování dávky inicializováno";
                        }
                        case ("1"):
                        {
                            return "Dávka zařazena do fronty zpracování";
                        }
                        case ("2"):
                        {
                            return "Zpracování dávky zahájeno";
                        }
                        case ("8"):
                        {
                            return "Zpracování dávky ukončeno";
                        }
                        case ("9"):
                        {
                            return "Zpracování dávky ukončeno s chybou";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Lists three algorithm kinds for cRSPKodyAlgoritmus, with non-consecutive digit codes.
        /// </summary>
        public class cRSPKodyAlgoritmus
        {
            public struct Typ
            {
                public static string Algoritmus_pro_zavazne_parametry { get { return "1"; } }
                public static string Algoritmus_pro_prurezove_ukazatele { get { return "4"; } }
                public static string Algoritmus_pro_specificke_ukazatele { get { return "5"; } }
                /// <summary>
                /// Only "1", "4" and "5" are known, so VratNazev("2") and VratNazev("3") return "",
                /// even though they fall inside the range of the known codes.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("1"):
                        {
                            return "Algoritmus pro závazné parametry";
                        }
                        case ("4"):
                        {
                            return "Algoritmus pro průřezové ukazatele";
                        }
                        case ("5"):
                        {
                            return "Algoritmus pro specifické ukazatele";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Encodes a yes/no flag for cRSPKodyAlgoritmusRadek as "0" and "1".
        /// </summary>
        public class cRSPKodyAlgoritmusRadek
        {
            public struct Negace
            {
                public static string Ne { get { return "0"; } }
                public static string Ano { get { return "1"; } }
                /// <summary>
                /// "0" gives "Ne" and "1" gives "Ano". cRSPKodyKapitolaFazeRozpoctova.Aktualni
                /// returns the same labels for "N" and "A" instead, so "N" returns "" here and "1"
                /// returns "" there.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("0"):
                        {
                            return "Ne";
                        }
                        case ("1"):
                        {
                            return "Ano";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Describes cRSPKodyCORPrvek with a hierarchy level and a binding flag, both as digit
        /// strings.
        /// </summary>
        public class cRSPKodyCORPrvek
        {
            public struct Druh
            {
                /// <summary>
                /// The levels run "1" Blok, "2" Okruh, "3" Mnozina, "4" Podmnozina, "5" Prvek, in
                /// increasing order.
                /// </summary>
                public static string Blok { get { return "1"; } }
                public static string Okruh { get { return "2"; } }
                public static string Mnozina { get { return "3"; } }
                public static string Podmnozina { get { return "4"; } }
                public static string Prvek { get { return "5"; } }
                /// <summary>
                /// Worked case: VratNazev("4") returns "Podmnožina". The digits must come as
                /// strings, and "0" or "6" return "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("1"):
                        {
                            return "Blok";
                        }
                        case ("2"):
                        {
                            return "Okruh";
                        }
                        case ("3"):
                        {
                            return "Množina";
                        }
                        case ("4"):
                        {
                            return "Podmnožina";
                        }
                        case ("5"):
                        {
                            return "Prvek";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
            /// <summary>
            /// Here the binding flag uses "1" for binding and "2" for non-binding.
            /// </summary>
            public struct Zavaznost
            {
                public static string Je_zavazny_jako_specificky_ukazatel { get { return "1"; } }
                public static string Neni_zavazny_jako_specificky_ukazatel { get { return "2"; } }
                /// <summary>
                /// VratNazev("2") returns the non-binding label, but "0" returns "".
                /// cRSPKodyPrijmovyPrvek.Zavaznost uses "0" for the same label, so the two flags
                /// are not interchangeable.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("1"):
                        {
                            return "Je závazný jako specifický ukazatel";
                        }
                        case ("2"):
                        {
                            return "Není závazný jako specifický ukazatel";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Numbers the levels of cRSPKodyDruhoveTrideni from "0" to "5".
        /// </summary>
        public class cRSPKodyDruhoveTrideni
        {
            public struct Uroven
            {
                public static string Root { get { return "0"; } }
                public static string Trida { get { return "1"; } }
                public static string Seskupeni_polozek { get { return "2"; } }
                public static string Podseskupeni_polozek { get { return "3"; } }
                public static string Polozka { get { return "4"; } }
                public static string Analytika { get { return "5"; } }
                /// <summary>
                /// Worked contrast: "0" gives "Root" here, while cRSPKodyOdvetvoveTrideni.Uroven
                /// starts at "1" and returns "" for "0". "4" gives "Položka" here and "Paragraf"
                /// there.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("0"):
                        {
                            return "Root";
                        }
                        case ("1"):
                        {
                            return "Třída";
                        }
                        case ("2"):
                        {
                            return "Seskupení položek";
                        }
                        case ("3"):
                        {
                            return "Podseskupení položek";
                        }
                        case ("4"):
                        {
                            return "Položka";
                        }
                        case ("5"):
                        {
                            return "Analytika";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Describes cRSPKodyInboxDavkaTyp with two code sets: the source application and the
        /// direction of the batch.
        /// </summary>
        public class cRSPKodyInboxDavkaTyp
        {
            public struct Aplikace
            {
                public static string AvisMe { get { return "A"; } }
                public static string EDS_SMVS { get { return "E"; } }
                /// <summary>
                /// "A" and "E" are the only accepted letters. The "E" label contains a slash, and
                /// any other input returns "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("A"):
                        {
                            return "AvisMe";
                        }
                        case ("E"):
                        {
                            return "EDS/SMVS";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
            /// <summary>
            /// DavkaTyp: "P" marks a request for data and "D" marks data being sent.
            /// </summary>
            public struct DavkaTyp
            {
                public static string Pozadavek_na_data_z_IISSP { get { return "P"; } }
                public static string Data_do_IISSP { get { return "D"; } }
                /// <summary>
                /// Worked case: VratNazev("D") returns "Data do IISSP". The "P" here has no
                /// relation to the Aplikace codes above.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("P"):
                        {
                            return "Požadavek na data z IISSP";
                        }
                        case ("D"):
                        {
                            return "Data do IISSP";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Holds two code sets for cRSPKodyKapitolaFazeRozpoctova: a current flag and a status.
        /// </summary>
        public class cRSPKodyKapitolaFazeRozpoctova
        {
            public struct Aktualni
            {
                public static string Ano { get { return "A"; } }
                public static string Ne { get { return "N"; } }
                /// <summary>
                /// "A" gives "Ano" and "N" gives "Ne". Digit flags such as "1", used by
                /// cRSPKodyAlgoritmusRadek.Negace, return "" here.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("A"):
                        {
                            return "Ano";
                        }
                        case ("N"):
                        {
                            return "Ne";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
            /// <summary>
            /// Status has three letters: O, M and U.
            /// </summary>
            public struct Status
            {
                public static string Otevrena { get { return "O"; } }
                public static string Mix { get { return "M"; } }
                public static string Uzavrena { get { return "U"; } }
                /// <summary>
                /// Worked case: VratNazev("M") returns "Mix" and VratNazev("U") returns "Uzavřená".
                /// Any other letter returns "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("O"):
                        {
                            return "Otevřená";
                        }
                        case ("M"):
                        {
                            return "Mix";
                        }
                        case ("U"):
                        {
                            return "Uzavřená";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Numbers the levels of cRSPKodyOdvetvoveTrideni from "1" to "5", with no level "0".
        /// </summary>
        public class cRSPKodyOdvetvoveTrideni
        {
            public struct Uroven
            {
                public static string Skupina { get { return "1"; } }
                public static string Oddil { get { return "2"; } }
                public static string Pododdil { get { return "3"; } }
                public static string Paragraf { get { return "4"; } }
                public static string Analytika { get { return "5"; } }
                /// <summary>
                /// VratNazev("4") returns "Paragraf" and "5" returns "Analytika". Inputs "0" and
                /// "6" return "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("1"):
                        {
                            return "Skupina";
                        }
                        case ("2"):
                        {
                            return "Oddíl";
                        }
                        case ("3"):
                        {
                            return "Pododdíl";
                        }
                        case ("4"):
                        {
                            return "Paragraf";
                        }
                        case ("5"):
                        {
                            return "Analytika";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Marks a cRSPKodyPozadavekNad request with "G" or "L".
        /// </summary>
        public class cRSPKodyPozadavekNad
        {
            public struct Typ
            {
                public static string Globalni { get { return "G"; } }
                public static string Lokalni { get { return "L"; } }
                /// <summary>
                /// Two cases only. Lowercase letters and whole words return "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("G"):
                        {
                            return "Globální";
                        }
                        case ("L"):
                        {
                            return "Lokální";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Describes cRSPKodyPrijmovyPrvek with three hierarchy levels and a binding flag.
        /// </summary>
        public class cRSPKodyPrijmovyPrvek
        {
            public struct Druh
            {
                public static string Prijmovy_blok { get { return "1"; } }
                public static string Prijmovy_okruh { get { return "2"; } }
                public static string Mnozina_prijmovych_prvku { get { return "3"; } }
                /// <summary>
                /// Only "1", "2" and "3" are recognized. "4", which is a valid level in
                /// cRSPKodyCORPrvek.Druh, returns "" here.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("1"):
                        {
                            return "Příjmový blok";
                        }
                        case ("2"):
                        {
                            return "Příjmový okruh";
                        }
                        case ("3"):
                        {
                            return "Množina příjmových prvků";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
            /// <summary>
            /// This flag uses "0" for non-binding, unlike the "2" used by cRSPKodyCORPrvek and
            /// cRSPKodyPVSPrvek.
            /// </summary>
            public struct Zavaznost
            {
                public static string Je_zavazny_jako_specificky_ukazatel { get { return "1"; } }
                public static string Neni_zavazny_jako_specificky_ukazatel { get { return "0"; } }
                /// <summary>
                /// Worked case: VratNazev("0") returns "Není závazný jako specifický ukazatel",
                /// while VratNazev("2") returns "". A stored flag must be resolved against the
                /// struct of the element it came from.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("1"):
                        {
                            return "Je závazný jako specifický ukazatel";
                        }
                        case ("0"):
                        {
                            return "Není závazný jako specifický ukazatel";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Describes cRSPKodyPVSPrvek with three code sets: level, character and binding flag.
        /// </summary>
        public class cRSPKodyPVSPrvek
        {
            /// <summary>
            /// The properties and cases list the levels in the order 1, 3, 2, 4. The switch matches
            /// by value, so the order does not affect results. There is no "5", so VratNazev("5")
            /// returns "" here while cRSPKodyCORPrvek.Druh returns "Prvek".
            /// </summary>
            public struct Druh
            {
                public static string Blok { get { return "1"; } }
                public static string Mnozina { get { return "3"; } }
                public static string Okruh { get { return "2"; } }
                public static string Podmnozina { get { return "4"; } }
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("1"):
                        {
                            return "Blok";
                        }
                        case ("3"):
                        {
                            return "Množina";
                        }
                        case ("2"):
                        {
                            return "Okruh";
                        }
                        case ("4"):
                        {
                            return "Podmnožina";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
            /// <summary>
            /// "P" gives "Příjmy" and "V" gives "Výdaje"; this is the same letter pairing as
            /// cRPZaznam.Charakter, though with different label wording.
            /// </summary>
            public struct Charakter
            {
                public static string Prijmy { get { return "P"; } }
                public static string Vydaje { get { return "V"; } }
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("P"):
                        {
                            return "Příjmy";
                        }
                        case ("V"):
                        {
                            return "Výdaje";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
            /// <summary>
            /// Same codes as cRSPKodyCORPrvek.Zavaznost: "1" is binding, "2" is non-binding, and
            /// "0" returns "".
            /// </summary>
            public struct Zavaznost
            {
                public static string Je_zavazny_jako_specificky_ukazatel { get { return "1"; } }
                public static string Neni_zavazny_jako_specificky_ukazatel { get { return "2"; } }
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case ("1"):
                        {
                            return "Je závazný jako specifický ukazatel";
                        }
                        case ("2"):
                        {
                            return "Není závazný jako specifický ukazatel";
                        }
                        default :
                        {
                            return "";
                        }
                    }
                }
            }
        }
        public partial class cRSPKodyRozhrani
        {
            public partial struct ExterniSystem
            {
                /// <summary>
                /// ExterniSystem supplies two five-letter codes that share their first three
                /// letters. Comparisons must use the full string; a prefix check on "RIS" would
                /// match both.
                /// </summary>
                public static string Realizace_rozpoctu { get { return "RISRE"; } }
                public static string Priprava_rozpoctu { get { return "RISPR"; } }
            }

        }

    }
}
