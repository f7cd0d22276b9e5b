/*
 * Static lookup tables for stored codes, grouped as nested structs inside classes of
 * PrevodniTabulka. In each struct, static properties return the short code string to store, and a
 * VratNazev method maps a stored code back to a label, usually Czech display text. Nothing holds
 * state: every getter returns a literal and every VratNazev is a single switch that falls back to
 * an empty string, so calls can come in any order. The same code string often means different
 * things in different structs ("N", "O", "P", "Z" recur), so a stored value must be decoded by the
 * struct whose property produced it.
 */
namespace CYVETO.MileRio
{
    public partial class PrevodniTabulka
    {
        public partial class cRTVykazFINXmlArchiv
        {
            public partial struct CastVykazu
            {
                /// <summary>
                /// There is no backing field. The getter returns a literal, so every read yields
                /// the same text and nothing at run time can reassign it; changing a code means
                /// editing this literal and the matching case in VratNazev together.
                /// </summary>
                public static string III_Rekapitulace_prijmu_vydaju_financovani_a_jejich_konsolidace
                {
                    get
                    {
                        return "RekapitulacePrijmyVydaje";
                    }
                }

                /// <summary>
                /// Code for section IV; VratNazev("UctyBankovniStavyAObraty") returns the heading
                /// beginning "IV.".
                /// </summary>
                public static string IV_Stavy_a_obraty_na_bankovnich_uctech
                {
                    get
                    {
                        return "UctyBankovniStavyAObraty";
                    }
                }

                /// <summary>
                /// Code for section V. It shares the "UctyBankovni" prefix with sections IV and X,
                /// but the switch compares whole strings, so prefixes never collide.
                /// </summary>
                public static string V_Bankovni_ucty_fondu_organizacnich_slozek_statu
                {
                    get
                    {
                        return "UctyBankovniFondyOSS";
                    }
                }

                /// <summary>
                /// This is the only section here whose code and heading are the same word.
                /// VratNazev("Rekapitulace") returns "Rekapitulace" unchanged, with no Roman
                /// numeral in front.
                /// </summary>
                public static string Rekapitulace
                {
                    get
                    {
                        return "Rekapitulace";
                    }
                }

                /// <summary>
                /// Code for section VI. The code puts the noun first ("JednotkyZaznamoveVybrane"),
                /// so it is not a direct squeeze of the property name.
                /// </summary>
                public static string VI_Vybrane_zaznamove_jednotky
                {
                    get
                    {
                        return "JednotkyZaznamoveVybrane";
                    }
                }

                /// <summary>
                /// Code for section VII. In VratNazev its heading starts "VII." followed by two
                /// spaces, so code that matches on heading text must allow for that spacing.
                /// </summary>
                public static string VII__Zavazne_ukazatele_statniho_rozpoczu_a_dalsi_analyticke_udaje
                {
                    get
                    {
                        return "UkazateleZavazneStatniRozpocet";
                    }
                }

                /// <summary>
                /// Code for section VIII, decoded to the heading that begins "VIII.".
                /// </summary>
                public static string VIII_Vydaje_na_financovani_programu
                {
                    get
                    {
                        return "VydajeFinancovaniProgramu";
                    }
                }

                /// <summary>
                /// Code for section IX; a long property name maps to a short three-word code.
                /// </summary>
                public static string IX_Transfery_a_pujcky_poskytnute_verejnym_rozpoctum_uzemni_urovne
                {
                    get
                    {
                        return "TransferyPujckyPoskytnute";
                    }
                }

                /// <summary>
                /// The longest property name maps to the short code "UctyBankovniOSSStavyAObraty".
                /// Only the code is stored, and VratNazev turns it into the full heading,
                /// parentheses included.
                /// </summary>
                public static string X_Stavy_a_obraty_na_bankovnich_uctech_organizacnich_slozek_statu_pravnickych_osob_ktere_maji_vztah_ke_statni_pokladne_a_statnich_fondu_vedenych_v_jinych_bankach_mimo_CNB
                {
                    get
                    {
                        return "UctyBankovniOSSStavyAObraty";
                    }
                }

                /// <summary>
                /// Code for section XI. VratNazev("PrijmyEU") returns the heading beginning "XI.".
                /// </summary>
                public static string XI_Prijmy_z_rozpoctu_EU_a_souvisejici_prijmy_v_cleneni_podle_nastroje_a_zdroje_financovani
                {
                    get
                    {
                        return "PrijmyEU";
                    }
                }

                /// <summary>
                /// Code for section XII. It pairs with PrijmyEU above, and both codes end in "EU".
                /// </summary>
                public static string XII_Vydaje_spolufinancovane_z_rozpoctu_EU_a_souvisejici_vydaje_v_cleneni_podle_nastroje_a_zdroje_financovani
                {
                    get
                    {
                        return "VydajeEU";
                    }
                }

                /// <summary>
                /// Code for section XV; VratNazev("ZdrojeRezervniFondOSS") returns the heading
                /// beginning "XV.".
                /// </summary>
                public static string XV_Prehled_o_zdrojich_rezervniho_fondu_OSS__a_nakladani_stemito_prostredky
                {
                    get
                    {
                        return "ZdrojeRezervniFondOSS";
                    }
                }

