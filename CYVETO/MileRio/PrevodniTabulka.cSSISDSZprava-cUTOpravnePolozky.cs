/*
 * Holds fixed lookup tables of short text codes, grouped as nested structs inside nested classes
 * of PrevodniTabulka. Each struct pairs static properties, which hand out one code each, with a
 * static VratNazev method that turns a code back into a readable Czech label. A caller writes a
 * value from a property, for example cUcet.Charakter.Aktivni, and later shows it with the same
 * struct's VratNazev. VratNazev matches the whole string exactly and case-sensitively, and returns
 * "" for null or any code it does not list. Nothing here keeps state, so calls can be made in any
 * order.
 */
namespace CYVETO.MileRio
{
    public partial class PrevodniTabulka
    {
        public partial class cSSISDSZprava // Trida cSSISDSZprava
        {           
            public partial struct StatusZpravy
            {
                /// <summary>Dorucena  prihlasenim</summary>
                public static string Dorucena_prihlasenim { get { return "6"; } }
                /// <summary>Prectena</summary>
                public static string Prectena { get { return "7"; } }
                /// <summary>Nedorucitelna</summary>
                public static string Nedorucitelna { get { return "8"; } }
                /// <summary>Smazana</summary>
                public static string Smazana { get { return "9"; } }
                
                /// <summary>
                /// Turns a message status code into its label. It accepts "1" through "9", so it
                /// also gives labels for codes below "6", which have no property in this struct
                /// body. For example, "7" returns "Přečtená".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    // A C# switch on a string sends null to default, so a null code returns "" and
                    // does not throw.
                    switch (zkratka)
                    {
                        case "1": return "Podaná";
                        case "2": return "Dostala razítko";
                        case "3": return "Neprošla antivirem";
                        case "4": return "Dodaná";
                        case "5": return "Doručená fikcí";
                        case "6": return "Doručená přihlášením";
                        case "7": return "Přečtená";
                        case "8": return "Nedoručitelná";
                        case "9": return "Smazaná";

                        // Anything outside "1".."9" ends here, including padded or signed forms
                        // such as " 7" or "07", because the match is on the exact string.
                        default : return "";
                    }
                }
            }

            /// <summary>
            /// A second code set for the same message class, kept apart from StatusZpravy: both
            /// have a Prectena property, but here it is "P" and there it is "7", so the codes
            /// cannot be swapped between the two.
            /// </summary>
            public struct StavZpravy
            {
                /// <summary>Storno odeslani</summary>
                public static string Storno_odeslani { get { return "S"; } }
                /// <summary>Prectena</summary>
                public static string Prectena { get { return "P"; } }
                /// <summary>Odeslana</summary>
                public static string Odeslana { get { return "O"; } }
                /// <summary>Ceka na odeslani</summary>
                public static string Ceka_na_odeslani { get { return "C"; } }
                /// <summary>Neprectena</summary>
                public static string Neprectena { get { return "N"; } }
                /// <summary>Chyba odeslani</summary>
                public static string Chyba_odeslani { get { return "X"; } }

                /// <summary>
                /// Maps the one-letter state codes of StavZpravy to labels. For example, "C"
                /// returns "Čeká na odeslání". Lowercase "c" falls through to "" because the switch
                /// compares case-sensitively.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "S": return "Storno odeslání";
                        case "P": return "Přečtená";
                        case "O": return "Odeslaná";
                        case "C": return "Čeká na odeslání";
                        case "N": return "Nepřečtená";
                        case "X": return "Chyba odeslání";

