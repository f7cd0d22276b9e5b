/*
 * Pairs short stored codes with Czech display names in small lookup tables, with one nested class
 * per data area and one struct per coded field. In each struct, static properties give the code to
 * store, and VratNazev turns a stored code back into its name, so a property and its switch case
 * have to change together. Matching is the exact, case-sensitive string comparison of a C# switch,
 * and an unknown code or null returns "". The same letter means different things in different
 * structs, so a code's meaning depends on which struct's VratNazev reads it.
 */
namespace CYVETO.MileRio
{
  public partial class PrevodniTabulka
  {
    #region Definice Prevodnich Tabulek
    #region Prevodni Tabulka - LegislativniVykazy

    /// <summary>Prevodna tabulka - LegislativniVykazy</summary>
    public class legislativniVykazy
    {
      /// <summary>STRUKTURA: Stav
      /// <para><br />"N" = neodesláno</para><para>"O" = odesláno XML</para><para>"C" = odesláno CSUIS</para><para>"Z" = zpracováno CSUIS</para><para>"E" = nezpracováno CSUIS</para><para>"CH" = chybné</para></summary>
      public struct Stav
      {
        /// <summary>neodesláno</summary>
        public static string Neodeslano { get { return "N"; } }
        /// <summary>odesláno XML</summary>
        public static string Odeslano_XML { get { return "O"; } }
        /// <summary>odesláno CSUIS</summary>
        public static string Odeslano_CSUIS { get { return "C"; } }
        /// <summary>zpracováno CSUIS</summary>
        public static string Zpracovano_CSUIS { get { return "Z"; } }
        /// <summary>nezpracováno CSUIS</summary>
        public static string Nezpracovano_CSUIS { get { return "E"; } }
        /// <summary>chybné</summary>
        public static string Chybne { get { return "CH"; } }
        /// <summary>
        /// Reverses the properties above: Stav.Odeslano_CSUIS gives the code "C", and
        /// VratNazev("C") returns "odesláno CSUIS", so a stored state can be shown to a user
        /// without a second table.
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          // A switch on string compares ordinally and case-sensitively, so "n" or "N " do not
          // match "N"; a null argument matches no case and falls to default.
          switch (zkratka)
          {
            case "N":
              return "neodesláno";
            case "O":
              return "odesláno XML";
            case "C":
              return "odesláno CSUIS";
            case "Z":
              return "zpracováno CSUIS";
            case "E":
              return "nezpracováno CSUIS";
            // "CH" is matched as a whole string, so it never collides with the single-letter code
            // "C" above.
            case "CH":
              return "chybné";
            // An unknown code gives an empty string rather than an exception, so a caller that
            // displays the result shows a blank for unrecognised data.
            default: return "";
          }
        }
      }
      /// <summary>STRUKTURA: Vykaz
      /// <para><br />"ROP104U" = ROP 1-04 U</para><para>"Rozvaha" = Rozvaha</para><para>"NAR112U" = NAR 1-12 U</para><para>"VykazZiskuZtraty" = Výkaz zisku a ztráty</para><para>"FIN204U" = FIN 2-04 U</para><para>"Priloha" = Příloha</para><para>"OperativniUcZaznam" = Operativní účetní záznamy</para><para>"PenezniTok" = Přehled o změnách vlastního kapitálu a přehled o peněžních tocích</para><para>"PAPsouhrn" = PAP část I - IX</para><para>"PAPcastX" = PAP část X</para><para>"PAPcastXI" = PAP část XI</para><para>"PAPcastXII" = PAP část XII</para><para>"PAPcastXIII" = PAP část XIII</para></summary>
      public struct Vykaz
      {
        /// <summary>ROP 1-04 U</summary>
        public static string ROP_104_U { get { return "ROP104U"; } }
        /// <summary>Rozvaha</summary>
        public static string Rozvaha { get { return "Rozvaha"; } }
        /// <summary>NAR 1-12 U</summary>
        public static string NAR_112_U { get { return "NAR112U"; } }
        /// <summary>Výkaz zisku a ztráty</summary>
        public static string Vykaz_zisku_a_ztraty { get { return "VykazZiskuZtraty"; } }
        /// <summary>FIN 2-04 U</summary>
        public static string FIN_204_U { get { return "FIN204U"; } }
        /// <summary>Příloha</summary>
        public static string Priloha { get { return "Priloha"; } }
        /// <summary>Operativní účetní záznamy</summary>
        public static string Operativni_ucetni_zaznamy { get { return "OperativniUcZaznam"; } }
        /// <summary>Přehled o změnách vlastního kapitálu a přehled o peněžních tocích</summary>
        public static string Prehled_o_zmenach_vlastniho_kapitalu_a_prehled_o_peneznich_tocich { get { return "PenezniTok"; } }
        /// <summary>PAP část I - IX</summary>
        public static string PAP_cast_I__IX { get { return "PAPsouhrn"; } }
        /// <summary>PAP část X</summary>
        public static string PAP_cast_X { get { return "PAPcastX"; } }
        /// <summary>PAP část XI</summary>
        public static string PAP_cast_XI { get { return "PAPcastXI"; } }
        /// <summary>PAP část XII</summary>
        public static string PAP_cast_XII { get { return "PAPcastXII"; } }
        /// <summary>PAP část XIII</summary>
        public static string PAP_cast_XIII { get { return "PAPcastXIII"; } }
        /// <summary>
        /// Most stored codes here are the display name with spaces, hyphens and diacritics dropped,
        /// and the method restores the readable form; for example, "NAR112U" gives "NAR 1-12 U".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "ROP104U":
              return "ROP 1-04 U";
            // "Rozvaha" is stored and shown unchanged, so for this value the code and the name are
            // the same string.
            case "Rozvaha":
              return "Rozvaha";
            case "NAR112U":
              return "NAR 1-12 U";
            case "VykazZiskuZtraty":
              return "Výkaz zisku a ztráty";
            case "FIN204U":
              return "FIN 2-04 U";
            case "Priloha":
              return "Příloha";
            case "OperativniUcZaznam":
              return "Operativní účetní záznamy";
            // The stored code "PenezniTok" is far shorter than the name it returns, so the name
            // cannot be rebuilt from the code and has to come from this table.
            case "PenezniTok":
              return "Přehled o změnách vlastního kapitálu a přehled o peněžních tocích";
            case "PAPsouhrn":
              return "PAP část I - IX";
            case "PAPcastX":
              return "PAP část X";
            case "PAPcastXI":
              return "PAP část XI";
            case "PAPcastXII":
              return "PAP část XII";
            case "PAPcastXIII":
              return "PAP část XIII";
            // Matching is exact, so a code in different letter case, such as "rozvaha", returns
            // "".
            default: return "";
          }
        }
      } 
    }
    #endregion
    #region Prevodni Tabulka - TypExportDokladu

    /// <summary>Prevodna tabulka - TypExportDokladu</summary>
    public class TypExportDokladu
    {
      /// <summary>STRUKTURA: Typ
      /// <para><br />"P" = Účetní předdoklad</para><para>"D" = Účetní doklad</para></summary>
      public struct Typ
      {
        /// <summary>Účetní předdoklad</summary>
        public static string Ucetni_preddoklad { get { return "P"; } }
        /// <summary>Účetní doklad</summary>
        public static string Ucetni_doklad { get { return "D"; } }
        /// <summary>
        /// Two-way mapping for the export document type: Typ.Ucetni_doklad yields "D", and
        /// VratNazev("D") yields "Účetní doklad".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "P":
              return "Účetní předdoklad";
            case "D":
              return "Účetní doklad";
            // Any other input, including lower-case "p" or "d", returns "".
            default: return "";
          }
        }
      } 
    }
    #endregion
    #region Prevodni Tabulka - UdalostObjemPraceVMSestava

    /// <summary>Prevodna tabulka - UdalostObjemPraceVMSestava</summary>
    public class UdalostObjemPraceVMSestava
    {
      /// <summary>STRUKTURA: Typ
      /// <para><br />"mesic" = Měsíc</para><para>"kvartal" = Kvartál</para></summary>
      public struct Typ
      {
        /// <summary>Měsíc</summary>
        public static string Mesic { get { return "mesic"; } }
        /// <summary>Kvartál</summary>
        public static string Kvartal { get { return "kvartal"; } }
        /// <summary>
        /// Unlike most tables here, the codes are whole lower-case words; VratNazev("kvartal")
        /// returns "Kvartál", while "Kvartal" with a capital letter returns "".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "mesic":
              return "Měsíc";
            case "kvartal":
              return "Kvartál";
            // An unlisted period, such as a code for a year, returns "".
            default: return "";
          }
        }
      } 
    }
    #endregion
    #region Prevodni Tabulka - SmlouvyAObjednavky

    /// <summary>Prevodna tabulka - SmlouvyAObjednavky</summary>
    public class SmlouvyAObjednavky
    {
      /// <summary>STRUKTURA: ZaznamniPovinnost
      /// <para><br />"D" = Daňový doklad</para><para>"N" = Nedaňový doklad</para></summary>
      public struct ZaznamniPovinnost
      {
        /// <summary>Daňový doklad</summary>
        public static string Danovy_doklad { get { return "D"; } }
        /// <summary>Nedaňový doklad</summary>
        public static string Nedanovy_doklad { get { return "N"; } }
        /// <summary>
        /// Here "D" and "N" mean a tax and a non-tax document; the same letters mean other things
        /// in other structs of this class, for example "N" is neodesláno in
        /// legislativniVykazy.Stav.
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "D":
              return "Daňový doklad";
            case "N":
              return "Nedaňový doklad";
            default: return "";
          }
        }
      } 
    }
    #endregion
    #region Prevodni Tabulka - SB_VyberPlateb

    /// <summary>Prevodna tabulka - SB_VyberPlateb</summary>
    public class SB_VyberPlateb
    {
      /// <summary>STRUKTURA: TypDokladuU
      /// <para><br />"PF" = PF</para><para>"PFE" = PFE</para><para>"VD" = VD</para><para>"OP" = OP</para><para>"SML" = SML</para><para>"ZL" = ZL</para><para>"PSV" = PSV</para></summary>
      public struct TypDokladuU
      {
        /// <summary>PF</summary>
        public static string PF { get { return "PF"; } }
        /// <summary>PFE</summary>
        public static string PFE { get { return "PFE"; } }
        /// <summary>VD</summary>
        public static string VD { get { return "VD"; } }
        /// <summary>OP</summary>
        public static string OP { get { return "OP"; } }
        /// <summary>SML</summary>
        public static string SML { get { return "SML"; } }
        /// <summary>ZL</summary>
        public static string ZL { get { return "ZL"; } }
        /// <summary>PSV</summary>
        public static string PSV { get { return "PSV"; } }
        /// <summary>
        /// Every code in this struct maps to the identical string, so VratNazev acts only as a
        /// filter: a listed code comes back unchanged, and anything else becomes "".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "PF":
              return "PF";
            case "PFE":
              return "PFE";
            case "VD":
              return "VD";
            case "OP":
              return "OP";
            case "SML":
              return "SML";
            case "ZL":
              return "ZL";
            case "PSV":
              return "PSV";
            // For example, VratNazev("PF") returns "PF", but VratNazev("VF") returns "", because
            // "VF" is listed only in TypDokladuI.
            default: return "";
          }
        }
      }
      /// <summary>STRUKTURA: TypDokladuI
      /// <para><br />"PFE" = PFE</para><para>"VF" = VF</para><para>"PD" = PD</para><para>"OPR" = OP</para><para>"SML" = SML</para><para>"PSV" = PSV</para></summary>
      public struct TypDokladuI
      {
        /// <summary>PFE</summary>
        public static string PFE { get { return "PFE"; } }
        /// <summary>VF</summary>
        public static string VF { get { return "VF"; } }
        /// <summary>PD</summary>
        public static string PD { get { return "PD"; } }
        /// <summary>OP</summary>
        public static string OP { get { return "OPR"; } }
        /// <summary>SML</summary>
        public static string SML { get { return "SML"; } }
        /// <summary>PSV</summary>
        public static string PSV { get { return "PSV"; } }
        /// <summary>
        /// Filters a different code set than TypDokladuU: "VF" and "PD" are accepted here, while
        /// "PF", "VD" and "ZL" return "".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "PFE":
              return "PFE";
            case "VF":
              return "VF";
            case "PD":
              return "PD";
            // This is the one code whose name differs from it: the property OP returns the stored
            // code "OPR", and VratNazev("OPR") gives back "OP", while passing "OP" itself returns
            // "".
            case "OPR":
              return "OP";
            case "SML":
              return "SML";
            case "PSV":
              return "PSV";
            default: return "";
          }
        }
      } 
    }
    #endregion
    #region Prevodni Tabulka - menovyKurz

    /// <summary>Prevodna tabulka - menovyKurz</summary>
    public class menovyKurz
    {
      /// <summary>STRUKTURA: Typ
      /// <para><br />"D" = Denní</para><para>"M" = Měsíční</para><para>"R" = Roční</para></summary>
      public struct Typ
      {
        /// <summary>Denní</summary>
        public static string Denni { get { return "D"; } }
        /// <summary>Měsíční</summary>
        public static string Mesicni { get { return "M"; } }
        /// <summary>Roční</summary>
        public static string Rocni { get { return "R"; } }
        /// <summary>
        /// Exchange-rate period: VratNazev(Typ.Mesicni) is VratNazev("M"), which returns "Měsíční".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "D":
              return "Denní";
            case "M":
              return "Měsíční";
            case "R":
              return "Roční";
            // A lower-case "d", "m" or "r" is not matched and returns "".
            default: return "";
          }
        }
      } 
    }
    #endregion
    #region Prevodni Tabulka - uctyDPH

    /// <summary>Prevodna tabulka - uctyDPH</summary>
    public class uctyDPH
    {
      /// <summary>STRUKTURA: Sloupec
      /// <para><br />"1" = 1</para><para>"2" = 2</para><para>"3" = 3</para></summary>
      public struct Sloupec
      {
        /// <summary>1</summary>
        public static string _1 { get { return "1"; } }
        /// <summary>2</summary>
        public static string _2 { get { return "2"; } }
        /// <summary>3</summary>
        public static string _3 { get { return "3"; } }
        /// <summary>
        /// Columns 1 to 3 are stored as digit strings, and each maps to itself, so the method
        /// accepts only "1", "2" and "3"; it returns "" for "4" or for a padded "01".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "1":
              return "1";
            case "2":
              return "2";
            case "3":
              return "3";
            default: return "";
          }
        }
      }
      /// <summary>STRUKTURA: Zapocitat
      /// <para><br />"1" = Ano</para><para>"0" = Ne</para></summary>
      public struct Zapocitat
      {
        /// <summary>Ano</summary>
        public static string Ano { get { return "1"; } }
        /// <summary>Ne</summary>
        public static string Ne { get { return "0"; } }
        /// <summary>
        /// Stores a yes/no flag as "1"/"0": VratNazev(Zapocitat.Ano) returns "Ano". Inputs such as
        /// "true" or "Ano" return "".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "1":
              return "Ano";
            case "0":
              return "Ne";
            default: return "";
          }
        }
      } 
    }
    #endregion
    #region Prevodni Tabulka - RegistracniList
    /// <summary>Prevodna tabulka - RegistracniList</summary>
    public class RegistracniList
    {
      /// <summary>STRUKTURA: Typ
      /// <para><br />"E" = Evidenční list akce</para><para>"R" = Registrační list akce</para><para>"F" = Rozhodnutí o financování akce</para></summary>
      public struct Typ
      {
        /// <summary>Evidenční list akce</summary>
        public static string Evidencni_list_akce { get { return "E"; } }
        /// <summary>Registrační list akce</summary>
        public static string Registracni_list_akce { get { return "R"; } }
        /// <summary>Rozhodnutí o financování akce</summary>
        public static string Rozhodnuti_o_financovani_akce { get { return "F"; } }
        /// <summary>
        /// VratNazev("R") returns "Registrační list akce". "F" gives the same name here as in
        /// isp_SmazaneZaznamy.Typ, but "E" exists only in this struct.
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "E":
              return "Evidenční list akce";
            case "R":
              return "Registrační list akce";
            case "F":
              return "Rozhodnutí o financování akce";
            // An unlisted letter returns "", so a caller checking for a valid type can test the
            // result for emptiness.
            default: return "";
          }
        }
      } 
    }
    #endregion
    #region Prevodni Tabulka - isp_Rozhodnuti
    /// <summary>Prevodna tabulka - isp_Rozhodnuti</summary>
    public class isp_Rozhodnuti
    {
      /// <summary>STRUKTURA: TypRozhodnuti
      /// <para><br />"-" = Rozhodnutí</para><para>"G" = Registrace</para><para>"S" = Souhlas</para></summary>
      public struct TypRozhodnuti
      {
        /// <summary>Rozhodnutí</summary>
        public static string Rozhodnuti { get { return "-"; } }
        /// <summary>Registrace</summary>
        public static string Registrace { get { return "G"; } }
        /// <summary>Souhlas</summary>
        public static string Souhlas { get { return "S"; } }
        /// <summary>
        /// The plain decision type is stored as the hyphen "-" rather than a letter, so
        /// VratNazev("-") returns "Rozhodnutí"; a space or any other code falls to default.
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "-":
              return "Rozhodnutí";
            case "G":
              return "Registrace";
            case "S":
              return "Souhlas";
            default: return "";
          }
        }
      } 
    }
    #endregion
    #region Prevodni Tabulka - isp_SmazaneZaznamy
    /// <summary>Prevodna tabulka - isp_SmazaneZaznamy</summary>
    public class isp_SmazaneZaznamy
    {
      /// <summary>STRUKTURA: Typ
      /// <para><br />"F" = Rozhodnutí o financování akce</para><para>"R" = Registrační list akce</para><para>"Z" = Závěrečné vyhodnocení</para><para>"A" = Limit výdajů</para><para>"N" = Příkaz k převodu</para></summary>
      public struct Typ
      {
        /// <summary>Rozhodnutí o financování akce</summary>
        public static string Rozhodnuti_o_financovani_akce { get { return "F"; } }
        /// <summary>Registrační list akce</summary>
        public static string Registracni_list_akce { get { return "R"; } }
        /// <summary>Závěrečné vyhodnocení</summary>
        public static string Zaverecne_vyhodnoceni { get { return "Z"; } }
        /// <summary>Limit výdajů</summary>
        public static string Limit_vydaju { get { return "A"; } }
        /// <summary>Příkaz k převodu</summary>
        public static string Prikaz_k_prevodu { get { return "N"; } }
        /// <summary>
        /// The letters do not follow the names' initials ("A" is Limit výdajů, "N" is Příkaz k
        /// převodu), so a name must be looked up here rather than inferred from its first letter.
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "F":
              return "Rozhodnutí o financování akce";
            case "R":
              return "Registrační list akce";
            case "Z":
              return "Závěrečné vyhodnocení";
            case "A":
              return "Limit výdajů";
            case "N":
              return "Příkaz k převodu";
            // Codes used only in RegistracniList.Typ, such as "E", return "" here.
            default: return "";
          }
        }
      } 
    }
    #endregion
    #region Prevodni Tabulka - isp_Ucastnik
    /// <summary>Prevodna tabulka - isp_Ucastnik</summary>
    public class isp_Ucastnik
    {
      /// <summary>STRUKTURA: DruhCislaDomovniho
      /// <para><br />"č.pop." = Číslo popisné</para><para>"č.evid" = Číslo evidenční</para></summary>
      public struct DruhCislaDomovniho
      {
        /// <summary>Číslo popisné</summary>
        public static string Cislo_popisne { get { return "č.pop."; } }
        /// <summary>Číslo evidenční</summary>
        public static string Cislo_evidencni { get { return "č.evid"; } }
        /// <summary>
        /// The codes are the abbreviations themselves and must match exactly: "č.pop." ends with a
        /// dot and "č.evid" does not, so "č.pop" or "č.evid." return "".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            // The comparison is ordinal, so "č" must arrive as the same Unicode character; a
            // decomposed c plus combining caron does not match.
            case "č.pop.":
              return "Číslo popisné";
            case "č.evid":
              return "Číslo evidenční";
            default: return "";
          }
        }
      } 
    }
    #endregion
    #region Prevodni Tabulka - isp_ucastnikUtvarStabClen
    /// <summary>Prevodna tabulka - isp_ucastnikUtvarStabClen</summary>
    public class isp_ucastnikUtvarStabClen
    {
      /// <summary>STRUKTURA: Funkce
      /// <para><br />"V" = Vedoucí štábu (manažer)</para><para>"Z" = Zástupce vedoucího štábu</para><para>"S" = Správce dat ISPROFIN</para><para>"C" = Člen štábu</para></summary>
      public struct Funkce
      {
        /// <summary>Vedoucí štábu (manažer)</summary>
        public static string Vedouci_stabu_manazer { get { return "V"; } }
        /// <summary>Zástupce vedoucího štábu</summary>
        public static string Zastupce_vedouciho_stabu { get { return "Z"; } }
        /// <summary>Správce dat ISPROFIN</summary>
        public static string Spravce_dat_ISPROFIN { get { return "S"; } }
        /// <summary>Člen štábu</summary>
        public static string Clen_stabu { get { return "C"; } }
        /// <summary>
        /// VratNazev("S") returns "Správce dat ISPROFIN". isp_prgSpravceStab.Funkce and
        /// isp_prgSpravceStabClen.Funkce hold the same four codes and names, but each struct has
        /// its own switch, so editing one table does not change the others.
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "V":
              return "Vedoucí štábu (manažer)";
            case "Z":
              return "Zástupce vedoucího štábu";
            case "S":
              return "Správce dat ISPROFIN";
            case "C":
              return "Člen štábu";
            // A lower-case or unlisted function code returns "".
            default: return "";
          }
        }
      } 
    }
    #endregion
    #region Prevodni Tabulka - isp_prgSpravceStab
    /// <summary>Prevodna tabulka - isp_prgSpravceStab</summary>
    public class isp_prgSpravceStab
    {
      /// <summary>STRUKTURA: Funkce
      /// <para><br />"V" = Vedoucí štábu (manažer)</para><para>"Z" = Zástupce vedoucího štábu</para><para>"S" = Správce dat ISPROFIN</para><para>"C" = Člen štábu</para></summary>
      public struct Funkce
      {
        /// <summary>Vedoucí štábu (manažer)</summary>
        public static string Vedouci_stabu_manazer { get { return "V"; } }
        /// <summary>Zástupce vedoucího štábu</summary>
        public static string Zastupce_vedouciho_stabu { get { return "Z"; } }
        /// <summary>Správce dat ISPROFIN</summary>
        public static string Spravce_dat_ISPROFIN { get { return "S"; } }
        /// <summary>Člen štábu</summary>
        public static string Clen_stabu { get { return "C"; } }
        /// <summary>
        /// Has the same codes and names as isp_ucastnikUtvarStabClen.Funkce, in a separate switch;
        /// VratNazev("Z") returns "Zástupce vedoucího štábu".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "V":
              return "Vedoucí štábu (manažer)";
            case "Z":
              return "Zástupce vedoucího štábu";
            case "S":
              return "Správce dat ISPROFIN";
            case "C":
              return "Člen štábu";
            default: return "";
          }
        }
      }
    }
    #endregion
    #region Prevodni Tabulka - isp_prgProgramCharakteristiky
    /// <summary>Prevodna tabulka - isp_prgProgramCharakteristiky</summary>
    public partial class isp_prgProgramCharakteristiky
    {
      /// <summary>STRUKTURA: Typ
      /// <para><br />"AVS" = Alokace vládní sektor</para><para>"ANS" = Alokace nevládní sektor</para><para>"FUS" = Forma účasti SR</para><para>"ZPS" = Zvl. zdroje příjmů SR</para></summary>
      public partial struct Typ
      {
        /// <summary>
        /// Three-letter codes: VratNazev("ZPS") returns "Zvl. zdroje příjmů SR", while a shortened
        /// "ZP" or a lower-case "zps" returns "".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "AVS":
              return "Alokace vládní sektor";
            case "ANS":
              return "Alokace nevládní sektor";
            case "FUS":
              return "Forma účasti SR";
            case "ZPS":
              return "Zvl. zdroje příjmů SR";
            default: return "";
          }
        }
      }
    }
    #endregion
    #region Prevodni Tabulka - isp_prgSpravceStabClen
    /// <summary>Prevodna tabulka - isp_prgSpravceStabClen</summary>
    public class isp_prgSpravceStabClen
    {
      /// <summary>STRUKTURA: Funkce
      /// <para><br />"V" = Vedoucí štábu (manažer)</para><para>"Z" = Zástupce vedoucího štábu</para><para>"S" = Správce dat ISPROFIN</para><para>"C" = Člen štábu</para></summary>
      public struct Funkce
      {
        /// <summary>Vedoucí štábu (manažer)</summary>
        public static string Vedouci_stabu_manazer { get { return "V"; } }
        /// <summary>Zástupce vedoucího štábu</summary>
        public static string Zastupce_vedouciho_stabu { get { return "Z"; } }
        /// <summary>Správce dat ISPROFIN</summary>
        public static string Spravce_dat_ISPROFIN { get { return "S"; } }
        /// <summary>Člen štábu</summary>
        public static string Clen_stabu { get { return "C"; } }
        /// <summary>
        /// Has the same four codes and names as the two other Funkce structs; VratNazev("C")
        /// returns "Člen štábu" and "c" returns "".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "V":
              return "Vedoucí štábu (manažer)";
            case "Z":
              return "Zástupce vedoucího štábu";
            case "S":
              return "Správce dat ISPROFIN";
            case "C":
              return "Člen štábu";
            default: return "";
          }
        }
      } 
    }
    #endregion
    #region Prevodni Tabulka - PO
    /// <summary>Prevodna tabulka - PO</summary>
    public class PO
    {
      /// <summary>STRUKTURA: Dph
      /// <para><br />"b" = DPH 0%</para><para>"s" = DPH 5%</para><para>"h" = DPH 22%</para></summary>
      public struct Dph
      {
        /// <summary>DPH 0%</summary>
        public static string DPH_0_ { get { return "b"; } }
        /// <summary>DPH 5%</summary>
        public static string DPH_5_ { get { return "s"; } }
        /// <summary>DPH 22%</summary>
        public static string DPH_22_ { get { return "h"; } }
        /// <summary>
        /// The VAT code letters do not contain the rate, so the rate label has to go through this
        /// map: VratNazev(Dph.DPH_22_) is VratNazev("h"), which returns "DPH 22%".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "b":
              return "DPH 0%";
            case "s":
              return "DPH 5%";
            case "h":
              return "DPH 22%";
            // Any letter other than "b", "s" or "h" returns "", so no rate label is produced for
            // it.
            default: return "";
          }
        }
      } 
    }
    #endregion
    #region Prevodni Tabulka - PU
    /// <summary>Prevodna tabulka - PU</summary>
    public class PU
    {
      /// <summary>STRUKTURA: Charakteristika
      /// <para><br />"A" = Ano</para><para>"M" = Možno</para><para>"N" = Ne</para></summary>
      public struct Charakteristika
      {
        /// <summary>Ano</summary>
        public static string Ano { get { return "A"; } }
        /// <summary>Možno</summary>
        public static string Mozno { get { return "M"; } }
        /// <summary>Ne</summary>
        public static string Ne { get { return "N"; } }
        /// <summary>
        /// A three-valued yes/maybe/no: VratNazev("M") returns "Možno". UT.Charakteristika keeps
        /// the same codes and names in its own switch.
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "A":
              return "Ano";
            case "M":
              return "Možno";
            case "N":
              return "Ne";
            default: return "";
          }
        }
      }
      /// <summary>STRUKTURA: Podrozvaha_ucet
      /// <para><br />"B" = Bez podrozvahových účtů</para><para>"J" = Jen podrozvahové účty</para></summary>
      public struct Podrozvaha_ucet
      {
        /// <summary>Bez podrozvahových účtů</summary>
        public static string Bez_podrozvahovych_uctu { get { return "B"; } }
        /// <summary>Jen podrozvahové účty</summary>
        public static string Jen_podrozvahove_ucty { get { return "J"; } }
        /// <summary>
        /// An off-balance-sheet filter: "B" returns "Bez podrozvahových účtů" and "J" returns "Jen
        /// podrozvahové účty".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "B":
              return "Bez podrozvahových účtů";
            case "J":
              return "Jen podrozvahové účty";
            default: return "";
          }
        }
      }
      /// <summary>STRUKTURA: Prazdny
      /// <para><br />"1" = 1</para><para>"2" = 2</para></summary>
      public struct Prazdny
      {
        /// <summary>1</summary>
        public static string _1 { get { return "1"; } }
        /// <summary>2</summary>
        public static string _2 { get { return "2"; } }
        /// <summary>
        /// The codes map to themselves, as in uctyDPH.Sloupec, but only "1" and "2" are accepted
        /// here; "3" returns "".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "1":
              return "1";
            case "2":
              return "2";
            default: return "";
          }
        }
      }
      /// <summary>STRUKTURA: TypOperace
      /// <para><br />"J" = Jednostranná</para><para>"O" = Oboustranná</para></summary>
      public struct TypOperace
      {
        /// <summary>Jednostranná</summary>
        public static string Jednostranna { get { return "J"; } }
        /// <summary>Oboustranná</summary>
        public static string Oboustranna { get { return "O"; } }
        /// <summary>
        /// VratNazev("J") returns "Jednostranná"; the same "J" in Podrozvaha_ucet of this class
        /// means "Jen podrozvahové účty".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "J":
              return "Jednostranná";
            case "O":
              return "Oboustranná";
            default: return "";
          }
        }
      }
      /// <summary>STRUKTURA: Zauctovaci_klic
      /// <para><br />"0" = Běžné účetní období</para><para>"2" = Nastavení koncových stavů</para><para>"1" = Nastavení počátečních stavů</para></summary>
      public struct Zauctovaci_klic
      {
        /// <summary>Běžné účetní období</summary>
        public static string Bezne_ucetni_obdobi { get { return "0"; } }
        /// <summary>Nastavení koncových stavů</summary>
        public static string Nastaveni_koncovych_stavu { get { return "2"; } }
        /// <summary>Nastavení počátečních stavů</summary>
        public static string Nastaveni_pocatecnich_stavu { get { return "1"; } }
        /// <summary>
        /// The cases are listed as "0", "2", "1", matching the property order above. Order in a
        /// switch on constant strings does not affect which case matches, so VratNazev("1") still
        /// returns "Nastavení počátečních stavů".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "0":
              return "Běžné účetní období";
            case "2":
              return "Nastavení koncových stavů";
            case "1":
              return "Nastavení počátečních stavů";
            default: return "";
          }
        }
      }
    }
    #endregion
    #region Prevodni Tabulka - SB
    /// <summary>Prevodna tabulka - SB</summary>
    public class SB
    {
      /// <summary>STRUKTURA: TypSouboru
      /// <para><br />"UHL" = UHL</para><para>"FS2" = FS2</para><para>"FS5" = FS5</para></summary>
      public struct TypSouboru
      {
        /// <summary>UHL</summary>
        public static string UHL { get { return "UHL"; } }
        /// <summary>FS2</summary>
        public static string FS2 { get { return "FS2"; } }
        /// <summary>FS5</summary>
        public static string FS5 { get { return "FS5"; } }
        /// <summary>
        /// File types map to themselves: VratNazev("FS5") returns "FS5", while an unlisted "FS3"
        /// returns "".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "UHL":
              return "UHL";
            case "FS2":
              return "FS2";
            case "FS5":
              return "FS5";
            default: return "";
          }
        }
      } 
    }
    #endregion
    #region Prevodni Tabulka - ObecnaSestava
    /// <summary>Prevodna tabulka - ObecnaSestava</summary>
    public class ObecnaSestava
    {
      /// <summary>STRUKTURA: AnosNe01
      /// <para><br />"1" = Ano</para><para>"0" = Ne</para></summary>
      public struct AnosNe01
      {
        /// <summary>Ano</summary>
        public static string Ano { get { return "1"; } }
        /// <summary>Ne</summary>
        public static string Ne { get { return "0"; } }
        /// <summary>
        /// A yes/no value stored as "1"/"0": VratNazev(AnosNe01.Ano) returns "Ano". This is the
        /// same encoding as uctyDPH.Zapocitat, in a separate switch.
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "1":
              return "Ano";
            case "0":
              return "Ne";
            default: return "";
          }
        }
      } 
    }
    #endregion
    #region Prevodni Tabulka - UT
    /// <summary>Prevodna tabulka - UT</summary>
    public class UT
    {
      /// <summary>STRUKTURA: Charakteristika
      /// <para><br />"A" = Ano</para><para>"M" = Možno</para><para>"N" = Ne</para></summary>
      public struct Charakteristika
      {
        /// <summary>Ano</summary>
        public static string Ano { get { return "A"; } }
        /// <summary>Možno</summary>
        public static string Mozno { get { return "M"; } }
        /// <summary>Ne</summary>
        public static string Ne { get { return "N"; } }
        /// <summary>
        /// Has the same codes and names as PU.Charakteristika; VratNazev("N") returns "Ne".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "A":
              return "Ano";
            case "M":
              return "Možno";
            case "N":
              return "Ne";
            default: return "";
          }
        }
      }
      /// <summary>STRUKTURA: Podrozvaha_ucet
      /// <para><br />"B" = Bez podrozvahových účtů</para><para>"J" = Jen podrozvahové účty</para></summary>
      public struct Podrozvaha_ucet
      {
        /// <summary>Bez podrozvahových účtů</summary>
        public static string Bez_podrozvahovych_uctu { get { return "B"; } }
        /// <summary>Jen podrozvahové účty</summary>
        public static string Jen_podrozvahove_ucty { get { return "J"; } }
        /// <summary>
        /// Has the same two codes as PU.Podrozvaha_ucet; any other letter returns "".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "B":
              return "Bez podrozvahových účtů";
            case "J":
              return "Jen podrozvahové účty";
            default: return "";
          }
        }
      }
      /// <summary>STRUKTURA: TypOperace
      /// <para><br />"J" = Jednostranná</para><para>"O" = Oboustranná</para></summary>
      public struct TypOperace
      {
        /// <summary>Jednostranná</summary>
        public static string Jednostranna { get { return "J"; } }
        /// <summary>Oboustranná</summary>
        public static string Oboustranna { get { return "O"; } }
        /// <summary>
        /// VratNazev("O") returns "Oboustranná", the same as PU.TypOperace.
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "J":
              return "Jednostranná";
            case "O":
              return "Oboustranná";
            default: return "";
          }
        }
      }
      /// <summary>STRUKTURA: Zauctovaci_klic
      /// <para><br />"0" = Běžné účetní období</para><para>"1" = Nastavení počátečních stavů</para><para>"2" = Nastavení koncových stavů</para></summary>
      public struct Zauctovaci_klic
      {
        /// <summary>Běžné účetní období</summary>
        public static string Bezne_ucetni_obdobi { get { return "0"; } }
        /// <summary>Nastavení počátečních stavů</summary>
        public static string Nastaveni_pocatecnich_stavu { get { return "1"; } }
        /// <summary>Nastavení koncových stavů</summary>
        public static string Nastaveni_koncovych_stavu { get { return "2"; } }
        /// <summary>
        /// The cases are listed in the order 0, 1, 2, unlike PU.Zauctovaci_klic, but each code
        /// returns the same name in both structs; for example, "2" gives "Nastavení koncových
        /// stavů".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "0":
              return "Běžné účetní období";
            case "1":
              return "Nastavení počátečních stavů";
            case "2":
              return "Nastavení koncových stavů";
            default: return "";
          }
        }
      }
    }
    #endregion
    #region Prevodni Tabulka - sb_platby
    /// <summary>Prevodna tabulka - sb_platby</summary>
    public class SB_Platby
    {
      /// <summary>STRUKTURA: TypPlatby
      /// <para><br />"P" = Pohledávka</para><para>"Z" = Závazek</para></summary>
      public struct TypPlatby
      {
        /// <summary>Pohledávka</summary>
        public static string Pohledavka { get { return "P"; } }
        /// <summary>Závazek</summary>
        public static string Zavazek { get { return "Z"; } }
        /// <summary>
        /// VratNazev("P") returns "Pohledávka". In ZpusobUhrady of this class "P" means "prevodem",
        /// so the same letter read through the other struct gives a different name.
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "P":
              return "Pohledávka";
            case "Z":
              return "Závazek";
            default: return "";
          }
        }
      }
      /// <summary>STRUKTURA: ZpusobUhrady
      /// <para><br />"P" = prevodem</para><para>"H" = hotove</para><para>"S" = slozenkou</para><para>"J" = jinak</para></summary>
      public struct ZpusobUhrady
      {
        /// <summary>prevodem</summary>
        public static string Prevodem { get { return "P"; } }
        /// <summary>hotove</summary>
        public static string Hotove { get { return "H"; } }
        /// <summary>slozenkou</summary>
        public static string Slozenkou { get { return "S"; } }
        /// <summary>jinak</summary>
        public static string Jinak { get { return "J"; } }
        /// <summary>
        /// These names are lower case and written without diacritics, unlike most tables here;
        /// VratNazev("S") returns "slozenkou".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "P":
              return "prevodem";
            case "H":
              return "hotove";
            case "S":
              return "slozenkou";
            case "J":
              return "jinak";
            // An unlisted payment method returns "", not "jinak"; only the code "J" yields
            // "jinak".
            default: return "";
          }
        }
      }
    }
    #endregion
    #region Prevodni Tabulka - sb_parametr
    /// <summary>Prevodna tabulka - sb_parametr</summary>
    public class SB_Parametr
    {
      /// <summary>STRUKTURA: PoVyberuPlateb
      /// <para><br />"N" = Neprovádět nic</para><para>"T" = Tisknout příkaz</para><para>"S" = Vytvořit soubor</para><para>"D" = Dotázat se</para></summary>
      public struct PoVyberuPlateb
      {
        /// <summary>Neprovádět nic</summary>
        public static string Neprovadet_nic { get { return "N"; } }
        /// <summary>Tisknout příkaz</summary>
        public static string Tisknout_prikaz { get { return "T"; } }
        /// <summary>Vytvořit soubor</summary>
        public static string Vytvorit_soubor { get { return "S"; } }
        /// <summary>Dotázat se</summary>
        public static string Dotazat_se { get { return "D"; } }
        /// <summary>
        /// The action after selecting payments: VratNazev("D") returns "Dotázat se", and
        /// VratNazev(PoVyberuPlateb.Neprovadet_nic) returns "Neprovádět nic".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "N":
              return "Neprovádět nic";
            case "T":
              return "Tisknout příkaz";
            case "S":
              return "Vytvořit soubor";
            case "D":
              return "Dotázat se";
            default: return "";
          }
        }
      }
      /// <summary>STRUKTURA: TypSlozenky
      /// <para><br />"A" = Typ A</para><para>"C" = Typ C</para></summary>
      public struct TypSlozenky
      {
        /// <summary>Typ A</summary>
        public static string Typ_A { get { return "A"; } }
        /// <summary>Typ C</summary>
        public static string Typ_C { get { return "C"; } }
        /// <summary>
        /// Only "A" and "C" are listed, so VratNazev("A") returns "Typ A" while "B" returns "".
        /// </summary>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "A":
              return "Typ A";
            case "C":
              return "Typ C";
            default: return "";
          }
        }
      }
    }
    #endregion
    #endregion
  }
}