                /// <summary>
                /// Maps a section code to its heading with a case-sensitive string switch. Example:
                /// VratNazev("PrijmyEU") returns the "XI." heading, while "prijmyeu", null or any
                /// code not listed reaches the final return and yields an empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        // The first two cases take codes written out here as literals rather than
                        // read through one of the properties above, giving headings I. and II.;
                        // callers passing them must spell them exactly.
                        case "PrijmyRozpoctove":
                            return "I. Rozpočtové příjmy";
                        case "VydajeRozpoctove":
                            return "II. Rozpočtové výdaje a financování";
                        case "RekapitulacePrijmyVydaje":
                            return "III. Rekapitulace příjmů, výdajů, financování a jejich konsolidace";
                        case "UctyBankovniStavyAObraty":
                            return "IV. Stavy a obraty na bankovních účtech";
                        case "UctyBankovniFondyOSS":
                            return "V. Bankovní účty fondů organizačních složek státu";
                        // The heading for this case has no numeral prefix, unlike every other case
                        // in this switch.
                        case "Rekapitulace":
                            return "Rekapitulace";
                        case "JednotkyZaznamoveVybrane":
                            return "VI. Vybrané záznamové jednotky";
                        case "UkazateleZavazneStatniRozpocet":
                            return "VII.  Závazné ukazatele státního rozpočžu a další analytické údaje";
                        case "VydajeFinancovaniProgramu":
                            return "VIII. Výdaje na financování programů";
                        case "TransferyPujckyPoskytnute":
                            return "IX. Transfery a půjčky poskytnuté veřejným rozpočtům územní úrovně";
                        case "UctyBankovniOSSStavyAObraty":
                            return "X. Stavy a obraty na bankovních účtech organizačních složek státu, právnických osob, které mají vztah ke státní pokladně a státních fondů vedených v jiných bankách (mimo ČNB)";
                        case "PrijmyEU":
                            return "XI. Příjmy z rozpočtu EU a související příjmy v členění podle nástroje a zdroje financování";
                        case "VydajeEU":
                            return "XII. Výdaje spolufinancované z rozpočtu EU a související výdaje v členění podle nástroje a zdroje financování";
                        case "ZdrojeRezervniFondOSS":
                            return "XV. Přehled o zdrojích rezervního fondu OSS  a nakládání stěmito prostředky";
                    }
                    // Reached for any unmatched input, including null and the empty string.
                    // Callers get a blank label instead of an exception, so an unknown code shows
                    // up as empty text rather than as an error.
                    return "";
                }
            }

            /// <summary>
            /// Indicator kinds stored as lowercase one-word codes. Unlike most VratNazev methods in
            /// this document, this one returns the name of the matching property, not a Czech
            /// label.
            /// </summary>
            public struct TypUkazatele
            {
                /// <summary>
                /// Returns the lowercase code "prijmy"; VratNazev turns it back into
                /// "UkazateleSpecifickePrijmy".
                /// </summary>
                public static string UkazateleSpecifickePrijmy
                {
                    get
                    {
                        return "prijmy";
                    }
                }

                public static string UkazateleSpecifickeVydaje
                {
                    get
                    {
                        return "vydaje";
                    }
                }

                /// <summary>
                /// Returns "prurezove". Example: VratNazev(UkazatelePrurezove) gives
                /// "UkazatelePrurezove", the property's own name.
                /// </summary>
                public static string UkazatelePrurezove
                {
                    get
                    {
                        return "prurezove";
                    }
                }

                /// <summary>
                /// Returns "zavazne", which VratNazev maps to "UdajeZavazneDalsi". The Udaje
                /// properties differ from the Ukazatele ones only in their name prefix; their codes
                /// are plain words like the others.
                /// </summary>
                public static string UdajeZavazneDalsi
                {
                    get
                    {
                        return "zavazne";
                    }
                }

                public static string UdajeAnalytickeDalsi
                {
                    get
                    {
                        return "analyticke";
                    }
                }