                        default : return "";
                    }
                }
            }
        }


        /// <summary>
        /// Groups the code tables that describe where a certificate record came from and which
        /// certificate store it refers to.
        /// </summary>
        public class cSVSSWCertifikatProjektu // Trida cSVSSWCertifikatProjektu
        {
            /// <summary>
            /// Has no parameters and sets no fields; every table in this class is reached through
            /// static members, so no instance is needed.
            /// </summary>
            public cSVSSWCertifikatProjektu() {}
             
            /// <summary>
            /// Source codes "S", "P" and "R". Each letter is used once, because a switch with
            /// duplicate case labels does not compile.
            /// </summary>
            public struct SourceSave
            {
                /// <summary>Server</summary>
                public static string Server { get { return "S"; } }
                /// <summary>Pracovni stanice</summary>
                public static string Pracovni_stanice { get { return "P"; } }
                /// <summary>Ruční vložení</summary>
                public static string Rucni_vlozeni { get { return "R"; } }
                
                /// <summary>
                /// Returns the label for a source code, for example "P" gives "Pracovní stanice".
                /// Unknown or null input gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "S": return "Server";
                        case "P": return "Pracovní stanice";
                        case "R": return "Ruční vložení";
                        
                        default : return "";
                    }
                }
            }
            /// <summary>
            /// Inside this class, this nested struct hides
            /// System.Security.Cryptography.X509Certificates.StoreLocation whenever the simple name
            /// StoreLocation is used, so the framework enum must be written with its full name
            /// here.
            /// </summary>
            public struct StoreLocation
            {
                /// <summary>CurrentUser</summary>
                public static string CurrentUser { get { return "CU"; } }
                /// <summary>LocalMachine</summary>
                public static string LocalMachine { get { return "LM"; } }
                
                /// <summary>
                /// Turns "CU" or "LM" into "CurrentUser" or "LocalMachine". These are the member
                /// names of the .NET StoreLocation enum, so the returned text matches those names
                /// exactly.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "CU": return "CurrentUser";
                        case "LM": return "LocalMachine";
                        
                        default : return "";
                    }
                }
            }
            /// <summary>
            /// Two-letter codes for the eight member names of the .NET StoreName enum. Like
            /// StoreLocation above, this nested struct hides the framework type of the same name
            /// inside this class.
            /// </summary>
            public struct StoreName
            {
                /// <summary>AddressBook</summary>
                public static string AddressBook { get { return "AB"; } }
                /// <summary>AuthRoot</summary>
                public static string AuthRoot { get { return "AR"; } }
                /// <summary>CertificateAuthority</summary>
                public static string CertificateAuthority { get { return "CA"; } }
                /// <summary>Disallowed</summary>
                public static string Disallowed { get { return "DI"; } }
                /// <summary>My</summary>
                public static string My { get { return "MY"; } }
                /// <summary>Root</summary>
                public static string Root { get { return "RO"; } }
                /// <summary>TrustedPeople</summary>
                public static string TrustedPeople { get { return "PE"; } }
                /// <summary>TrustedPublisher</summary>
                public static string TrustedPublisher { get { return "PU"; } }
                
                /// <summary>
                /// Returns the enum member name for a store code. Not every code is built from
                /// initials: "PE" gives "TrustedPeople", "PU" gives "TrustedPublisher" and "RO"
                /// gives "Root".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "AB": return "AddressBook";
                        case "AR": return "AuthRoot";
                        case "CA": return "CertificateAuthority";
                        case "DI": return "Disallowed";
                        case "MY": return "My";
                        case "RO": return "Root";
                        case "PE": return "TrustedPeople";
                        case "PU": return "TrustedPublisher";
                        
                        // A misspelled or lowercase code such as "my" returns "", not a store
                        // name. A caller that parses the result must handle that empty text.
                        default : return "";
                    }
                }
            }
        }

        /// <summary>
        /// Holds one code table for node types.
        /// </summary>
        public class cTypUzlu // Trida cTypUzlu
        {
            /// <summary>
            /// Empty constructor, as in every class of this table; members are static.
            /// </summary>
            public cTypUzlu() {}
             
            /// <summary>
            /// Three one-letter node codes. UFDR_GRC is stored as "M", a letter not taken from its
            /// name.
            /// </summary>
            public struct Polozka
            {
                /// <summary>Reditelstvi</summary>
                public static string Reditelstvi { get { return "R"; } }
                /// <summary>Urad</summary>
                public static string Urad { get { return "U"; } }
                /// <summary>UFDR_GRC</summary>
                public static string UFDR_GRC { get { return "M"; } }
                
                /// <summary>
                /// Maps "R", "U" and "M" to labels. "M" returns a single label that contains two
                /// comma-separated names.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "R": return "Ředitelství";
                        case "U": return "Úřad";
                        case "M": return "ÚFDŘ, GŘC";
                        
                        default : return "";
                    }
                }
            }
        }

        /// <summary>
        /// Code tables for the state and the reversal status of a document.
        /// </summary>
        public class cUcDoklad // Trida cUcDoklad
        {
            public cUcDoklad() {}
             
            /// <summary>
            /// Document states are numeric strings, not integers. The set starts at "-1" and skips
            /// "3" and "8".
            /// </summary>
            public struct Stav
            {
                /// <summary>Nerozepsana</summary>
                public static string Nerozepsana { get { return "-1"; } }
                /// <summary>Nepotvrzeny_preddoklad</summary>
                public static string Nepotvrzeny_preddoklad { get { return "0"; } }
                /// <summary>Nehotovy_preddoklad</summary>
                public static string Nehotovy_preddoklad { get { return "1"; } }
                /// <summary>Potvrzeny_preddoklad</summary>
                public static string Potvrzeny_preddoklad { get { return "2"; } }
                /// <summary>Externi_importovane</summary>
                public static string Externi_importovane { get { return "4"; } }
                /// <summary>Nehotovy_doklad</summary>
                public static string Nehotovy_doklad { get { return "5"; } }
                /// <summary>Hotovy_doklad</summary>
                public static string Hotovy_doklad { get { return "6"; } }
                /// <summary>Schvaleny_doklad</summary>
                public static string Schvaleny_doklad { get { return "7"; } }
                /// <summary>Zauctovany_doklad</summary>
                public static string Zauctovany_doklad { get { return "9"; } }
                
                /// <summary>
                /// Compares the whole string, so "-1" matches but "-01" or an int converted to text
                /// with other formatting does not. For example, "6" returns "Hotový doklad" and "3"
                /// returns "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        // The leading minus sign is part of the code text; nothing parses it as a
                        // number.
                        case "-1": return "Nerozepsaná";
                        case "0": return "Nepotvrzený předdoklad";
                        case "1": return "Nehotový předdoklad";
                        case "2": return "Potvrzený předdoklad";
                        case "4": return "Externí importované";
                        case "5": return "Nehotový doklad";
                        case "6": return "Hotový doklad";
                        case "7": return "Schválený doklad";
                        case "9": return "Zaúčtovaný doklad";
                        
                        default : return "";
                    }
                }
            }
            /// <summary>
            /// Reversal markers: "X" for the reversing document and "S" for the reversed one.
            /// </summary>
            public struct StavStorno
            {
                /// <summary>Stornovaci doklad</summary>
                public static string Stornovaci_doklad { get { return "X"; } }
                /// <summary>Stornovany doklad</summary>
                public static string Stornovany_doklad { get { return "S"; } }
                
                /// <summary>
                /// Returns the label for "X" or "S"; any other value, including null, gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "X": return "Stornovací doklad";
                        case "S": return "Stornovaný doklad";
                        
                        default : return "";
                    }
                }
            }
        }

        /// <summary>
        /// Account code tables: the account's character and a yes/no flag.
        /// </summary>
        public class cUcet // Trida cUcet
        {
            public cUcet() {}
             
            /// <summary>
            /// Six one-letter account character codes. Ostatni uses "X" and Podrozvahovy uses "O",
            /// so neither code is the first letter of its name.
            /// </summary>
            public struct Charakter
            {
                /// <summary>Aktivni</summary>
                public static string Aktivni { get { return "A"; } }
                /// <summary>Nakladovy</summary>
                public static string Nakladovy { get { return "N"; } }
                /// <summary>Ostatni</summary>
                public static string Ostatni { get { return "X"; } }
                /// <summary>Pasivni</summary>
                public static string Pasivni { get { return "P"; } }
                /// <summary>Podrozvahovy</summary>
                public static string Podrozvahovy { get { return "O"; } }
                /// <summary>Vynosovy</summary>
                public static string Vynosovy { get { return "V"; } }
                
                /// <summary>
                /// Maps a character code to its label, for example "V" gives "Výnosový". Letters
                /// outside the six listed, such as "B", give "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "A": return "Aktivní";
                        case "N": return "Nákladový";
                        case "X": return "Ostatní";
                        case "P": return "Pasivní";
                        case "O": return "Podrozvahový";
                        case "V": return "Výnosový";
                        
                        default : return "";
                    }
                }
            }
            /// <summary>
            /// A yes/no flag kept as "A" or "N" text, not as a bool.
            /// </summary>
            public struct SaldoA
            {
                /// <summary>Ano</summary>
                public static string Ano { get { return "A"; } }
                /// <summary>Ne</summary>
                public static string Ne { get { return "N"; } }
                
                /// <summary>
                /// Returns "Ano" or "Ne". Any other value, including "Y" or a boolean written as
                /// text, gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "A": return "Ano";
                        case "N": return "Ne";
                        
                        default : return "";
                    }
                }
            }
        }

        /// <summary>
        /// One code table for the state of an accounting year.
        /// </summary>
        public class cUcetniRok // Trida cUcetniRok
        {
            public cUcetniRok() {}
             
            /// <summary>
            /// Archivni is "S", not "A", because "A" belongs to Aktualni and each code in the
            /// switch must differ.
            /// </summary>
            public struct Stav
            {
                /// <summary>Aktualni</summary>
                public static string Aktualni { get { return "A"; } }
                /// <summary>Archivni</summary>
                public static string Archivni { get { return "S"; } }
                /// <summary>Novy</summary>
                public static string Novy { get { return "N"; } }
                
                /// <summary>
                /// Unlike most labels in this file, these labels are all lowercase. For example,
                /// "N" returns "nový".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "A": return "aktuální";
                        case "S": return "archivní";
                        case "N": return "nový";
                        
                        default : return "";
                    }
                }
            }
        }

        /// <summary>
        /// Holds the file type codes for an import.
        /// </summary>
        public class cUcKnihaImportOrganizace // Trida cUcKnihaImportOrganizace
        {
            public cUcKnihaImportOrganizace() {}
             
            /// <summary>
            /// Each code is the file type name itself.
            /// </summary>
            public struct TypSouboru
            {
                /// <summary>XML</summary>
                public static string XML { get { return "XML"; } }
                /// <summary>CSV</summary>
                public static string CSV { get { return "CSV"; } }
                
                /// <summary>
                /// Returns its input unchanged for "XML" or "CSV", and "" for anything else.
                /// Because the match is case-sensitive, "xml" gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "XML": return "XML";
                        case "CSV": return "CSV";
                        
                        default : return "";
                    }
                }
            }
        }

        /// <summary>
        /// Holds the import kind codes for a schedule. The values are the same as in
        /// cUcKnihaImportOrganizace.TypSouboru.
        /// </summary>
        public class cUcKnihaImportSchedule // Trida cUcKnihaImportSchedule
        {
            public cUcKnihaImportSchedule() {}
             
            /// <summary>
            /// Uses the same "XML" and "CSV" codes as TypSouboru, in a separate struct.
            /// </summary>
            public struct KodImportu
            {
                /// <summary>XML</summary>
                public static string XML { get { return "XML"; } }
                /// <summary>CSV</summary>
                public static string CSV { get { return "CSV"; } }
                
                /// <summary>
                /// Echoes a known code back and turns anything else into "", so a non-empty result
                /// shows the code is one of the two listed.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "XML": return "XML";
                        case "CSV": return "CSV";
                        
                        default : return "";
                    }
                }
            }
        }

        /// <summary>
        /// Holds one code table that marks whether an import was done.
        /// </summary>
        public class cUcKnihaImportSoucet // Trida cUcKnihaImportSoucet
        {
            public cUcKnihaImportSoucet() {}
             
            /// <summary>
            /// "A" marks imported and "N" not imported, the same letters SaldoA uses for yes and
            /// no.
            /// </summary>
            public struct StavImportu
            {
                /// <summary>Naimportovan</summary>
                public static string Naimportovan { get { return "A"; } }
                /// <summary>Nenaimportovan</summary>
                public static string Nenaimportovan { get { return "N"; } }
                
                /// <summary>
                /// Returns the label for "A" or "N", and "" otherwise.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "A": return "Naimportován";
                        case "N": return "Nenaimportován";
                        
                        default : return "";
                    }
                }
            }
        }

        /// <summary>
        /// Holds one code table for the closed or open state of a module.
        /// </summary>
        public class cUcModulZaverka // Trida cUcModulZaverka
        {
            public cUcModulZaverka() {}
             
            /// <summary>
            /// The member is named Uzavreno_1 because C# does not allow a member to have the same
            /// name as the type that encloses it.
            /// </summary>
            public struct Uzavreno
            {
                /// <summary>Neuzavreno</summary>
                public static string Neuzavreno { get { return "0"; } }
                /// <summary>Uzavreno_1</summary>
                public static string Uzavreno_1 { get { return "1"; } }
                
                /// <summary>
                /// Maps "0" and "1" to lowercase labels. Any other number, such as "2", gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "0": return "neuzavřeno";
                        case "1": return "uzavřeno";
                        
                        default : return "";
                    }
                }
            }
        }

        /// <summary>
        /// Holds one code table that tells income from expense.
        /// </summary>
        public class cUcPrijemVydaj // Trida cUcPrijemVydaj
        {
            public cUcPrijemVydaj() {}
             
            /// <summary>
            /// Income is "0" and expense is "1", both kept as strings.
            /// </summary>
            public struct Typ
            {
                /// <summary>Prijem</summary>
                public static string Prijem { get { return "0"; } }
                /// <summary>Vydaj</summary>
                public static string Vydaj { get { return "1"; } }
                
                /// <summary>
                /// Returns "Příjem" for "0" and "Výdaj" for "1". An integer written as text with
                /// padding, such as " 0", gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "0": return "Příjem";
                        case "1": return "Výdaj";
                        
                        default : return "";
                    }
                }
            }
        }

        /// <summary>
        /// Holds one code table of comparison conditions.
        /// </summary>
        public class cUcVazba // Trida cUcVazba
        {
            public cUcVazba() {}
             
            /// <summary>
            /// These codes are SQL operator keywords ("LIKE" and "NOT LIKE"), not single letters.
            /// The property Equal returns "LIKE", not "=".
            /// </summary>
            public struct Podminka1
            {
                /// <summary>Equal</summary>
                public static string Equal { get { return "LIKE"; } }
                /// <summary>Ruzne</summary>
                public static string Ruzne { get { return "NOT LIKE"; } }
                
                /// <summary>
                /// Goes the other way from the properties: it takes the keyword text and returns a
                /// symbol, so "LIKE" gives "=" and "NOT LIKE" gives "&lt;&gt;".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "LIKE": return "=";
                        // This case needs exactly one space and uppercase letters; "not like" or a
                        // double space falls through to "".
                        case "NOT LIKE": return "<>";
                        
                        default : return "";
                    }
                }
            }
        }

        /// <summary>
        /// Holds the placeholder tokens used in event action parameters.
        /// </summary>
        public class cUdalostAkceParametry // Trida cUdalostAkceParametry
        {
            public cUdalostAkceParametry() {}
             
            /// <summary>
            /// Twenty tokens, each wrapped in percent signs. The property names replace the percent
            /// signs with leading and trailing underscores, because % is not allowed in a C#
            /// identifier.
            /// </summary>
            public struct KlicovaSlova
            {
                /// <summary>masterhodnota</summary>
                public static string _masterhodnota_ { get { return "%masterhodnota%"; } }
                /// <summary>starahodnota</summary>
                public static string _starahodnota_ { get { return "%starahodnota%"; } }
                /// <summary>novahodnota</summary>
                public static string _novahodnota_ { get { return "%novahodnota%"; } }
                /// <summary>internicas</summary>
                public static string _internicas_ { get { return "%internicas%"; } }
                /// <summary>property</summary>
                public static string _property_ { get { return "%property%"; } }
                /// <summary>uzivatel</summary>
                public static string _uzivatel_ { get { return "%uzivatel%"; } }
                /// <summary>tabulkahistorie</summary>
                public static string _tabulkahistorie_ { get { return "%tabulkahistorie%"; } }
                /// <summary>tabulkamaster</summary>
                public static string _tabulkamaster_ { get { return "%tabulkamaster%"; } }
                /// <summary>sys_history</summary>
                public static string _sys_history_ { get { return "%sys_history%"; } }
                /// <summary>sys_master</summary>
                public static string _sys_master_ { get { return "%sys_master%"; } }
                /// <summary>sys_typ</summary>
                public static string _sys_typ_ { get { return "%sys_typ%"; } }
                /// <summary>sys_akce</summary>
                public static string _sys_akce_ { get { return "%sys_akce%"; } }
                /// <summary>sys_sqlquery</summary>
                public static string _sys_sqlquery_ { get { return "%sys_sqlquery%"; } }
                /// <summary>sys_mailprofile</summary>
                public static string _sys_mailprofile_ { get { return "%sys_mailprofile%"; } }
                /// <summary>sys_mailrecipients</summary>
                public static string _sys_mailrecipients_ { get { return "%sys_mailrecipients%"; } }
                /// <summary>sys_mailsubject</summary>
                public static string _sys_mailsubject_ { get { return "%sys_mailsubject%"; } }
                /// <summary>sys_mailheader</summary>
                public static string _sys_mailheader_ { get { return "%sys_mailheader%"; } }
                /// <summary>sys_mailfooter</summary>
                public static string _sys_mailfooter_ { get { return "%sys_mailfooter%"; } }
                /// <summary>sys_mailbody</summary>
                public static string _sys_mailbody_ { get { return "%sys_mailbody%"; } }
                /// <summary>sys_debug</summary>
                public static string _sys_debug_ { get { return "%sys_debug%"; } }
                
                /// <summary>
                /// Returns each of the twenty listed tokens unchanged and everything else as "".
                /// The call therefore works as a membership test: a non-empty result means the text
                /// is exactly one known token.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        // The percent signs are part of the match, so the bare word
                        // "masterhodnota" without them returns "".
                        case "%masterhodnota%": return "%masterhodnota%";
                        case "%starahodnota%": return "%starahodnota%";
                        case "%novahodnota%": return "%novahodnota%";
                        case "%internicas%": return "%internicas%";
                        case "%property%": return "%property%";
                        case "%uzivatel%": return "%uzivatel%";
                        case "%tabulkahistorie%": return "%tabulkahistorie%";
                        case "%tabulkamaster%": return "%tabulkamaster%";
                        case "%sys_history%": return "%sys_history%";
                        case "%sys_master%": return "%sys_master%";
                        case "%sys_typ%": return "%sys_typ%";
                        case "%sys_akce%": return "%sys_akce%";
                        case "%sys_sqlquery%": return "%sys_sqlquery%";
                        case "%sys_mailprofile%": return "%sys_mailprofile%";
                        case "%sys_mailrecipients%": return "%sys_mailrecipients%";
                        case "%sys_mailsubject%": return "%sys_mailsubject%";
                        case "%sys_mailheader%": return "%sys_mailheader%";
                        case "%sys_mailfooter%": return "%sys_mailfooter%";
                        case "%sys_mailbody%": return "%sys_mailbody%";
                        case "%sys_debug%": return "%sys_debug%";
                        
                        // Tokens that differ only in case, such as "%SYS_DEBUG%", are not
                        // recognized and land here.
                        default : return "";
                    }
                }
            }
        }

        /// <summary>
        /// Warehouse settings tables: valuation method, record state, transfer state, summing mode,
        /// accounting kind, posting method and two rounding rules.
        /// </summary>
        public class cUsSklad // Trida cUsSklad
        {
            public cUsSklad() {}
             
            /// <summary>
            /// Two valuation codes, "F" and "P". Each is independent of the other tables in this
            /// class, where the same letters mean other things.
            /// </summary>
            public struct Ocenovani
            {
                /// <summary>Metoda_FIFO</summary>
                public static string Metoda_FIFO { get { return "F"; } }
                /// <summary>Metoda_ocenovani_vazenym_prumerem</summary>
                public static string Metoda_ocenovani_vazenym_prumerem { get { return "P"; } }
                
                /// <summary>
                /// Returns the method label, for example "P" gives "Metoda oceňování váženým
                /// průměrem".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "F": return "Metoda FIFO";
                        case "P": return "Metoda oceňování váženým průměrem";
                        
                        default : return "";
                    }
                }
            }
            /// <summary>
            /// Record state codes. "S" and "V" match the same two codes in StavPrevodky below.
            /// </summary>
            public struct Stav
            {
                /// <summary>Stornovana</summary>
                public static string Stornovana { get { return "S"; } }
                /// <summary>Vytvorena</summary>
                public static string Vytvorena { get { return "V"; } }
                
                /// <summary>
                /// Returns "Stornovaná" or "Vytvořená"; any other code gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "S": return "Stornovaná";
                        case "V": return "Vytvořená";
                        
                        default : return "";
                    }
                }
            }
            /// <summary>
            /// Transfer state codes: Stav's "S" and "V" plus "O" and "P". Here "P" means Prijata,
            /// while in Ocenovani it is a valuation method, so the struct decides what a letter
            /// means.
            /// </summary>
            public struct StavPrevodky
            {
                /// <summary>Odmitnuta</summary>
                public static string Odmitnuta { get { return "O"; } }
                /// <summary>Prijata</summary>
                public static string Prijata { get { return "P"; } }
                /// <summary>Stornovana</summary>
                public static string Stornovana { get { return "S"; } }
                /// <summary>Vytvorena</summary>
                public static string Vytvorena { get { return "V"; } }
                
                /// <summary>
                /// Maps the four transfer codes to labels. For example, "O" returns "Odmítnutá".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "O": return "Odmítnutá";
                        case "P": return "Přijatá";
                        case "S": return "Stornovaná";
                        case "V": return "Vytvořená";
                        
                        default : return "";
                    }
                }
            }
            /// <summary>
            /// Summing modes use "0" and "2" only; "1" is not a code here and maps to "".
            /// </summary>
            public struct Sumarizace
            {
                /// <summary>Jeden_radek</summary>
                public static string Jeden_radek { get { return "0"; } }
                /// <summary>Jeden_radek_za_skladovou_polozku</summary>
                public static string Jeden_radek_za_skladovou_polozku { get { return "2"; } }
                
                /// <summary>
                /// Returns the label for "0" or "2". Any other value, including "1", gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "0": return "Jeden řádek";
                        case "2": return "Jeden řádek za skladovou položku";
                        
                        default : return "";
                    }
                }
            }

            /// <summary>
            /// Holds a single code, "P".
            /// </summary>
            public struct Ucetnictvi
            {
                /// <summary>Podvojne</summary>
                public static string Podvojne { get { return "P"; } }

                /// <summary>
                /// Only "P" has a label; every other input returns "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "P": return "Podvojné";

                        default: return "";
                    }
                }
            }
            /// <summary>
            /// Two posting method codes, "A" and "B".
            /// </summary>
            public struct Uctovani
            {
                /// <summary>Zpusob_A</summary>
                public static string Zpusob_A { get { return "A"; } }
                /// <summary>Zpusob_B</summary>
                public static string Zpusob_B { get { return "B"; } }
                
                /// <summary>
                /// Returns "Způsob A" or "Způsob B" for the matching code.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "A": return "Způsob A";
                        case "B": return "Způsob B";
                        
                        default : return "";
                    }
                }
            }
            /// <summary>
            /// Document rounding codes. Here "D" means normal rounding to desetihalere, while in
            /// Zaokrouhleni_DPH below "D" means rounding per whole document, so the same letter
            /// stored in both fields means different things.
            /// </summary>
            public struct Zaokrouhleni_dokladu
            {
                /// <summary>Nezaokrouhlovat</summary>
                public static string Nezaokrouhlovat { get { return "N"; } }
                /// <summary>Normalnim_zpusobem_na_koruny</summary>
                public static string Normalnim_zpusobem_na_koruny { get { return "K"; } }
                /// <summary>Normalnim_zpusobem_na_desetihalere</summary>
                public static string Normalnim_zpusobem_na_desetihalere { get { return "D"; } }
                /// <summary>Nahoru_na_koruny</summary>
                public static string Nahoru_na_koruny { get { return "Y"; } }
                /// <summary>Nahoru_na_desetihalere</summary>
                public static string Nahoru_na_desetihalere { get { return "H"; } }
                
                /// <summary>
                /// Maps the five rounding codes to labels. For example, "Y" returns "Nahoru na
                /// koruny" and "K" returns "Normálním způsobem na koruny".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "N": return "Nezaokrouhlovat";
                        case "K": return "Normálním způsobem na koruny";
                        case "D": return "Normálním způsobem na desetihaléře";
                        case "Y": return "Nahoru na koruny";
                        case "H": return "Nahoru na desetihaléře";
                        
                        default : return "";
                    }
                }
            }
            /// <summary>
            /// VAT rounding codes "N", "Z" and "D". "N" means no rounding in both rounding tables.
            /// </summary>
            public struct Zaokrouhleni_DPH
            {
                /// <summary>Nezaokrouhlovat</summary>
                public static string Nezaokrouhlovat { get { return "N"; } }
                /// <summary>Zaokrouhlovat_kazdou_polozku_zvlast</summary>
                public static string Zaokrouhlovat_kazdou_polozku_zvlast { get { return "Z"; } }
                /// <summary>Zaokrouhlovat_na_cely_doklad</summary>
                public static string Zaokrouhlovat_na_cely_doklad { get { return "D"; } }
                
                /// <summary>
                /// Returns the label for a VAT rounding code; anything else gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "N": return "Nezaokrouhlovat";
                        case "Z": return "Zaokrouhlovat každou položku zvlášť";
                        case "D": return "Zaokrouhlovat na celý doklad";
                        
                        default : return "";
                    }
                }
            }
        }

        /// <summary>
        /// Document code tables for this class: state, correction marker and reversal marker.
        /// </summary>
        public class cUTDoklad // Trida cUTDoklad
        {
            /// <summary>
            /// Empty constructor; members are static.
            /// </summary>
            public cUTDoklad() {}
            
            /// <summary>
            /// Uses the same numeric string codes as cUcDoklad.Stav, from "-1" to "9" without "3"
            /// and "8".
            /// </summary>
            public struct Stav
            {
                /// <summary>Nerozepsana</summary>
                public static string Nerozepsana { get { return "-1"; } }
                /// <summary>Nepotvrzeny_preddoklad</summary>
                public static string Nepotvrzeny_preddoklad { get { return "0"; } }
                /// <summary>Nehotovy_preddoklad</summary>
                public static string Nehotovy_preddoklad { get { return "1"; } }
                /// <summary>Potvrzeny_preddoklad</summary>
                public static string Potvrzeny_preddoklad { get { return "2"; } }
                /// <summary>Importovany_externi_doklad</summary>
                public static string Importovany_externi_doklad { get { return "4"; } }
                /// <summary>Nehotovy_doklad</summary>
                public static string Nehotovy_doklad { get { return "5"; } }
                /// <summary>Hotovy_doklad</summary>
                public static string Hotovy_doklad { get { return "6"; } }
                /// <summary>Schvaleny_doklad</summary>
                public static string Schvaleny_doklad { get { return "7"; } }
                /// <summary>Zauctovany_doklad</summary>
                public static string Zauctovany_doklad { get { return "9"; } }
                
                /// <summary>
                /// Looks up the same codes as cUcDoklad.Stav.VratNazev, but "4" returns
                /// "Importovaný externí doklad" instead of that table's "Externí importované". The
                /// displayed text depends on which struct is called.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "-1": return "Nerozepsaná";
                        case "0": return "Nepotvrzený předdoklad";
                        case "1": return "Nehotový předdoklad";
                        case "2": return "Potvrzený předdoklad";
                        case "4": return "Importovaný externí doklad";
                        case "5": return "Nehotový doklad";
                        case "6": return "Hotový doklad";
                        case "7": return "Schválený doklad";
                        case "9": return "Zaúčtovaný doklad";
                        
                        default : return "";
                    }
                }
            }
            /// <summary>
            /// Correction markers: "O" for the corrected document and "Y" for the correcting one.
            /// </summary>
            public struct StavOprava
            {
                /// <summary>Opravovany_doklad</summary>
                public static string Opravovany_doklad { get { return "O"; } }
                /// <summary>Opravny_doklad</summary>
                public static string Opravny_doklad { get { return "Y"; } }
                
                /// <summary>
                /// Returns the label for "O" or "Y"; any other code gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "O": return "Opravovaný doklad";
                        case "Y": return "Opravný doklad";
                        
                        default : return "";
                    }
                }
            }
            /// <summary>
            /// Same codes as cUcDoklad.StavStorno, listed in the other order.
            /// </summary>
            public struct StavStorno
            {
                /// <summary>Stornovany_doklad</summary>
                public static string Stornovany_doklad { get { return "S"; } }
                /// <summary>Stornovaci_doklad</summary>
                public static string Stornovaci_doklad { get { return "X"; } }
                
                /// <summary>
                /// "S" returns "Stornovaný doklad" and "X" returns "Stornovací doklad"; other input
                /// gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "S": return "Stornovaný doklad";
                        case "X": return "Stornovací doklad";
                        
                        default : return "";
                    }
                }
            }
        }

        /// <summary>
        /// Holds one code table for the kind of an imported file.
        /// </summary>
        public class cUTImportEkolZavazaZaruk // Trida cUTImportEkolZavazaZaruk
        {
            public cUTImportEkolZavazaZaruk() {}
             
            /// <summary>
            /// Two two-letter codes, "EZ" and "GZ".
            /// </summary>
            public struct CharakterSouboru
            {
                /// <summary>Aktualni_ceny_EP</summary>
                public static string Aktualni_ceny_EP { get { return "EZ"; } }
                /// <summary>Garancni_zaruky</summary>
                public static string Garancni_zaruky { get { return "GZ"; } }
                
                /// <summary>
                /// Returns the label for "EZ" or "GZ". A single letter such as "E" gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "EZ": return "Aktuální ceny EP";
                        case "GZ": return "Garanční záruky";
                        
                        default : return "";
                    }
                }
            }
        }
        
        /// <summary>
        /// Holds one code table for the result of an inbox batch.
        /// </summary>
        public class cUTInboxDavka // Trida cUTInboxDavka
        {
            public cUTInboxDavka() {}
             
            /// <summary>
            /// OK is stored as "O" and Chyba as "E".
            /// </summary>
            public struct StavDavka
            {
                /// <summary>OK</summary>
                public static string OK { get { return "O"; } }
                /// <summary>Chyba</summary>
                public static string Chyba { get { return "E"; } }
                
                /// <summary>
                /// Maps "O" to "OK" and "E" to "Chyba". Note that the text "OK" passed in as a code
                /// returns "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "O": return "OK";
                        case "E": return "Chyba";
                        
                        default : return "";
                    }
                }
            }
        }
        /// <summary>
        /// Holds one code table of reminder types.
        /// </summary>
        public class cUTInboxZprava // Trida cUTInboxZprava
        {
            public cUTInboxZprava() {}
             
            /// <summary>
            /// Reminder types are two-digit strings in steps of ten: "10", "20" and "30".
            /// </summary>
            public struct UpominkaTyp
            {
                /// <summary>Planovany_vykaz_nepredan</summary>
                public static string Planovany_vykaz_nepredan { get { return "10"; } }
                /// <summary>Oprava_planovaneho_vykazu_nepredana</summary>
                public static string Oprava_planovaneho_vykazu_nepredana { get { return "20"; } }
                /// <summary>Oprava_vykazu_dle_mezivykazovych_kontrol_nepredana</summary>
                public static string Oprava_vykazu_dle_mezivykazovych_kontrol_nepredana { get { return "30"; } }
                
                /// <summary>
                /// Matches whole strings, so "1" or "010" gives "". The labels begin in lowercase.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "10": return "plánovaný výkaz nepředán";
                        case "20": return "oprava plánovaného výkazu nepředána";
                        case "30": return "oprava výkazů dle mezivýkazových kontrol nepředána";
                        
                        default : return "";
                    }
                }
            }
        }
        
        /// <summary>
        /// Holds one code table for the record obligation of an internal document.
        /// </summary>
        public class cUTInterniDoklad // Trida cUTInterniDoklad
        {
            public cUTInterniDoklad() {}
             
            /// <summary>
            /// "D" and "N" mark the two document kinds.
            /// </summary>
            public struct ZaznamniPovinnost
            {
                /// <summary>Danovy_doklad</summary>
                public static string Danovy_doklad { get { return "D"; } }
                /// <summary>Nedanovy_doklad</summary>
                public static string Nedanovy_doklad { get { return "N"; } }
                
                /// <summary>
                /// Returns "Daňový doklad" or "Nedaňový doklad"; anything else gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "D": return "Daňový doklad";
                        case "N": return "Nedaňový doklad";
                        
                        default : return "";
                    }
                }
            }
        }
        
        /// <summary>
        /// Code tables for an inventory protocol: the commission and the protocol state.
        /// </summary>
        public class cUTInvProtokol // Trida cUTInvProtokol
        {
            public cUTInvProtokol() {}
             
            /// <summary>
            /// Three-letter commission codes. Each property name starts with its code followed by
            /// three underscores.
            /// </summary>
            public struct Komise
            {
                /// <summary>DIK___Dilci_invetarizacni_komise</summary>
                public static string DIK___Dilci_invetarizacni_komise { get { return "DIK"; } }
                /// <summary>CIK___Centralni_invetarizacni_komise</summary>
                public static string CIK___Centralni_invetarizacni_komise { get { return "CIK"; } }
                /// <summary>UIK___Ustredni_invetarizacni_komise</summary>
                public static string UIK___Ustredni_invetarizacni_komise { get { return "UIK"; } }
                
                /// <summary>
                /// Each label starts with the code itself, followed by " / " and the long name. For
                /// example, "CIK" returns "CIK / Centrální invetarizační komise".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "DIK": return "DIK / Dílčí invetarizační komise";
                        case "CIK": return "CIK / Centrální invetarizační komise";
                        case "UIK": return "UIK / Ústřední invetarizační komise";
                        
                        default : return "";
                    }
                }
            }
            /// <summary>
            /// Protocol state codes "P" and "U".
            /// </summary>
            public struct Stav
            {
                /// <summary>Porizeny</summary>
                public static string Porizeny { get { return "P"; } }
                /// <summary>Uzavreny</summary>
                public static string Uzavreny { get { return "U"; } }
                
                /// <summary>
                /// Returns "Pořízený" or "Uzavřený"; other input gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "P": return "Pořízený";
                        case "U": return "Uzavřený";
                        
                        default : return "";
                    }
                }
            }
        }
        
        /// <summary>
        /// Holds one code table for the kind of inventory.
        /// </summary>
        public class cUTInvProtokolTyp // Trida cUTInvProtokolTyp
        {
            public cUTInvProtokolTyp() {}
             
            /// <summary>
            /// Two codes, "D" and "F".
            /// </summary>
            public struct DruhInventurty
            {
                /// <summary>Dokladova</summary>
                public static string Dokladova { get { return "D"; } }
                /// <summary>Fyzicka</summary>
                public static string Fyzicka { get { return "F"; } }
                
                /// <summary>
                /// Returns "Dokladová" for "D" and "Fyzická" for "F".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "D": return "Dokladová";
                        case "F": return "Fyzická";
                        
                        default : return "";
                    }
                }
            }
        }
        
        /// <summary>
        /// The same XML/CSV table as cUcKnihaImportOrganizace, repeated under this class.
        /// </summary>
        public class cUTKnihaImportOrganizace // Trida cUTKnihaImportOrganizace
        {
            public cUTKnihaImportOrganizace() {}
             
            /// <summary>
            /// Codes are the file type names themselves.
            /// </summary>
            public struct TypSouboru
            {
                /// <summary>XML</summary>
                public static string XML { get { return "XML"; } }
                /// <summary>CSV</summary>
                public static string CSV { get { return "CSV"; } }
                
                /// <summary>
                /// Echoes "XML" or "CSV" back and returns "" for anything else.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "XML": return "XML";
                        case "CSV": return "CSV";
                        
                        default : return "";
                    }
                }
            }
        }
        
        /// <summary>
        /// The same import state table as cUcKnihaImportSoucet, repeated under this class.
        /// </summary>
        public class cUTKnihaImportSoucet // Trida cUTKnihaImportSoucet
        {
            public cUTKnihaImportSoucet() {}
             
            /// <summary>
            /// "A" for imported and "N" for not imported.
            /// </summary>
            public struct StavImportu
            {
                /// <summary>Naimportovan</summary>
                public static string Naimportovan { get { return "A"; } }
                /// <summary>Nenaimportovan</summary>
                public static string Nenaimportovan { get { return "N"; } }
                
                /// <summary>
                /// Returns the label for "A" or "N", and "" otherwise.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "A": return "Naimportován";
                        case "N": return "Nenaimportován";
                        
                        default : return "";
                    }
                }
            }
        }
        
        /// <summary>
        /// Exchange difference tables for use and for gain or loss. The name differs from
        /// cUTKurzovyrozdil below only by the case of one letter; C# is case-sensitive, so these
        /// are two separate classes.
        /// </summary>
        public class cUTKurzovyRozdil // Trida cUTKurzovyRozdil
        {
            public cUTKurzovyRozdil() {}
             
            /// <summary>
            /// Use codes: "K" and "P".
            /// </summary>
            public struct Pouziti
            {
                /// <summary>Kurzovy_rozdil</summary>
                public static string Kurzovy_rozdil { get { return "K"; } }
                /// <summary>Preceneni</summary>
                public static string Preceneni { get { return "P"; } }
                
                /// <summary>
                /// Returns "Kurzový rozdíl" or "Přecenění" for the matching code.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "K": return "Kurzový rozdíl";
                        case "P": return "Přecenění";
                        
                        default : return "";
                    }
                }
            }
            /// <summary>
            /// Gain is "Z"; loss is "T" because "Z" is already taken by Zisk in this switch.
            /// </summary>
            public struct Typ
            {
                /// <summary>Zisk</summary>
                public static string Zisk { get { return "Z"; } }
                /// <summary>Ztrata</summary>
                public static string Ztrata { get { return "T"; } }
                
                /// <summary>
                /// Maps "Z" and "T" to labels; any other code gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "Z": return "Zisk";
                        case "T": return "Ztráta";
                        
                        default : return "";
                    }
                }
            }
        }
        
        /// <summary>
        /// Holds one table of quarter-end dates. It is a separate class from cUTKurzovyRozdil
        /// despite the near-identical name.
        /// </summary>
        public class cUTKurzovyrozdil // Trida cUTKurzovyrozdil
        {
            public cUTKurzovyrozdil() {}
             
            /// <summary>
            /// Property names begin with an underscore because a C# identifier cannot start with a
            /// digit. The digits are the day and month of the label that VratNazev returns.
            /// </summary>
            public struct Termin
            {
                /// <summary>_313</summary>
                public static string _313 { get { return "1Q"; } }
                /// <summary>_306</summary>
                public static string _306 { get { return "2Q"; } }
                /// <summary>_309</summary>
                public static string _309 { get { return "3Q"; } }
                /// <summary>_3112</summary>
                public static string _3112 { get { return "4Q"; } }
                
                /// <summary>
                /// Turns a quarter code into a day.month. label. For example, "3Q" returns "30.9."
                /// and "4Q" returns "31.12.". Lowercase "1q" gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "1Q": return "31.3.";
                        case "2Q": return "30.6.";
                        case "3Q": return "30.9.";
                        case "4Q": return "31.12.";
                        
                        default : return "";
                    }
                }
            }
        }
        
        /// <summary>
        /// Repeats the Pouziti and Typ tables of cUTKurzovyRozdil with the same codes and labels,
        /// so a value from one class gives the same label in the other.
        /// </summary>
        public class cUTKurzovyRozdilDefinice // Trida cUTKurzovyRozdilDefinice
        {
            public cUTKurzovyRozdilDefinice() {}
             
            /// <summary>
            /// Same "K" and "P" codes as cUTKurzovyRozdil.Pouziti.
            /// </summary>
            public struct Pouziti
            {
                /// <summary>Kurzovy_rozdil</summary>
                public static string Kurzovy_rozdil { get { return "K"; } }
                /// <summary>Preceneni</summary>
                public static string Preceneni { get { return "P"; } }
                
                /// <summary>
                /// Returns the same labels as cUTKurzovyRozdil.Pouziti.VratNazev.
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "K": return "Kurzový rozdíl";
                        case "P": return "Přecenění";
                        
                        default : return "";
                    }
                }
            }
            /// <summary>
            /// Same "Z" and "T" codes as cUTKurzovyRozdil.Typ.
            /// </summary>
            public struct Typ
            {
                /// <summary>Zisk</summary>
                public static string Zisk { get { return "Z"; } }
                /// <summary>Ztrata</summary>
                public static string Ztrata { get { return "T"; } }
                
                /// <summary>
                /// Returns "Zisk" or "Ztráta"; any other code gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "Z": return "Zisk";
                        case "T": return "Ztráta";
                        
                        default : return "";
                    }
                }
            }
        }
        
        /// <summary>
        /// Code tables for an archived XML record: activity, report set and subject.
        /// </summary>
        public class cUTOperativniUcZaznamXmlArchiv // Trida cUTOperativniUcZaznamXmlArchiv
        {
            public cUTOperativniUcZaznamXmlArchiv() {}
             
            /// <summary>
            /// Activity codes "1" and "2".
            /// </summary>
            public struct Cinnost
            {
                /// <summary>Hlavni_cinnost</summary>
                public static string Hlavni_cinnost { get { return "1"; } }
                /// <summary>Hospodarska_cinnost</summary>
                public static string Hospodarska_cinnost { get { return "2"; } }
                
                /// <summary>
                /// Returns the activity label, for example "2" gives "Hospodářská činnost".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "1": return "Hlavní činnost";
                        case "2": return "Hospodářská činnost";
                        
                        default : return "";
                    }
                }
            }
            /// <summary>
            /// Report codes are two or three letters, and some share a prefix ("SP" and "SPP", "SZ"
            /// and "SPZ").
            /// </summary>
            public struct Sestava
            {
                /// <summary>Soupis_pohledavek</summary>
                public static string Soupis_pohledavek { get { return "SP"; } }
                /// <summary>Soupis_zavazku</summary>
                public static string Soupis_zavazku { get { return "SZ"; } }
                /// <summary>Disponibilni_majetek</summary>
                public static string Disponibilni_majetek { get { return "DM"; } }
                /// <summary>Penezni_prostredky</summary>
                public static string Penezni_prostredky { get { return "PP"; } }
                /// <summary>Soupis_podminenych_pohledavek</summary>
                public static string Soupis_podminenych_pohledavek { get { return "SPP"; } }
                /// <summary>Soupis_podminenych_zavazku</summary>
                public static string Soupis_podminenych_zavazku { get { return "SPZ"; } }
                
                /// <summary>
                /// Each code is compared as a whole string, so "SPP" never matches the "SP" case;
                /// it gets its own label "Soupis podmíněných pohledávek".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "SP": return "Soupis pohledávek";
                        case "SZ": return "Soupis závazků";
                        case "DM": return "Disponibilní majetek";
                        case "PP": return "Peněžní prostředky";
                        case "SPP": return "Soupis podmíněných pohledávek";
                        case "SPZ": return "Soupis podmíněných závazků";
                        
                        default : return "";
                    }
                }
            }
            /// <summary>
            /// Subject codes "1" and "2". They reuse the digits of Cinnost but mean something else,
            /// so each value must be read with its own struct.
            /// </summary>
            public struct VecnyTitul
            {
                /// <summary>Dlouhodoby_majetek</summary>
                public static string Dlouhodoby_majetek { get { return "1"; } }
                /// <summary>Ostatni</summary>
                public static string Ostatni { get { return "2"; } }
                
                /// <summary>
                /// Returns "Dlouhodobý majetek" or "Ostatní"; other input gives "".
                /// </summary>
                public static string VratNazev(string zkratka)
                {
                    switch (zkratka)
                    {
                        case "1": return "Dlouhodobý majetek";
                        case "2": return "Ostatní";
                        
                        default : return "";
                    }
                }
            }
        }
        
        public partial class cUTOpravnePolozky // Trida cUTOpravnePolozky
        {
            /// <summary>
            /// Takes no arguments and sets nothing, so a new instance has only default field
            /// values.
            /// </summary>
            public cUTOpravnePolozky() {}
        }
    }
}