                /// <summary>
                /// Inverse of the five properties: each code comes back as the name of the property
                /// that produces it, e.g. "vydaje" gives "UkazateleSpecifickeVydaje". The match is
                /// case-sensitive, so "Vydaje" gives the empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "prijmy":
                            return "UkazateleSpecifickePrijmy";
                        case "vydaje":
                            return "UkazateleSpecifickeVydaje";
                        case "prurezove":
                            return "UkazatelePrurezove";
                        case "zavazne":
                            return "UdajeZavazneDalsi";
                        case "analyticke":
                            return "UdajeAnalytickeDalsi";
                    }
                    // Any other code, null included, falls through to here and yields an empty
                    // string.
                    return "";
                }
            }
        }

        /// <summary>
        /// Code tables for a report header: signing flag, sending state and report form. The
        /// constructor is empty and the nested structs are used only through their static members,
        /// so an instance holds no data.
        /// </summary>
        public class cRTVykazHlavickaXmlArchiv
        {
            public cRTVykazHlavickaXmlArchiv()
            {
            }
            /// <summary>
            /// Signed flag stored as a single letter. "N" is also the first code of Stav below with
            /// a different label, so a stored "N" must be decoded by the struct whose value it is.
            /// </summary>
            public struct Podepsan
            {
                public static string Nepodepsan
                {
                    get
                    {
                        return "N";
                    }
                }

                /// <summary>
                /// The suffix is needed because C# does not allow a member to have the same name as
                /// its enclosing type; the stored code is "P".
                /// </summary>
                public static string Podepsan_P
                {
                    get
                    {
                        return "P";
                    }
                }

                /// <summary>
                /// Turns "N" or "P" into the signed or unsigned label, e.g.
                /// VratNazev(Podepsan.Nepodepsan) returns "Nepodepsán"; every other input gives the
                /// empty string.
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

            /// <summary>
            /// Sending state of a report header. Its codes are not all one character long: Chybne
            /// returns the two-letter "CH".
            /// </summary>
            public struct Stav
            {
                public static string Neodeslano
                {
                    get
                    {
                        return "N";
                    }
                }

                public static string Odeslano
                {
                    get
                    {
                        return "O";
                    }
                }

                /// <summary>
                /// The only two-character code in this struct. The switch matches whole strings, so
                /// a lone "C" or "H" is not decoded as this state.
                /// </summary>
                public static string Chybne
                {
                    get
                    {
                        return "CH";
                    }
                }

                /// <summary>
                /// Decodes the three sending states into lowercase labels, e.g. "O" gives
                /// "odesláno"; unknown codes give the empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "N":
                            return "neodesláno";
                        case "O":
                            return "odesláno";
                        case "CH":
                            return "chybné";
                    }
                    return "";
                }
            }

            /// <summary>
            /// Report forms. Each code is the form name with spaces and the hyphen removed, and
            /// VratNazev puts them back.
            /// </summary>
            public struct Vykaz
            {
                public static string ROP_104_U
                {
                    get
                    {
                        return "ROP104U";
                    }
                }

                public static string NAR_112_U
                {
                    get
                    {
                        return "NAR112U";
                    }
                }

                public static string FIN_204_U
                {
                    get
                    {
                        return "FIN204U";
                    }
                }

                /// <summary>
                /// Restores the readable form name. Example: "FIN204U" gives "FIN 2-04 U". Input
                /// already in readable form, such as "FIN 2-04 U", matches no case and gives the
                /// empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "ROP104U":
                            return "ROP 1-04 U";
                        case "NAR112U":
                            return "NAR 1-12 U";
                        case "FIN204U":
                            return "FIN 2-04 U";
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// Holds only the DruhPodpisu table for report signatures. The empty constructor adds
        /// nothing, and the table is read statically.
        /// </summary>
        public class cRTVykazPodpis
        {
            public cRTVykazPodpis()
            {
            }
            /// <summary>
            /// Two kinds of signer, stored as CamelCase codes built from the same words as the
            /// labels without diacritics.
            /// </summary>
            public struct DruhPodpisu
            {
                public static string Odpovidajici_za_rozpocet
                {
                    get
                    {
                        return "OdpovidajiciRozpocet";
                    }
                }

                public static string Odpovidajici_za_skutecnost
                {
                    get
                    {
                        return "OdpovidajiciSkutecnost";
                    }
                }

                /// <summary>
                /// Maps "OdpovidajiciRozpocet" and "OdpovidajiciSkutecnost" to their accented
                /// labels; anything else gives the empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "OdpovidajiciRozpocet":
                            return "Odpovídající za rozpočet";
                        case "OdpovidajiciSkutecnost":
                            return "Odpovídající za skutečnost";
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// Three code tables for records: reservation kind, record form and a four-state status.
        /// </summary>
        public class cRTZaznam
        {
            public cRTZaznam()
            {
            }
            /// <summary>
            /// Reservation kinds stored as two-letter codes. "OP" also appears in
            /// cSORegistrSmluv.KodDokladu with a different meaning, so the struct that decodes a
            /// value must match the one that wrote it.
            /// </summary>
            public struct DruhRezervace
            {
                public static string Rezervace_prostredku
                {
                    get
                    {
                        return "RP";
                    }
                }

                public static string Viceleta_rezervace
                {
                    get
                    {
                        return "VR";
                    }
                }

                public static string Ocekavane_prijmy
                {
                    get
                    {
                        return "OP";
                    }
                }

                /// <summary>
                /// Example: VratNazev(DruhRezervace.Viceleta_rezervace) passes "VR" and returns
                /// "víceletá rezervace"; an unknown code gives the empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "RP":
                            return "rezervace prostředků";
                        case "VR":
                            return "víceletá rezervace";
                        case "OP":
                            return "očekávané příjmy";
                    }
                    return "";
                }
            }

            /// <summary>
            /// Record form as a single letter, "I" or "L"; VratNazev gives the capitalised label
            /// for each.
            /// </summary>
            public struct FormaZaznamu
            {
                public static string Individualni
                {
                    get
                    {
                        return "I";
                    }
                }

                public static string Limitni
                {
                    get
                    {
                        return "L";
                    }
                }

                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "I":
                            return "Individuální";
                        case "L":
                            return "Limitní";
                    }
                    return "";
                }
            }

            /// <summary>
            /// Four one-letter states. The codes are not always the initial of the property name:
            /// Chyba returns "E".
            /// </summary>
            public struct StavIISSP
            {
                public static string Schvaleno
                {
                    get
                    {
                        return "S";
                    }
                }

                public static string Zamitnuto
                {
                    get
                    {
                        return "Z";
                    }
                }

                public static string Ukonceno
                {
                    get
                    {
                        return "U";
                    }
                }

                /// <summary>
                /// The code here is "E", so code that tests for this state by the letter "C" would
                /// miss it; compare against this property instead.
                /// </summary>
                public static string Chyba
                {
                    get
                    {
                        return "E";
                    }
                }

                /// <summary>
                /// Decodes the four states; "E" gives "Chyba". Lowercase input such as "s" is not
                /// matched and gives the empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "S":
                            return "Schváleno";
                        case "Z":
                            return "Zamítnuto";
                        case "U":
                            return "Ukončeno";
                        case "E":
                            return "Chyba";
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// Holds only the TypZdroje table of funding sources.
        /// </summary>
        public class cRTZdroj
        {
            public cRTZdroj()
            {
            }
            /// <summary>
            /// Codes are two or three letters ("SR" against "MRZ", "NNV", "VAZ"), and each is
            /// decoded by an exact whole-string match.
            /// </summary>
            public struct TypZdroje
            {
                public static string Mimorozpoctove_zdroje
                {
                    get
                    {
                        return "MRZ";
                    }
                }

                public static string Naroky_nespotrebovanych_vydaju
                {
                    get
                    {
                        return "NNV";
                    }
                }

                public static string Statni_rozpocet
                {
                    get
                    {
                        return "SR";
                    }
                }

                public static string Vazane_prostredky
                {
                    get
                    {
                        return "VAZ";
                    }
                }

                /// <summary>
                /// Example: "NNV" gives "nároky nespotřebovaných výdajů". A code with stray spaces,
                /// such as "SR ", matches nothing and gives the empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "MRZ":
                            return "mimorozpočtové zdroje";
                        case "NNV":
                            return "nároky nespotřebovaných výdajů";
                        case "SR":
                            return "státní rozpočet";
                        case "VAZ":
                            return "vázané prostředky";
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// Holds only the KodImportu table of import kinds.
        /// </summary>
        public class cRzImportSchedule
        {
            public cRzImportSchedule()
            {
            }
            /// <summary>
            /// Import codes range from the one-letter "Z" to the eight-letter "UZIVATEL". "Z", "ZA"
            /// and "ZZ" share a first letter, but the switch compares whole strings, so "Z" never
            /// matches "ZA".
            /// </summary>
            public struct KodImportu
            {
                public static string Organizacni_jednotky
                {
                    get
                    {
                        return "OJ";
                    }
                }

                public static string Organizacni_struktura
                {
                    get
                    {
                        return "OS";
                    }
                }

                public static string Udaje_o_zamestnancich
                {
                    get
                    {
                        return "ZA";
                    }
                }

                public static string Zarazeni_zamestnancu_na_funkcni_mista
                {
                    get
                    {
                        return "ZZ";
                    }
                }

                public static string Zamestnani
                {
                    get
                    {
                        return "Z";
                    }
                }

                public static string Uzivatele
                {
                    get
                    {
                        return "UZIVATEL";
                    }
                }

                /// <summary>
                /// Example: "ZZ" gives "Zařazení zaměstnanců na funkční místa", while "Z" alone
                /// gives "Zaměstnání"; unknown codes give the empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "OJ":
                            return "Organizační jednotky";
                        case "OS":
                            return "Organizační struktura";
                        case "ZA":
                            return "Údaje o zaměstnancích";
                        case "ZZ":
                            return "Zařazení zaměstnanců na funkční místa";
                        case "Z":
                            return "Zaměstnání";
                        case "UZIVATEL":
                            return "Uživatelé";
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// Holds only the TypStredisek table, with two-letter codes "UT" and "RT".
        /// </summary>
        public class cRZStrediskoStrom
        {
            public cRZStrediskoStrom()
            {
            }
            public struct TypStredisek
            {
                public static string Ucetni
                {
                    get
                    {
                        return "UT";
                    }
                }

                public static string Rozpoctova
                {
                    get
                    {
                        return "RT";
                    }
                }

                /// <summary>
                /// Decodes "UT" and "RT" to their labels; any other input, null included, gives the
                /// empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "UT":
                            return "Účetní";
                        case "RT":
                            return "Rozpočtová";
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// Holds only the TypSazby table of rate kinds.
        /// </summary>
        public class cSazbaDPH
        {
            public cSazbaDPH()
            {
            }
            /// <summary>
            /// One-letter rate kinds "Z", "S" and "O". The same letters carry other meanings in
            /// other structs in this document, for example "Z" in
            /// cSazbaDPHTypUTOperace.DruhDokladu.
            /// </summary>
            public struct TypSazby
            {
                public static string Zakladni_sazba
                {
                    get
                    {
                        return "Z";
                    }
                }

                public static string Snizena_sazba
                {
                    get
                    {
                        return "S";
                    }
                }

                public static string Osvobozeno
                {
                    get
                    {
                        return "O";
                    }
                }

                /// <summary>
                /// Example: VratNazev(TypSazby.Snizena_sazba) passes "S" and returns "Snížená
                /// sazba".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "Z":
                            return "Základní sazba";
                        case "S":
                            return "Snížená sazba";
                        case "O":
                            return "Osvobozeno";
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// Holds only the Odpocet table, whose codes are digits stored as strings.
        /// </summary>
        public class cSazbaDPHTyp
        {
            public cSazbaDPHTyp()
            {
            }
            /// <summary>
            /// The codes are strings, not integers. A caller holding the number 1 must pass "1"; an
            /// int argument will not compile, and a padded "01" matches no case.
            /// </summary>
            public struct Odpocet
            {
                public static string Bez_odpoctu
                {
                    get
                    {
                        return "0";
                    }
                }

                public static string S_odpoctem
                {
                    get
                    {
                        return "1";
                    }
                }

                public static string Kraceny_odpocet
                {
                    get
                    {
                        return "2";
                    }
                }

                /// <summary>
                /// Maps "0", "1" and "2" to their labels; any other text, including "3" or the
                /// empty string, gives the empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "0":
                            return "bez odpočtu";
                        case "1":
                            return "s odpočtem";
                        case "2":
                            return "krácený odpočet";
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// Holds only the DruhDokladu table, which marks whether a line carries the base or the tax
        /// amount.
        /// </summary>
        public class cSazbaDPHTypUTOperace
        {
            public cSazbaDPHTypUTOperace()
            {
            }
            public struct DruhDokladu
            {
                public static string Zaklad_na_dokladu
                {
                    get
                    {
                        return "Z";
                    }
                }

                public static string DPH_na_dokladu
                {
                    get
                    {
                        return "D";
                    }
                }

                /// <summary>
                /// Decodes "Z" and "D"; anything else gives the empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "Z":
                            return "Základ na dokladu";
                        case "D":
                            return "DPH na dokladu";
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// Two code tables: sort direction and schema-change kind.
        /// </summary>
        public class cScriptCreate
        {
            public cScriptCreate()
            {
            }
            /// <summary>
            /// The codes "asc" and "desc" are the SQL sort keywords in lowercase. VratNazev matches
            /// only that exact case, so "ASC" gives the empty string.
            /// </summary>
            public struct Razeni
            {
                public static string Vzestupne
                {
                    get
                    {
                        return "asc";
                    }
                }

                public static string Sestupne
                {
                    get
                    {
                        return "desc";
                    }
                }

                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "asc":
                            return "Vzestupně";
                        case "desc":
                            return "Sestupně";
                    }
                    return "";
                }
            }

            /// <summary>
            /// Schema-change kinds, stored as abbreviations built from the first letters of the
            /// words in the property name ("PriSlo" from Pridej_sloupec).
            /// </summary>
            public struct TypZmeny
            {
                public static string Vytvor_tabulku
                {
                    get
                    {
                        return "VytTab";
                    }
                }

                public static string Pridej_sloupec
                {
                    get
                    {
                        return "PriSlo";
                    }
                }

                public static string Odeber_sloupec
                {
                    get
                    {
                        return "OdeSlo";
                    }
                }

                public static string Pridej_cizi_klic
                {
                    get
                    {
                        return "PriFK";
                    }
                }

                public static string Pridej_index
                {
                    get
                    {
                        return "PriInd";
                    }
                }

                /// <summary>
                /// Example: "PriFK" gives "Přidej cizí klíč". "PriSlo" and "OdeSlo" differ only in
                /// their first three letters, and each is matched as a whole string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "VytTab":
                            return "Vytvoř tabulku";
                        case "PriSlo":
                            return "Přidej sloupec";
                        case "OdeSlo":
                            return "Odeber sloupec";
                        case "PriFK":
                            return "Přidej cizí klíč";
                        case "PriInd":
                            return "Přidej index";
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// Holds only the TypPeriody table of schedule period kinds.
        /// </summary>
        public class cSchedule
        {
            public cSchedule()
            {
            }
            /// <summary>
            /// Four one-letter period kinds: "M", "T", "D" and "P". "D" and "P" both describe
            /// repeating after a count of days and differ only in which days are counted.
            /// </summary>
            public struct TypPeriody
            {
                public static string Urceny_den_v_mesici
                {
                    get
                    {
                        return "M";
                    }
                }

                public static string Urceny_den_v_tydnu
                {
                    get
                    {
                        return "T";
                    }
                }

                public static string Opakovani_po_urcitem_poctu_kalendarnich_dni
                {
                    get
                    {
                        return "D";
                    }
                }

                /// <summary>
                /// The double underscore and the trailing underscore in this name show as a
                /// parenthesised note in the label that VratNazev returns for "P".
                /// </summary>
                public static string Opakovani_po_urcitem_poctu_pracovnich_dni__pondeli_az_patek_
                {
                    get
                    {
                        return "P";
                    }
                }

                /// <summary>
                /// Example: "T" gives "Určený den v týdnu". An unknown letter gives the empty
                /// string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "M":
                            return "Určený den v měsíci";
                        case "T":
                            return "Určený den v týdnu";
                        case "D":
                            return "Opakování po určitém počtu kalendářních dní";
                        case "P":
                            return "Opakování po určitém počtu pracovních dní ( pondělí až pátek )";
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// Holds only the SkartacniZnak table.
        /// </summary>
        public class cSkartacniRezim
        {
            public cSkartacniRezim()
            {
            }
            /// <summary>
            /// Each property returns its own one-letter name as the code.
            /// </summary>
            public struct SkartacniZnak
            {
                public static string A
                {
                    get
                    {
                        return "A";
                    }
                }

                public static string V
                {
                    get
                    {
                        return "V";
                    }
                }

                public static string S
                {
                    get
                    {
                        return "S";
                    }
                }

                /// <summary>
                /// Returns the code itself for "A", "V" and "S", so the label equals the code; any
                /// other input still gives the empty string, which callers can use to detect an
                /// invalid value.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "A":
                            return "A";
                        case "V":
                            return "V";
                        case "S":
                            return "S";
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// Holds only the Klasifikace table, with three-letter codes "SKP" and "KSD".
        /// </summary>
        public class cSKP
        {
            public cSKP()
            {
            }
            public struct Klasifikace
            {
                public static string Standardni_klasifikace_produkce
                {
                    get
                    {
                        return "SKP";
                    }
                }

                public static string Klasifikace_stavebnich_del
                {
                    get
                    {
                        return "KSD";
                    }
                }

                /// <summary>
                /// Decodes "SKP" or "KSD" to the full classification name; any other input gives
                /// the empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "SKP":
                            return "Standardní klasifikace produkce";
                        case "KSD":
                            return "Klasifikace stavebních děl";
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// Five code tables for contracts. Several of them reuse the letters "O", "P", "R", "N" and
        /// "D" with meanings of their own.
        /// </summary>
        public class cSmlouva
        {
            public cSmlouva()
            {
            }
            /// <summary>
            /// Pairing check kind. TypCI further down uses the same three codes with the same
            /// labels, so both structs decode a given code to the same text.
            /// </summary>
            public struct KontrolaParovani
            {
                public static string Ostatni
                {
                    get
                    {
                        return "O";
                    }
                }

                public static string Presna_castka
                {
                    get
                    {
                        return "P";
                    }
                }

                public static string Ramcova
                {
                    get
                    {
                        return "R";
                    }
                }

                /// <summary>
                /// Example: "R" gives "Rámcová". The order of the cases does not matter, because
                /// each string matches at most one case.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "O":
                            return "Ostatní";
                        case "P":
                            return "Přesná částka";
                        case "R":
                            return "Rámcová";
                    }
                    return "";
                }
            }

            /// <summary>
            /// Predecessor and successor partner codes. "P" and "N" here mean something different
            /// from the same letters in PovahaSmlouvy and StavSmlouvyRozsireny.
            /// </summary>
            public struct PartnerNastupcePredchudce
            {
                public static string Predchudce
                {
                    get
                    {
                        return "P";
                    }
                }

                public static string Nastupce
                {
                    get
                    {
                        return "N";
                    }
                }

                /// <summary>
                /// Decodes "P" and "N"; anything else gives the empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "P":
                            return "Předchůdce";
                        case "N":
                            return "Nástupce";
                    }
                    return "";
                }
            }

            /// <summary>
            /// Dodavatelska returns "O" and Odberatelska returns "D", and VratNazev uses the same
            /// pairing. A value written through either property therefore decodes to the label that
            /// matches the property's name.
            /// </summary>
            public struct PovahaSmlouvy
            {
                public static string Dodavatelska
                {
                    get
                    {
                        return "O";
                    }
                }

                public static string Odberatelska
                {
                    get
                    {
                        return "D";
                    }
                }

                /// <summary>
                /// Example: VratNazev(PovahaSmlouvy.Odberatelska) passes "D" and returns
                /// "Odběratelská".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "O":
                            return "Dodavatelská";
                        case "D":
                            return "Odběratelská";
                    }
                    return "";
                }
            }

            /// <summary>
            /// Extended contract state. Each label repeats its code in parentheses, and "O" is
            /// named in the property as the case where both of the other markers apply.
            /// </summary>
            public struct StavSmlouvyRozsireny
            {
                public static string N_Nerozepsana
                {
                    get
                    {
                        return "N";
                    }
                }

                public static string F_Existuje_Fakturacni_etapa
                {
                    get
                    {
                        return "F";
                    }
                }

                public static string K_Existuje_Platebni_kalendar
                {
                    get
                    {
                        return "K";
                    }
                }

                public static string O_Existuji_oboji
                {
                    get
                    {
                        return "O";
                    }
                }

                /// <summary>
                /// Example: "K" gives "(K) Existuje Platební kalendář". Because the code is already
                /// inside the label, callers can show the label alone without losing the code.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "N":
                            return "(N) Nerozepsaná";
                        case "F":
                            return "(F) Existuje Fakturační etapa";
                        case "K":
                            return "(K) Existuje Platební kalendář";
                        case "O":
                            return "(O) Existují obojí";
                    }
                    return "";
                }
            }

            /// <summary>
            /// Same codes and labels as KontrolaParovani, declared in a different order.
            /// </summary>
            public struct TypCI
            {
                public static string Ramcova
                {
                    get
                    {
                        return "R";
                    }
                }

                public static string Presna_castka
                {
                    get
                    {
                        return "P";
                    }
                }

                public static string Ostatni
                {
                    get
                    {
                        return "O";
                    }
                }

                /// <summary>
                /// Decodes "R", "P" and "O"; unknown input gives the empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "R":
                            return "Rámcová";
                        case "P":
                            return "Přesná částka";
                        case "O":
                            return "Ostatní";
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// Three code tables for contract-register documents: document kind, export state and
        /// register document type.
        /// </summary>
        public class cSORegistrSmluv
        {
            public cSORegistrSmluv()
            {
            }
            /// <summary>
            /// Fifteen document kinds with codes of two or three letters. "PF" and "PFE" share a
            /// prefix, but the switch compares whole strings, so they never collide.
            /// </summary>
            public struct KodDokladu
            {
                public static string Prijata_zaloha
                {
                    get
                    {
                        return "PZ";
                    }
                }

                public static string Vydana_zaloha
                {
                    get
                    {
                        return "VZ";
                    }
                }

                public static string Zalohovy_list
                {
                    get
                    {
                        return "ZL";
                    }
                }

                public static string Ostatni_platba
                {
                    get
                    {
                        return "OP";
                    }
                }

                public static string Prijata_faktura
                {
                    get
                    {
                        return "PF";
                    }
                }

                public static string Vydany_dobropis
                {
                    get
                    {
                        return "VD";
                    }
                }

                public static string Ostatni_prijem
                {
                    get
                    {
                        return "OR";
                    }
                }

                public static string Vydana_faktura
                {
                    get
                    {
                        return "VF";
                    }
                }

                public static string Smlouva
                {
                    get
                    {
                        return "SML";
                    }
                }

                public static string Prijaty_dobropis
                {
                    get
                    {
                        return "PD";
                    }
                }

                public static string Prijata_ekologicka_faktura
                {
                    get
                    {
                        return "PFE";
                    }
                }

                public static string Vydany_zalohovy_list
                {
                    get
                    {
                        return "VL";
                    }
                }

                public static string Zavazek
                {
                    get
                    {
                        return "ZAV";
                    }
                }

                public static string Pohledavka
                {
                    get
                    {
                        return "POH";
                    }
                }
                
                /// <summary>
                /// Written as a one-line getter; it behaves exactly like the longer getters above.
                /// </summary>
                public static string Objednavka
                {
                    get { return "OBJ"; }
                }

                /// <summary>
                /// Example: "PFE" gives "Přijatá ekologická faktura" and "PF" gives "Přijatá
                /// faktura". Every code returned by a property in this struct has a case here.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "PZ":
                            return "Přijatá záloha";
                        case "VZ":
                            return "Vydaná záloha";
                        case "ZL":
                            return "Zálohový list";
                        case "OP":
                            return "Ostatní platba";
                        case "PF":
                            return "Přijatá faktura";
                        case "VD":
                            return "Vydaný dobropis";
                        case "OR":
                            return "Ostatní příjem";
                        case "VF":
                            return "Vydaná faktura";
                        case "SML":
                            return "Smlouva";
                        case "PD":
                            return "Přijatý dobropis";
                        case "PFE":
                            return "Přijatá ekologická faktura";
                        case "VL":
                            return "Vydaný zálohový list";
                        case "ZAV":
                            return "Závazek";
                        case "POH":
                            return "Pohledávka";
                        case "OBJ":
                            return "Objednávka";
                    }
                    return "";
                }
            }

            /// <summary>
            /// Export states as single letters "V", "E", "O" and "Z"; the labels follow the same
            /// order as the properties.
            /// </summary>
            public struct Stav
            {
                public static string Vytvoreny
                {
                    get
                    {
                        return "V";
                    }
                }

                public static string Exportovany
                {
                    get
                    {
                        return "E";
                    }
                }

                public static string Odeslany
                {
                    get
                    {
                        return "O";
                    }
                }

                public static string Zverejneny_v_RS
                {
                    get
                    {
                        return "Z";
                    }
                }

                /// <summary>
                /// Example: "Z" gives "Zveřejněný v RS"; any other input gives the empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "V":
                            return "Vytvořený";
                        case "E":
                            return "Exportovaný";
                        case "O":
                            return "Odeslaný";
                        case "Z":
                            return "Zveřejněný v RS";
                    }
                    return "";
                }
            }

            /// <summary>
            /// Register document types as the digit strings "1" to "3". Smlouva and Objednavka
            /// share their names with KodDokladu properties but return different codes:
            /// KodDokladu.Smlouva is "SML", while this Smlouva is "1".
            /// </summary>
            public struct TypDokladuRS
            {
                public static string Smlouva
                {
                    get
                    {
                        return "1";
                    }
                }

                public static string Objednavka
                {
                    get
                    {
                        return "2";
                    }
                }

                public static string Financni_plneni_faktury_a_platby
                {
                    get
                    {
                        return "3";
                    }
                }

                /// <summary>
                /// Example: "3" gives "Finanční plnění (faktury a platby)". An integer must first
                /// be turned into text, since the parameter is a string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "1":
                            return "Smlouva";
                        case "2":
                            return "Objednávka";
                        case "3":
                            return "Finanční plnění (faktury a platby)";
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// Holds only the Subject table of sector codes for bank files.
        /// </summary>
        public class cSouborBanka
        {
            public cSouborBanka()
            {
            }
            /// <summary>
            /// The property names start with an underscore because C# identifiers cannot begin with
            /// a digit. Each returns the digit that follows that underscore, from "0" to "9".
            /// </summary>
            public struct Subject
            {
                public static string _0_Nezarazeno_do_sektoru
                {
                    get
                    {
                        return "0";
                    }
                }

                public static string _1_Nefinancni_organizace_a_korporace
                {
                    get
                    {
                        return "1";
                    }
                }

                public static string _2_Obyvatelstvo
                {
                    get
                    {
                        return "2";
                    }
                }

                public static string _3_Vlastni_operace_CNB_NBS
                {
                    get
                    {
                        return "3";
                    }
                }

                public static string _4_Penezni_instituce_a_korporace
                {
                    get
                    {
                        return "4";
                    }
                }

                public static string _5_Pojistovaci_spolecnosti_a_penzijni_fondy
                {
                    get
                    {
                        return "5";
                    }
                }

                public static string _6_Vladni_sektor
                {
                    get
                    {
                        return "6";
                    }
                }

                public static string _7_Soukrome_neziskove_instituce_slouzici_prevazne_domacnostem
                {
                    get
                    {
                        return "7";
                    }
                }

                public static string _8_Domacnosti
                {
                    get
                    {
                        return "8";
                    }
                }

                public static string _9_Zahranici_cizozemec
                {
                    get
                    {
                        return "9";
                    }
                }

                /// <summary>
                /// Each label repeats its digit at the front. Example: "6" gives "6 Vládní sektor".
                /// A two-character input such as "06" matches no case and gives the empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "0":
                            return "0 Nezařazeno do sektoru";
                        case "1":
                            return "1 Nefinanční organizace a korporace";
                        case "2":
                            return "2 Obyvatelstvo";
                        case "3":
                            return "3 Vlastní operace ČNB, NBS";
                        case "4":
                            return "4 Peněžní instituce a korporace";
                        case "5":
                            return "5 Pojišťovací společnosti a penzijní fondy";
                        case "6":
                            return "6 Vládní sektor";
                        case "7":
                            return "7 Soukromé neziskové instituce sloužící převážně domácnostem";
                        case "8":
                            return "8 Domácnosti";
                        case "9":
                            return "9 Zahraničí (cizozemec)";
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// Holds only the Zpusob table of evaluation methods.
        /// </summary>
        public class cSoutezZpVyhodnoceni
        {
            public cSoutezZpVyhodnoceni()
            {
            }
            /// <summary>
            /// Evaluation method codes. Podle_procent uses the symbol "%" rather than a letter, so
            /// the stored value is not always alphabetic.
            /// </summary>
            public struct Zpusob
            {
                public static string Podle_bodu
                {
                    get
                    {
                        return "B";
                    }
                }

                public static string Podle_poradi
                {
                    get
                    {
                        return "P";
                    }
                }

                public static string Podle_procent
                {
                    get
                    {
                        return "%";
                    }
                }

                /// <summary>
                /// Decodes "B", "P" and "%"; any other input, null included, gives the empty
                /// string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "B":
                            return "podle bodu";
                        case "P":
                            return "podle poradí";
                        case "%":
                            return "podle procent";
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// Two code tables: taxation period type and how a case was settled.
        /// </summary>
        public class cSsCastkyProStatistiku
        {
            public cSsCastkyProStatistiku()
            {
            }
            /// <summary>
            /// Period types as single letters. Ctvrtleti returns "Q" rather than its own initial,
            /// so compare against the property, not a letter guessed from the name.
            /// </summary>
            public struct TypZdanovacihoObdobi
            {
                public static string Rok
                {
                    get
                    {
                        return "R";
                    }
                }

                public static string Ctvrtleti
                {
                    get
                    {
                        return "Q";
                    }
                }

                public static string Mesic
                {
                    get
                    {
                        return "M";
                    }
                }

                /// <summary>
                /// Example: "Q" gives "Čtvrtletí"; unknown input gives the empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "R":
                            return "Rok";
                        case "Q":
                            return "Čtvrtletí";
                        case "M":
                            return "Měsíc";
                    }
                    return "";
                }
            }

            /// <summary>
            /// Settlement outcomes. The double underscore in the two Zamitnuto names shows as " - "
            /// in their labels, and the two outcomes are told apart by "N" and "Z".
            /// </summary>
            public struct ZpusobVyrizeni
            {
                public static string Castecne_vyhoveno
                {
                    get
                    {
                        return "C";
                    }
                }

                public static string Plne_vyhoveno
                {
                    get
                    {
                        return "P";
                    }
                }

                public static string Zamitnuto__navyseni_dane
                {
                    get
                    {
                        return "N";
                    }
                }

                public static string Zamitnuto__bez_navyseni_dane
                {
                    get
                    {
                        return "Z";
                    }
                }

                /// <summary>
                /// Example: "N" gives "Zamítnuto - navýšení daně", while "Z" gives "Zamítnuto - bez
                /// navýšení daně".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "C":
                            return "Částečně vyhověno";
                        case "P":
                            return "Plně vyhověno";
                        case "N":
                            return "Zamítnuto - navýšení daně";
                        case "Z":
                            return "Zamítnuto - bez navýšení daně";
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// Holds only the TypSchranky table of box types.
        /// </summary>
        public class cSSISDSSchranka
        {
            public cSSISDSSchranka()
            {
            }
            /// <summary>
            /// Four two-digit codes, "10" to "40" in steps of ten. The same strings and labels
            /// appear in SenderTypeMajor, which adds only "0".
            /// </summary>
            public struct TypSchranky
            {
                public static string OVM
                {
                    get
                    {
                        return "10";
                    }
                }

                public static string PO
                {
                    get
                    {
                        return "20";
                    }
                }

                public static string PFO
                {
                    get
                    {
                        return "30";
                    }
                }

                public static string FO
                {
                    get
                    {
                        return "40";
                    }
                }

                /// <summary>
                /// Returns the property's own short name for each code, e.g. "30" gives "PFO". The
                /// match is on text, so an integer 30 must be passed as "30".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "10":
                            return "OVM";
                        case "20":
                            return "PO";
                        case "30":
                            return "PFO";
                        case "40":
                            return "FO";
                    }
                    return "";
                }
            }
        }

        public partial class cSSISDSZprava
        {
            /// <summary>
            /// The constructor is empty; the four nested tables are read statically, so no instance
            /// is needed to get codes or labels.
            /// </summary>
            public cSSISDSZprava()
            {
            }
            /// <summary>
            /// Message direction as one letter, "P" or "O". The same letters mean other things in
            /// cSmlouva's tables.
            /// </summary>
            public struct ChrakterZpravy
            {
                public static string Prichozi
                {
                    get
                    {
                        return "P";
                    }
                }

                public static string Odchozi
                {
                    get
                    {
                        return "O";
                    }
                }

                /// <summary>
                /// Decodes "P" and "O" to their labels; anything else gives the empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "P":
                            return "Příchozí";
                        case "O":
                            return "Odchozí";
                    }
                    return "";
                }
            }

            /// <summary>
            /// Sender types as two-digit strings. Each code's first digit matches one of the group
            /// codes in SenderTypeMajor: 10–13 carry OVM labels, 20–22 PO, 30–33 PFO and 40 FO. The
            /// struct does not compute that group itself; a caller needing it must derive it.
            /// </summary>
            public struct SenderType
            {
                public static string OVM
                {
                    get
                    {
                        return "10";
                    }
                }

                /// <summary>
                /// The double underscore in this and the following names shows as " - " in the
                /// labels, e.g. "11" gives "OVM - notáři".
                /// </summary>
                public static string OVM__notari
                {
                    get
                    {
                        return "11";
                    }
                }

                public static string OVM__exekutori
                {
                    get
                    {
                        return "12";
                    }
                }

                public static string OVM__podrizene_DS_vznikle_na_zadost_6_a_7
                {
                    get
                    {
                        return "13";
                    }
                }

                public static string PO
                {
                    get
                    {
                        return "20";
                    }
                }

                public static string PO__DS_jine_PO_vznikle_ze_zakona
                {
                    get
                    {
                        return "21";
                    }
                }

                public static string PO__DS_jine_PO_vznikle_na_zadost
                {
                    get
                    {
                        return "22";
                    }
                }

                public static string PFO
                {
                    get
                    {
                        return "30";
                    }
                }

                public static string PFO__advokati
                {
                    get
                    {
                        return "31";
                    }
                }

                public static string PFO__danovi_poradci
                {
                    get
                    {
                        return "32";
                    }
                }

                public static string PFO__insolvencni_spravci
                {
                    get
                    {
                        return "33";
                    }
                }

                public static string FO
                {
                    get
                    {
                        return "40";
                    }
                }

                /// <summary>
                /// Example: "33" gives "PFO - insolvenční správci", and its group code "30" decoded
                /// through SenderTypeMajor gives "PFO". An unlisted code such as "14" gives the
                /// empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "10":
                            return "OVM";
                        case "11":
                            return "OVM - notáři";
                        case "12":
                            return "OVM - exekutoři";
                        case "13":
                            return "OVM - podřízené DS vzniklé na žádost (§6 a 7)";
                        case "20":
                            return "PO";
                        case "21":
                            return "PO - DS jiné PO vzniklé ze zákona";
                        case "22":
                            return "PO - DS jiné PO vzniklé na žádost";
                        case "30":
                            return "PFO";
                        case "31":
                            return "PFO - advokáti";
                        case "32":
                            return "PFO - daňoví poradci";
                        case "33":
                            return "PFO - insolvenční správci";
                        case "40":
                            return "FO";
                    }
                    return "";
                }
            }

            /// <summary>
            /// Group codes for sender types. They match TypSchranky's four codes plus "0", which is
            /// labelled "Neurčeno".
            /// </summary>
            public struct SenderTypeMajor
            {
                public static string Neurceno
                {
                    get
                    {
                        // The only code in these sender tables with a single digit; SenderType and
                        // TypSchranky have no "0", so their VratNazev returns the empty string for
                        // it.
                        return "0";
                    }
                }

                public static string OVM
                {
                    get
                    {
                        return "10";
                    }
                }

                public static string PO
                {
                    get
                    {
                        return "20";
                    }
                }

                public static string PFO
                {
                    get
                    {
                        return "30";
                    }
                }

                public static string FO
                {
                    get
                    {
                        return "40";
                    }
                }

                /// <summary>
                /// Example: "0" gives "Neurčeno" and "20" gives "PO"; a full sender code such as
                /// "21" matches no case here and gives the empty string.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "0":
                            return "Neurčeno";
                        case "10":
                            return "OVM";
                        case "20":
                            return "PO";
                        case "30":
                            return "PFO";
                        case "40":
                            return "FO";
                    }
                    return "";
                }
            }

            public partial struct StatusZpravy
            {
                /// <summary>
                /// Message statuses are the single digits "1" to "5", in the order the properties
                /// are declared. While the codes stay one digit long, sorting them as text gives
                /// the same order as sorting them as numbers.
                /// </summary>
                public static string Podana
                {
                    get
                    {
                        return "1";
                    }
                }

                /// <summary>
                /// Status code "2", the step after Podana's "1".
                /// </summary>
                public static string Dostala_razitko
                {
                    get
                    {
                        return "2";
                    }
                }

                /// <summary>
                /// Status code "3", between "2" and "4".
                /// </summary>
                public static string Neprosla_antivirem
                {
                    get
                    {
                        return "3";
                    }
                }

                /// <summary>
                /// Status code "4".
                /// </summary>
                public static string Dodana
                {
                    get
                    {
                        return "4";
                    }
                }

                /// <summary>
                /// Status code "5", the highest code in this struct.
                /// </summary>
                public static string Dorucena_fikci
                {
                    get
                    {
                        return "5";
                    }
                }
            }
        }
    }
}
