namespace CYVETO.MileRio
{
  public partial class PrevodniTabulka
  {
    #region FMPOHYB
    /// <summary>
    /// Třída pro práci s typem číselníku fmpohyb
    /// </summary>
    public partial class cFMPohyb
    {
      #region Struktura TypPohybu
      /// <summary>
      /// Struktura pro pole TYP
      /// </summary>
      public partial struct TypPohybu
      {

        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          // The match is exact and case-sensitive, so "z" or " Z" gives an empty text. A null code
          // also falls to the default branch and gives an empty text, not an exception.
          switch (zkratka)
          {
            // These codes live only in this switch. No properties in the shown part of this struct
            // name them, so callers pass the letters directly.
            case "Z":
              return "Zařazovací";
            case "V":
              return "Vyřazovací";
            case "C":
              return "Změna ceny";
            case "O":
              return "Ostatní";
            // Callers cannot tell an unknown code from a known one with a blank name. An empty
            // result means only that the code is not in this table.
            default:
              return "";
          }
        }

        #endregion
      }
      #endregion

    }
    #endregion
    #region FMSMENKA
    /// <summary>
    /// Třída pro práci s typem číselníku fmsmenka
    /// </summary>
    public class cFMSmenka
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cFMSmenka() { }
      #endregion
      #region Struktura PrikazVystavitVydal
      /// <summary>
      /// Struktura pro pole PRIKAZ_VYSTAVIT
      /// </summary>
      public struct PrikazVystavitVydal
      {
        #region PF
        /// <summary>
        /// Pokladní doklad
        /// </summary>        
        public static string PF
        {
          // Each code must stay identical to its case label in VratNazev below. If a value is
          // renamed here and not there, the lookup returns an empty text.
          get { return "PF"; }
        }
        #endregion
        #region MF44
        /// <summary>
        /// MF44.
        /// </summary>        
        public static string MF44
        {
          get { return "MF44"; }
        }
        #endregion
        #region MZ
        /// <summary>
        /// Matrika závazků
        /// </summary>        
        public static string MZ
        {
          get { return "MZ"; }
        }
        #endregion
        #region MF45
        /// <summary>
        /// MF45
        /// </summary>        
        public static string MF45
        {
          get { return "MF45"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          // In this table the display name equals the code itself, so an unknown code is the only
          // way to get a result that differs from the input.
          switch (zkratka)
          {
            case "PF":
              return "PF";
            case "MF44":
              return "MF44";
            case "MZ":
              return "MZ";
            case "MF45":
              return "MF45";
            default:
              return "";
          }
        }

        #endregion
      }
      #endregion
      #region Struktura Stav
      /// <summary>
      /// Struktura pro pole STAV
      /// </summary>
      public struct Stav
      {
        #region Porizena
        /// <summary>
        /// Pořízená
        /// </summary>        
        public static string Porizena
        {
          // The two-letter state codes of this table are stored as data. Changing one makes
          // existing rows unreadable through VratNazev.
          get { return "PO"; }
        }
        #endregion
        #region Vystavena
        /// <summary>
        /// Vystavená
        /// </summary>        
        public static string Vystavena
        {
          get { return "VY"; }
        }
        #endregion
        #region Predana
        /// <summary>
        /// Předaná
        /// </summary>        
        public static string Predana
        {
          get { return "PR"; }
        }
        #endregion
        #region Proplacena
        /// <summary>
        /// Proplacená
        /// </summary>        
        public static string Proplacena
        {
          get { return "PL"; }
        }
        #endregion
        #region Zrusena
        /// <summary>
        /// Zrušená
        /// </summary>        
        public static string Zrusena
        {
          get { return "ZR"; }
        }
        #endregion
        #region Stornovana
        /// <summary>
        /// Stornovaná
        /// </summary>        
        public static string Stornovana
        {
          get { return "ST"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          // "VY" here means Vystavená. The same letters mean other things in other tables
          // (Výkonový, Vypořádaná), so a code is only meaningful together with its table.
          switch (zkratka)
          {
            case "PO":
              return "Pořízená";
            case "VY":
              return "Vystavená";
            case "PR":
              return "Předaná";
            case "PL":
              return "Proplacená";
            case "ZR":
              return "Zrušená";
            case "ST":
              return "Stornovaná";
            default:
              return "";
          }
        }

        #endregion
      }
      #endregion

    }
    #endregion
    #region GCIMPORTKURZSCHEDULE
    /// <summary>
    /// Třída pro práci s typem číselníku gcimportkurzschedule
    /// </summary>
    public class cGCImportKurzSchedule
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cGCImportKurzSchedule() { }
      #endregion
      #region Struktura TypSouboru
      /// <summary>
      /// Struktura pro pole TYP_SOUBORU
      /// </summary>
      public struct TypSouboru
      {
        #region TXT
        /// <summary>
        /// txt
        /// </summary>        
        public static string TXT
        {
          // Codes are upper case, and the match in VratNazev is case-sensitive. A file type read
          // as "txt" has no name until it is upper-cased first.
          get { return "TXT"; }
        }
        #endregion
        #region XLS
        /// <summary>
        /// xls
        /// </summary>        
        public static string XLS
        {
          get { return "XLS"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "TXT":
              return "TXT";
            case "XLS":
              return "XLS";
            default:
              return "";
          }
        }

        #endregion
      }
      #endregion

    }
    #endregion
    #region GCPRIRAZOVANIKURZU
    /// <summary>
    /// Třída pro práci s typem číselníku gcprirazovanikurzu
    /// </summary>
    public class cGCPrirazovaniKurzu
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cGCPrirazovaniKurzu() { }
      #endregion
      #region Struktura DruhKurzu
      /// <summary>
      /// Struktura pro pole DRUH_KURZU
      /// </summary>
      public struct DruhKurzu
      {
        #region Devizy_nakup
        /// <summary>
        /// devizyNakup
        /// </summary>        
        public static string Devizy_nakup
        {
          // These codes are camelCase and compared exactly. "DevizyNakup" or "devizynakup" falls
          // to the default branch.
          get { return "devizyNakup"; }
        }
        #endregion
        #region Devizy_prodej
        /// <summary>
        /// devizyProdej
        /// </summary>        
        public static string Devizy_prodej
        {
          get { return "devizyProdej"; }
        }
        #endregion
        #region Devizy_stred
        /// <summary>
        /// devizyStred
        /// </summary>        
        public static string Devizy_stred
        {
          get { return "devizyStred"; }
        }
        #endregion
        #region Valuty_nakup
        /// <summary>
        /// valutyNakup
        /// </summary>        
        public static string Valuty_nakup
        {
          get { return "valutyNakup"; }
        }
        #endregion
        #region Valuty_prodej
        /// <summary>
        /// valutyProdej
        /// </summary>        
        public static string Valuty_prodej
        {
          get { return "valutyProdej"; }
        }
        #endregion
        #region Valuty_stred
        /// <summary>
        /// valutyStred
        /// </summary>        
        public static string Valuty_stred
        {
          get { return "valutyStred"; }
        }
        #endregion
        #region Kurz
        /// <summary>
        /// kurz
        /// </summary>        
        public static string Kurz
        {
          get { return "kurz"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          // This table has the same codes and names as
          // cGCPrirazovaniKurzuKriteriaAgendy.DruhKurzu. A code added to one table is not known to
          // the other unless it is added there too.
          switch (zkratka)
          {
            case "devizyNakup":
              return "Devizy nákup";
            case "devizyProdej":
              return "Devizy prodej";
            case "devizyStred":
              return "Devizy střed";
            case "valutyNakup":
              return "Valuty nákup";
            case "valutyProdej":
              return "Valuty prodej";
            case "valutyStred":
              return "Valuty střed";
            case "kurz":
              return "Kurz";
            default:
              return "";
          }
        }

        #endregion
      }
      #endregion

    }
    #endregion
    #region GCPRIRAZOVANIKURZUKRITERIAAGENDY
    /// <summary>
    /// Třída pro práci s typem číselníku gcprirazovanikurzukriteriaagendy
    /// </summary>
    public class cGCPrirazovaniKurzuKriteriaAgendy
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cGCPrirazovaniKurzuKriteriaAgendy() { }
      #endregion
      #region Struktura DruhKurzu
      /// <summary>
      /// Struktura pro pole DRUH_KURZU
      /// </summary>
      public struct DruhKurzu
      {
        #region Devizy_nakup
        /// <summary>
        /// devizyNakup
        /// </summary>        
        public static string Devizy_nakup
        {
          // This duplicates cGCPrirazovaniKurzu.DruhKurzu value for value. Keep the two in step,
          // because they describe the same kind of rate.
          get { return "devizyNakup"; }
        }
        #endregion
        #region Devizy_prodej
        /// <summary>
        /// devizyProdej
        /// </summary>        
        public static string Devizy_prodej
        {
          get { return "devizyProdej"; }
        }
        #endregion
        #region Devizy_stred
        /// <summary>
        /// devizyStred
        /// </summary>        
        public static string Devizy_stred
        {
          get { return "devizyStred"; }
        }
        #endregion
        #region Valuty_nakup
        /// <summary>
        /// valutyNakup
        /// </summary>        
        public static string Valuty_nakup
        {
          get { return "valutyNakup"; }
        }
        #endregion
        #region Valuty_prodej
        /// <summary>
        /// valutyProdej
        /// </summary>        
        public static string Valuty_prodej
        {
          get { return "valutyProdej"; }
        }
        #endregion
        #region Valuty_stred
        /// <summary>
        /// valutyStred 
        /// </summary>        
        public static string Valuty_stred
        {
          get { return "valutyStred"; }
        }
        #endregion
        #region Kurz
        /// <summary>
        /// kurz 
        /// </summary>        
        public static string Kurz
        {
          get { return "kurz"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          // The same mapping as in cGCPrirazovaniKurzu.DruhKurzu.VratNazev. Nothing links the two
          // copies, so an edit to one does not reach the other.
          switch (zkratka)
          {
            case "devizyNakup":
              return "Devizy nákup";
            case "devizyProdej":
              return "Devizy prodej";
            case "devizyStred":
              return "Devizy střed";
            case "valutyNakup":
              return "Valuty nákup";
            case "valutyProdej":
              return "Valuty prodej";
            case "valutyStred":
              return "Valuty střed";
            case "kurz":
              return "Kurz";
            default:
              return "";
          }
        }

        #endregion
      }
      #endregion

    }
    #endregion
    #region HLURADOVAHL
    /// <summary>
    /// Třída pro práci s typem číselníku hluradovahl
    /// </summary>
    public class cHLUradovaHl
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cHLUradovaHl() { }
      #endregion
      #region Struktura KodVyrizeni
      /// <summary>
      /// Struktura pro pole KOD_VYRIZENI
      /// </summary>
      public struct KodVyrizeni
      {
        #region Vytvoreno
        /// <summary>
        /// Vytvořeno
        /// </summary>        
        public static string Vytvoreno
        {
          // The codes are stored as strings, so "1" and "01" are different codes. Only the exact
          // text "1" matches.
          get { return "1"; }
        }
        #endregion
        #region Vyreseno_administratorem
        /// <summary>
        /// Vyřešeno administrátorem
        /// </summary>        
        public static string Vyreseno_administratorem
        {
          get { return "2"; }
        }
        #endregion
        #region Zamitnuto_administratorem
        /// <summary>
        /// Zamítnuto administrátorem
        /// </summary>        
        public static string Zamitnuto_administratorem
        {
          get { return "3"; }
        }
        #endregion
        #region Prijato
        /// <summary>
        /// Přijato
        /// </summary>        
        public static string Prijato
        {
          get { return "P"; }
        }
        #endregion
        #region Zamitnuto
        /// <summary>
        /// Zamítnuto
        /// </summary>        
        public static string Zamitnuto
        {
          get { return "Z"; }
        }
        #endregion
        #region V_reseni
        /// <summary>
        /// V řešení
        /// </summary>        
        public static string V_reseni
        {
          get { return "R"; }
        }
        #endregion
        #region Odlozeno
        /// <summary>
        /// Odloženo
        /// </summary>        
        public static string Odlozeno
        {
          get { return "O"; }
        }
        #endregion
        #region Vyreseno
        /// <summary>
        /// Vyřešeno
        /// </summary>        
        public static string Vyreseno
        {
          get { return "V"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          // The numeric codes "1".."3" and the letter codes share one field. Every one of them
          // must stay distinct, because duplicate case labels do not compile.
          switch (zkratka)
          {
            case "1":
              return "Vytvořeno";
            case "2":
              return "Vyřešeno administrátorem";
            case "3":
              return "Zamítnuto administrátorem";
            case "P":
              return "Přijato";
            case "Z":
              return "Zamítnuto";
            case "R":
              return "V řešení";
            case "O":
              return "Odloženo";
            case "V":
              return "Vyřešeno";
            default:
              return "";
          }
        }

        #endregion
      }
      #endregion

    }
    #endregion
    #region HOTFIX
    /// <summary>
    /// Třída pro práci s typem číselníku hotfix
    /// </summary>
    public class cHotFix
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cHotFix() { }
      #endregion
      #region Struktura Stav
      /// <summary>
      /// Struktura pro pole STAV
      /// </summary>
      public struct Stav
      {
        #region Vystaveny
        /// <summary>
        /// Vystavený
        /// </summary>        
        public static string Vystaveny
        {
          // "O" means applied successfully and "K" means applied with an error. The letters do not
          // follow the Czech names, so compare against these properties rather than against
          // guessed letters.
          get { return "V"; }
        }
        #endregion
        #region Aplikovany_OK
        /// <summary>
        /// Aplikovaný OK
        /// </summary>        
        public static string Aplikovany_OK
        {
          get { return "O"; }
        }
        #endregion
        #region Aplikovany_KO
        /// <summary>
        /// Aplikovaný KO
        /// </summary>        
        public static string Aplikovany_KO
        {
          get { return "K"; }
        }

        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "V":
              return "Vystavený";
            case "O":
              return "Aplikovaný OK";
            case "K":
              return "Aplikovaný KO";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion

    }
    #endregion
    #region HTREDITELSKAHL
    /// <summary>
    /// Třída pro práci s typem číselníku htreditelskahl
    /// </summary>
    public class cHTReditelskaHl
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cHTReditelskaHl() { }
      #endregion
      #region Struktura KodVyrizeni
      /// <summary>
      /// Struktura pro pole KOD_VYRIZENI
      /// </summary>
      public struct KodVyrizeni
      {
        #region Prijato
        /// <summary>
        /// Přijato
        /// </summary>        
        public static string Prijato
        {
          // These letters match the letter part of cHLUradovaHl.KodVyrizeni, except that "S"
          // exists only here. The two tables are separate and are not kept in step by code.
          get { return "P"; }
        }
        #endregion
        #region Zamitnuto
        /// <summary>
        /// Zamítnuto
        /// </summary>        
        public static string Zamitnuto
        {
          get { return "Z"; }
        }
        #endregion
        #region V_reseni
        /// <summary>
        /// V řešení
        /// </summary>        
        public static string V_reseni
        {
          get { return "R"; }
        }
        #endregion
        #region Odlozeno
        /// <summary>
        /// Odloženo
        /// </summary>        
        public static string Odlozeno
        {
          get { return "O"; }
        }
        #endregion
        #region Vyzadana_soucinnost
        /// <summary>
        /// Vyžádaná součinnost
        /// </summary>        
        public static string Vyzadana_soucinnost
        {
          get { return "S"; }
        }
        #endregion
        #region Vyreseno
        /// <summary>
        /// Vyřešeno
        /// </summary>        
        public static string Vyreseno
        {
          get { return "V"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "P":
              return "Přijato";
            case "Z":
              return "Zamítnuto";
            case "R":
              return "V řešení";
            case "O":
              return "Odloženo";
            case "S":
              return "Vyžádaná součinnost";
            case "V":
              return "Vyřešeno";
            default:
              return "";
          }
        }

        #endregion
      }
      #endregion
      #region Struktura PuvodHlaseni
      /// <summary>
      /// Struktura pro pole PUVOD_HLASENI
      /// </summary>
      public struct PuvodHlaseni
      {
        #region Fax
        /// <summary>
        /// Fax
        /// </summary>        
        public static string Fax
        {
          // The codes mix one and two letters ("F", "GS", "AP"). The match is on the whole text,
          // so "G" or "A" alone is unknown.
          get { return "F"; }
        }
        #endregion
        #region Telefon
        /// <summary>
        /// Telefon
        /// </summary>        
        public static string Telefon
        {
          get { return "T"; }
        }
        #endregion
        #region GS
        /// <summary>
        /// GS
        /// </summary>        
        public static string GS
        {
          get { return "GS"; }
        }
        #endregion
        #region Jednani
        /// <summary>
        /// Jednání
        /// </summary>        
        public static string Jednani
        {
          get { return "J"; }
        }
        #endregion
        #region Mail
        /// <summary>
        /// Mail
        /// </summary>        
        public static string Mail
        {
          get { return "M"; }
        }
        #endregion
        #region WWW
        /// <summary>
        /// WWW
        /// </summary>        
        public static string WWW
        {
          get { return "W"; }
        }
        #endregion
        #region Interni
        /// <summary>
        /// Interní
        /// </summary>        
        public static string Interni
        {
          get { return "I"; }
        }
        #endregion
        #region Aplikace
        /// <summary>
        /// Aplikace
        /// </summary>        
        public static string Aplikace
        {
          get { return "AP"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          // "GS" is shown as itself; it has no longer name in this table.
          switch (zkratka)
          {
            case "F":
              return "Fax";
            case "T":
              return "Telefon";
            case "GS":
              return "GS";
            case "J":
              return "Jednání";
            case "M":
              return "Mail";
            case "W":
              return "WWW";
            case "I":
              return "Interní";
            case "AP":
              return "Aplikace";
            default:
              return "";
          }
        }

        #endregion
      }
      #endregion
      #region Struktura TypHlaseni
      /// <summary>
      /// Struktura pro pole TYP_HLASENI
      /// </summary>
      public struct TypHlaseni
      {
        #region Havarie
        /// <summary>
        /// Havárie
        /// </summary>        
        public static string Havarie
        {
          // The codes are mixed-case ("Ha", "Ch1", "Cho"). The switch is case-sensitive, so "HA"
          // or "CH1" gives an empty text.
          get { return "Ha"; }
        }
        #endregion
        #region Chyba_1
        /// <summary>
        /// Chyba 1
        /// </summary>        
        public static string Chyba_1
        {
          get { return "Ch1"; }
        }
        #endregion
        #region Chyba_2
        /// <summary>
        /// Chyba 2
        /// </summary>        
        public static string Chyba_2
        {
          get { return "Ch2"; }
        }
        #endregion
        #region Pozadavek
        /// <summary>
        /// Požadavek
        /// </summary>        
        public static string Pozadavek
        {
          get { return "Po"; }
        }
        #endregion
        #region Upresneni_zadani
        /// <summary>
        /// Upřesnění zadání
        /// </summary>        
        public static string Upresneni_zadani
        {
          get { return "U"; }
        }
        #endregion
        #region Doplneni
        /// <summary>
        /// Doplnění
        /// </summary>        
        public static string Doplneni
        {
          get { return "Do"; }
        }
        #endregion
        #region Informace
        /// <summary>
        /// Informace
        /// </summary>        
        public static string Informace
        {
          get { return "In"; }
        }
        #endregion
        #region Chyba_obsluhy
        /// <summary>
        /// Chyba obsluhy
        /// </summary>        
        public static string Chyba_obsluhy
        {
          get { return "Cho"; }
        }
        #endregion
        #region Duplicita
        /// <summary>
        /// Duplicita
        /// </summary>        
        public static string Duplicita
        {
          get { return "Du"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          // "Ch1", "Ch2" and "Cho" differ only in the last character. All three must stay distinct
          // here and in the properties above.
          switch (zkratka)
          {
            case "Ha":
              return "Havárie";
            case "Ch1":
              return "Chyba 1";
            case "Ch2":
              return "Chyba 2";
            case "Po":
              return "Požadavek";
            case "U":
              return "Upřesnění zadání";
            case "Do":
              return "Doplnění";
            case "In":
              return "Informace";
            case "Cho":
              return "Chyba obsluhy";
            case "Du":
              return "Duplicita";
            default:
              return "";
          }
        }

        #endregion
      }
      #endregion
      #region Struktura ZpusobOdezvy 
      /// <summary>
      /// Struktura pro pole ZPUSOB_ODEZVY
      /// </summary>
      public struct ZpusobOdezvy
      {
        #region WWW
        /// <summary>
        /// WWW
        /// </summary>        
        public static string WWW
        {
          // These are the same letters as the matching channels in PuvodHlaseni, except "O", which
          // here means in person. Keep the two structs separate when mapping one to the other.
          get { return "W"; }
        }
        #endregion
        #region Telefon
        /// <summary>
        /// Telefon
        /// </summary>        
        public static string Telefon
        {
          get { return "T"; }
        }
        #endregion
        #region Fax
        /// <summary>
        /// Fax
        /// </summary>        
        public static string Fax
        {
          get { return "F"; }
        }
        #endregion
        #region Osobne
        /// <summary>
        /// Osobně
        /// </summary>        
        public static string Osobne
        {
          get { return "O"; }
        }
        #endregion
        #region Mail
        /// <summary>
        /// Mail
        /// </summary>        
        public static string Mail
        {
          get { return "M"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "W":
              return "WWW";
            case "T":
              return "Telefon";
            case "F":
              return "Fax";
            case "O":
              return "Osobně";
            case "M":
              return "Mail";
            default:
              return "";
          }
        }

        #endregion
      }
      #endregion

    }
    #endregion
    #region HTREDITELSKAHLSLEDOVANI
    /// <summary>
    /// Třída pro práci s typem číselníku htreditelskahlsledovani
    /// </summary>
    public class cHTReditelskaHlSledovani
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cHTReditelskaHlSledovani() { }
      #endregion
      #region Struktura PuvodAdresy
      /// <summary>
      /// Struktura pro pole PUVOD_ADRESY
      /// </summary>
      public struct PuvodAdresy
      {
        #region Zamestnanec
        /// <summary>
        /// Zaměstnanec
        /// </summary>        
        public static string Zamestnanec
        {
          // "Z" is the only code this table knows. Any other stored value shows as an empty name.
          get { return "Z"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "Z":
              return "Zaměstnanec";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion

    }
    #endregion
    #region IAEKODYUZEL
    /// <summary>
    /// Třída pro práci s typem číselníku IAEKODYUZEL
    /// </summary>
    public class cIAEKodyUzel
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cIAEKodyUzel() { }
      #endregion
      #region Struktura EndpointSystem
      /// <summary>
      /// Struktura pro pole ENDPOINT_SYSTEM
      /// </summary>
      public struct EndpointSystem
      {
        #region AvisMe
        /// <summary>
        /// AvisMe.
        /// </summary>        
        public static string AvisMe
        {
          // The code is shorter than the system name ("AVME" for AvisMe). Match by the property,
          // not by the displayed name.
          get { return "AVME"; }
        }
        #endregion
        #region EDS_SMVS
        /// <summary>
        /// EDS/SMVS
        /// </summary>        
        public static string EDS_SMVS
        {
          get { return "EDS"; }
        }
        #endregion
        #region VEMA_mzdovy_system
        /// <summary>
        /// VEMA mzdový systém
        /// </summary>        
        public static string VEMA_mzdovy_system
        {
          get { return "VEMA"; }
        }
        #endregion
        #region Odysea_mzdovy_system
        /// <summary>
        /// Odysea mzdový systém
        /// </summary>        
        public static string Odysea_mzdovy_system
        {
          get { return "ODYSEA"; }
        }
        #endregion
        #region Trema_mzdovy_system
        /// <summary>
        /// Trema mzdový systém
        /// </summary>        
        public static string Trema_mzdovy_system
        {
          get { return "TREMA"; }
        }

        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          // Codes are upper case and compared exactly. A value such as "Vema" is not recognised.
          switch (zkratka)
          {
            case "AVME":
              return "AvisMe";
            case "EDS":
              return "EDS/SMVS";
            case "VEMA":
              return "VEMA mzdový systém";
            case "ODYSEA":
              return "Odysea mzdový systém";
            case "TREMA":
              return "Trema mzdový systém";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion

    }
    #endregion
    #region IAENOTIFIKACE
    /// <summary>
    /// Třída pro práci s typem číselníku IAENOTIFIKACE
    /// </summary>
    public class cIAENotifikace
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cIAENotifikace() { }
      #endregion
      #region Struktura NotifikaceUdalost
      /// <summary>
      /// Struktura pro pole NOTIFIKACE_UDALOST
      /// </summary>
      public struct NotifikaceUdalost
      {
        #region Odeslani_zpravy
        /// <summary>
        /// Odeslání zprávy
        /// </summary>        
        public static string Odeslani_zpravy
        {
          // "E" marks processing with an error and "Z" marks successful processing.
          get { return "O"; }
        }
        #endregion
        #region Prijem_zpravy
        /// <summary>
        /// Příjem zprávy.
        /// </summary>        
        public static string Prijem_zpravy
        {
          get { return "P"; }
        }
        #endregion
        #region Zpracovani_zpravy_OK
        /// <summary>
        /// Zpracování zprávy OK
        /// </summary>        
        public static string Zpracovani_zpravy_OK
        {
          get { return "Z"; }
        }
        #endregion
        #region Zpracovani_zpravy_s_chybou
        /// <summary>
        /// Zpracování zprávy s chybou
        /// </summary>        
        public static string Zpracovani_zpravy_s_chybou
        {
          get { return "E"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "O":
              return "Odeslání zprávy";
            case "P":
              return "Příjem zprávy";
            case "Z":
              return "Zpracování zprávy OK";
            case "E":
              return "Zpracování zprávy s chybou";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion

    }
    #endregion
    #region IAEOBALKA
    /// <summary>
    /// Třída pro práci s typem číselníku IAEOBALKA
    /// </summary>
    public class cIAEObalka
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cIAEObalka() { }
      #endregion
      #region Struktura KomunikaceSmer
      /// <summary>
      /// Struktura pro pole KOMUNIKACE_SMER
      /// </summary>
      public struct KomunikaceSmer
      {
        #region Odesilatel -> Proxy
        /// <summary>
        /// Odesilatel -> Proxy 
        /// </summary>        
        public static string Odesilatel__Proxy_
        {
          // The property name replaces the arrow in the region title with underscores.
          get { return "OP"; }
        }
        #endregion
        #region Prijemce <-> Proxy
        /// <summary>
        /// Příjemce <--> Proxy
        /// </summary>        
        public static string Prijemce__Proxy
        {
          get { return "PP"; }
        }
        #endregion
        #region Odchozi
        /// <summary>
        /// Odchozí
        /// </summary>        
        public static string Odchozi
        {
          get { return "O"; }
        }
        #endregion
        #region Prichozi
        /// <summary>
        /// Příchozí
        /// </summary>        
        public static string Prichozi
        {
          get { return "P"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          // The name for "OP" ends with a space, and that space is part of the returned text.
          switch (zkratka)
          {
            case "OP":
              return "Odesílatel -> Proxy ";
            case "PP":
              return "Příjemce <--> Proxy";
            case "O":
              return "Odchozí";
            case "P":
              return "Příchozí";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion
      #region Struktura KomunikaceTyp
      /// <summary>
      /// Struktura pro pole KOMUNIKACE_TYP
      /// </summary>
      public struct KomunikaceTyp
      {
        #region Proxy
        /// <summary>
        /// Proxy.
        /// </summary>        
        public static string Proxy
        {
          // "P" means Proxy here, but it means incoming in KomunikaceSmer of the same class. Read
          // the code together with its field.
          get { return "P"; }
        }
        #endregion
        #region Soubor
        /// <summary>
        /// Soubor.
        /// </summary>        
        public static string Soubor
        {
          get { return "S"; }
        }
        #endregion
        #region Webova_sluzba
        /// <summary>
        /// Webová služba.
        /// </summary>        
        public static string Webova_sluzba
        {
          get { return "W"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "P":
              return "Proxy";
            case "S":
              return "Soubor";
            case "W":
              return "Webová služba";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion

    }
    #endregion
    #region IAEZPRAVA
    /// <summary>
    /// Třída pro práci s typem číselníku IAEZPRAVA
    /// </summary>
    public class cIAEZprava
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cIAEZprava() { }
      #endregion
      #region Struktura ZpravaSmer
      /// <summary>
      /// Struktura pro pole ZPRAVA_SMER
      /// </summary>
      public struct ZpravaSmer
      {
        #region Odchozi
        /// <summary>
        /// Odchozí.
        /// </summary>        
        public static string Odchozi
        {
          // The same letters and names as the single-letter part of cIAEObalka.KomunikaceSmer,
          // kept as a separate table.
          get { return "O"; }
        }
        #endregion
        #region Prichozi
        /// <summary>
        /// Příchozí.
        /// </summary>        
        public static string Prichozi
        {
          get { return "P"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "O":
              return "Odchozí";
            case "P":
              return "Příchozí";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion

    }
    #endregion
    #region IAEZPRAVAIDENTIFIKACE
    /// <summary>
    /// Třída pro práci s typem číselníku IAEZPRAVAIDENTIFIKACE
    /// </summary>
    public class cIAEZpravaIdentifikace
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cIAEZpravaIdentifikace() { }
      #endregion
      #region Struktura IdentifikaceTyp
      /// <summary>
      /// Struktura pro pole IDENTIFIKACE_TYP
      /// </summary>
      public struct IdentifikaceTyp
      {
        #region Identifikace
        /// <summary>
        /// Identifikace.
        /// </summary>        
        public static string Identifikace
        {
          get { return "I"; }
        }
        #endregion
        #region Smerovani
        /// <summary>
        /// Směrování.
        /// </summary>        
        public static string Smerovani
        {
          get { return "S"; }
        }
        #endregion
        #region Identifikace_i_smerovani
        /// <summary>
        /// Identifikace i směrování
        /// </summary>        
        public static string Identifikace_i_smerovani
        {
          // "X" stands for both identification and routing at once. It is a code of its own, not a
          // combination of "I" and "S".
          get { return "X"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "I":
              return "Identifikace";
            case "S":
              return "Směrování";
            case "X":
              return "Identifikace i směrování";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion

    }
    #endregion
    #region INPROJEKT
    /// <summary>
    /// Třída pro práci s typem číselníku inprojekt
    /// </summary>
    public class cInProjekt
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cInProjekt() { }
      #endregion
      #region Struktura Typ
      /// <summary>
      /// Struktura pro pole TYP
      /// </summary>
      public struct Typ
      {
        #region Evidovana
        /// <summary>
        /// Evidovaná
        /// </summary>        
        public static string Evidovana
        {
          get { return "E"; }
        }
        #endregion
        #region Registrova
        /// <summary>
        /// Registrová
        /// </summary>        
        public static string Registrova
        {
          get { return "R"; }
        }
        #endregion
        #region Zasobnik
        /// <summary>
        /// Zásobník
        /// </summary>        
        public static string Zasobnik
        {
          get { return "Z"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "E":
              return "Evidovaná";
            case "R":
              return "Registrová";
            case "Z":
              return "Zásobník";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion

    }
    #endregion
    #region INUKAZATELIN
    /// <summary>
    /// Třída pro práci s typem číselníku inukazatelin
    /// </summary>
    public class cInUkazatelIN
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cInUkazatelIN() { }
      #endregion
      #region Struktura Cerpano
      /// <summary>
      /// Struktura pro pole CERPANO
      /// </summary>
      public struct Cerpano
      {
        #region Ano
        /// <summary>
        /// Ano.
        /// </summary>        
        public static string Ano
        {
          // The code and the display name are the same word. Only "Ano" and "Ne" in exactly this
          // case are recognised.
          get { return "Ano"; }
        }
        #endregion
        #region Ne
        /// <summary>
        /// Ne.
        /// </summary>        
        public static string Ne
        {
          get { return "Ne"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "Ano":
              return "Ano";
            case "Ne":
              return "Ne";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion

    }
    #endregion
    #region INVENTURA
    /// <summary>
    /// Třída pro práci s typem číselníku inventura
    /// </summary>
    public class cInventura
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cInventura() { }
      #endregion
      #region Struktura Typ
      /// <summary>
      /// Struktura pro pole TYP
      /// </summary>
      public struct Typ
      {
        #region Mimoradna
        /// <summary>
        /// Mimořádná
        /// </summary>        
        public static string Mimoradna
        {
          get { return "M"; }
        }
        #endregion
        #region Radna
        /// <summary>
        /// Řádná
        /// </summary>        
        public static string Radna
        {
          get { return "R"; }
        }
        #endregion
        #region Stehovani
        /// <summary>
        /// Stěhování
        /// </summary>        
        public static string Stehovani
        {
          get { return "S"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "M":
              return "Mimořádná";
            case "R":
              return "Řádná";
            case "S":
              return "Stěhování";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion
      #region Struktura VysledekInventury
      /// <summary>
      /// Struktura pro pole VYSLEDEK_INVENTURY
      /// </summary>
      public struct VysledekInventury
      {
        #region V_poradku
        /// <summary>
        /// V pořádku
        /// </summary>        
        public static string V_poradku
        {
          // "P" means in order, not the first letter of any other outcome. "S" and "H" mark an
          // item found elsewhere.
          get { return "P"; }
        }
        #endregion
        #region Nenalezeno
        /// <summary>
        /// Nenalezeno
        /// </summary>        
        public static string Nenalezeno
        {
          get { return "N"; }
        }
        #endregion
        #region Jine_stredisko
        /// <summary>
        /// Jiné středisko
        /// </summary>        
        public static string Jine_stredisko
        {
          get { return "S"; }
        }
        #endregion
        #region Jine_HOM
        /// <summary>
        /// Jiné HOM
        /// </summary>        
        public static string Jine_HOM
        {
          get { return "H"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "P":
              return "V pořádku";
            case "N":
              return "Nenalezeno";
            case "S":
              return "Jiné středisko";
            case "H":
              return "Jiné HOM";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion

    }
    #endregion
    #region ITEM
    /// <summary>
    /// Třída pro práci s typem číselníku item
    /// </summary>
    public class cItem
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cItem() { }
      #endregion
      #region Struktura Typ
      /// <summary>
      /// Struktura pro pole TYP
      /// </summary>
      public struct Typ
      {
        #region Metoda
        /// <summary>
        /// Metoda
        /// </summary>        
        public static string Metoda
        {
          get { return "M"; }
        }
        #endregion
        #region Polozka
        /// <summary>
        /// Položka
        /// </summary>        
        public static string Polozka
        {
          get { return "P"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "M":
              return "Metoda";
            case "P":
              return "Položka";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion

    }
    #endregion
    #region KARTAMAJETKU
    /// <summary>
    /// Třída pro práci s typem číselníku kartamajetku
    /// </summary>
    public class cKartaMajetku
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cKartaMajetku() { }
      #endregion
      #region Struktura Statistika
      /// <summary>
      /// Struktura pro pole STATISTIKA
      /// </summary>
      public struct Statistika
      {
        #region Novy_CR
        /// <summary>
        /// Nový ČR
        /// </summary>        
        public static string Novy_CR
        {
          // The codes "N" and "P" are also used, with other meanings, in StavMajetkuF of this
          // class. Check which field the value came from.
          get { return "N"; }
        }
        #endregion
        #region Pouzity_CR
        /// <summary>
        /// Použitý ČR
        /// </summary>        
        public static string Pouzity_CR
        {
          get { return "P"; }
        }
        #endregion
        #region Dovoz
        /// <summary>
        /// Dovoz
        /// </summary>        
        public static string Dovoz
        {
          get { return "D"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "N":
              return "Nový ČR";
            case "P":
              return "Použitý ČR";
            case "D":
              return "Dovoz";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion
      #region Struktura StavMajetkuF
      /// <summary>
      /// Struktura pro pole STAV_MAJETKU_F
      /// </summary>
      public struct StavMajetkuF
      {
        #region Zarazeny
        /// <summary>
        /// Zařazený
        /// </summary>        
        public static string Zarazeny
        {
          get { return "Z"; }
        }
        #endregion
        #region Vyrazeny
        /// <summary>
        /// Vyřazený
        /// </summary>        
        public static string Vyrazeny
        {
          get { return "V"; }
        }
        #endregion
        #region Prebytecny
        /// <summary>
        /// Přebytečný
        /// </summary>        
        public static string Prebytecny
        {
          // The letter "R" stands for Přebytečný, and "P" is taken by Zapůjčený. Several letters
          // differ from the initials of their names.
          get { return "R"; }
        }
        #endregion
        #region Zapujceny
        /// <summary>
        /// Zapůjčený
        /// </summary>        
        public static string Zapujceny
        {
          get { return "P"; }
        }
        #endregion
        #region V_oprave
        /// <summary>
        /// V opravě
        /// </summary>        
        public static string V_oprave
        {
          get { return "O"; }
        }
        #endregion
        #region Nezarazeny
        /// <summary>
        /// Nezařazený
        /// </summary>        
        public static string Nezarazeny
        {
          get { return "N"; }
        }
        #endregion
        #region Neupotrebitelny
        /// <summary>
        /// Neupotřebitelný
        /// </summary>        
        public static string Neupotrebitelny
        {
          // "B" and "E" are arbitrary letters chosen because "N" and "K" were already taken. Do
          // not derive the codes from the names.
          get { return "B"; }
        }
        #endregion
        #region K_prodeji
        /// <summary>
        /// K prodeji
        /// </summary>        
        public static string K_prodeji
        {
          get { return "K"; }
        }
        #endregion
        #region K_bezuplatnemu_prevodu
        /// <summary>
        /// K bezúplatnému převodu
        /// </summary>        
        public static string K_bezuplatnemu_prevodu
        {
          get { return "E"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "Z":
              return "Zařazený";
            case "V":
              return "Vyřazený";
            case "R":
              return "Přebytečný";
            case "P":
              return "Zapůjčený";
            case "O":
              return "V opravě";
            case "N":
              return "Nezařazený";
            case "B":
              return "Neupotřebitelný";
            case "K":
              return "K prodeji";
            case "E":
              return "K bezúplatnému převodu";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion
      #region Struktura StavProSestavu13
      /// <summary>
      /// Struktura pro pole STAV_PRO_SESTAVU_13
      /// </summary>
      public struct StavProSestavu13
      {
        #region Aktivni
        /// <summary>
        /// Aktivní.
        /// </summary>        
        public static string Aktivni
        {
          get { return "A"; }
        }
        #endregion
        #region Zarazeny
        /// <summary>
        /// Zařazený.
        /// </summary>        
        public static string Zarazeny
        {
          get { return "Z"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "A":
              return "Aktivní";
            case "Z":
              return "Zařazený";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion
      #region Struktura TypExternihoDokladu
      /// <summary>
      /// Struktura pro pole TYP_EXTERNIHO_DOKLADU
      /// </summary>
      public struct TypExternihoDokladu
      {
        #region Dodaci_list
        /// <summary>
        /// Dodací list
        /// </summary>        
        public static string Dodaci_list
        {
          get { return "D"; }
        }
        #endregion
        #region Externi_faktura
        /// <summary>
        /// Externí faktura
        /// </summary>        
        public static string Externi_faktura
        {
          get { return "E"; }
        }
        #endregion
        #region Interni_faktura
        /// <summary>
        /// Interní faktura
        /// </summary>        
        public static string Interni_faktura
        {
          get { return "I"; }
        }
        #endregion
        #region Objednavka
        /// <summary>
        /// Objednávka
        /// </summary>        
        public static string Objednavka
        {
          get { return "O"; }
        }
        #endregion
        #region Pokladni_doklad
        /// <summary>
        /// Pokladní doklad
        /// </summary>        
        public static string Pokladni_doklad
        {
          get { return "P"; }
        }
        #endregion
        #region Smlouva
        /// <summary>
        /// Smlouva
        /// </summary>        
        public static string Smlouva
        {
          get { return "S"; }
        }
        #endregion
        #region Externi_faktura__dlouhy_format
        /// <summary>
        /// Externí faktura - dlouhý formát
        /// </summary>        
        public static string Externi_faktura__dlouhy_format
        {
          // "SE" is a separate two-letter code, not "S" followed by "E". The whole-string match
          // keeps it apart from Smlouva.
          get { return "SE"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "D":
              return "Dodací list";
            case "E":
              return "Externí faktura";
            case "I":
              return "Interní faktura";
            case "O":
              return "Objednávka";
            case "P":
              return "Pokladní doklad";
            case "S":
              return "Smlouva";
            case "SE":
              return "Externí faktura - dlouhý formát";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion
      #region Struktura TypMajetku
      /// <summary>
      /// Struktura pro pole TYP_MAJETKU
      /// </summary>
      public struct TypMajetku
      {
        #region Majetek
        /// <summary>
        /// Majetek
        /// </summary>        
        public static string Majetek
        {
          get { return "M"; }
        }
        #endregion
        #region FKSP
        /// <summary>
        /// FKSP
        /// </summary>        
        public static string FKSP
        {
          get { return "F"; }
        }
        #endregion
        #region Cizi
        /// <summary>
        /// Cizí
        /// </summary>        
        public static string Cizi
        {
          get { return "C"; }
        }
        #endregion
        #region K_privatizaci
        /// <summary>
        /// K privatizaci
        /// </summary>        
        public static string K_privatizaci
        {
          get { return "P"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "M":
              return "Majetek";
            case "F":
              return "FKSP";
            case "C":
              return "Cizí";
            case "P":
              return "K privatizaci";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion
      #region Struktura ZpusobUzivani
      /// <summary>
      /// Struktura pro pole ZPUSOB_UZIVANI
      /// </summary>
      public struct ZpusobUzivani
      {
        #region Prvni_zpusob
        /// <summary>
        /// První způsob
        /// </summary>        
        public static string Prvni_zpusob
        {
          // The properties are declared out of numeric order ("3" last), but each maps to its own
          // code. Order does not matter for the lookup.
          get { return "1"; }
        }
        #endregion
        #region Druhy_zpusob
        /// <summary>
        /// Druhý způsob
        /// </summary>        
        public static string Druhy_zpusob
        {
          get { return "2"; }
        }
        #endregion
        #region Ctvrty_zpusob
        /// <summary>
        /// Čtvrtý způsob
        /// </summary>        
        public static string Ctvrty_zpusob
        {
          get { return "4"; }
        }
        #endregion
        #region Paty_zpusob
        /// <summary>
        /// Pátý způsob
        /// </summary>        
        public static string Paty_zpusob
        {
          get { return "5"; }
        }
        #endregion
        #region Treti_zpusob
        /// <summary>
        /// Třetí způsob
        /// </summary>        
        public static string Treti_zpusob
        {
          get { return "3"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          // The cases are not in numeric order. Each code is matched exactly, so the order does
          // not change any result.
          switch (zkratka)
          {
            case "1":
              return "První způsob";
            case "2":
              return "Druhý způsob";
            case "4":
              return "Čtvrtý způsob";
            case "5":
              return "Pátý způsob";
            case "3":
              return "Třetí způsob";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion

    }
    #endregion
    #region KARTAMAJETKUODPIS
    /// <summary>
    /// Třída pro práci s typem číselníku kartamajetkuodpis
    /// </summary>
    public class cKartaMajetkuOdpis
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cKartaMajetkuOdpis() { }
      #endregion
      #region Struktura MetodaUcetnihoOdpisu
      /// <summary>
      /// Struktura pro pole METODA_UCETNIHO_ODPISU
      /// </summary>
      public struct MetodaUcetnihoOdpisu
      {
        #region Linearni
        /// <summary>
        /// lineární
        /// </summary>        
        public static string Linearni
        {
          // A two-digit code with a leading zero: "1" does not match, only "01" does.
          get { return "01"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "01":
              return "lineární";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion
      #region Struktura MetodaUcetnihoOdpisuMF
      /// <summary>
      /// Struktura pro pole METODA_UCETNIHO_ODPISU_MF
      /// </summary>
      public struct MetodaUcetnihoOdpisuMF
      {
        #region Zjednoduseny
        /// <summary>
        /// zjednodušený
        /// </summary>        
        public static string Zjednoduseny
        {
          // VratNazev returns these names with a capital first letter, unlike the lower-case
          // comments here.
          get { return "ZJ"; }
        }
        #endregion
        #region Rovnomerny
        /// <summary>
        /// rovnoměrný
        /// </summary>        
        public static string Rovnomerny
        {
          get { return "RO"; }
        }
        #endregion
        #region Vykonovy
        /// <summary>
        /// výkonový
        /// </summary>        
        public static string Vykonovy
        {
          get { return "VY"; }
        }
        #endregion
        #region Komponentni
        /// <summary>
        /// komponentní
        /// </summary>        
        public static string Komponentni
        {
          get { return "KO"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "ZJ":
              return "Zjednodušený";
            case "RO":
              return "Rovnoměrný";
            case "VY":
              return "Výkonový";
            case "KO":
              return "Komponentní";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion
      #region Struktura PeriodaDanovehoOdpisu
      /// <summary>
      /// Struktura pro pole PERIODA_DANOVEHO_ODPISU
      /// </summary>
      public struct PeriodaDanovehoOdpisu
      {
        #region Rocni
        /// <summary>
        /// Roční
        /// </summary>        
        public static string Rocni
        {
          // "12" is stored as text. It is the only tax-depreciation period this table names.
          get { return "12"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "12":
              return "Roční";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion
      #region Struktura PeriodaUcetnihoOdpisu
      /// <summary>
      /// Struktura pro pole PERIODA_UCETNIHO_ODPISU
      /// </summary>
      public struct PeriodaUcetnihoOdpisu
      {
        #region Mesicni
        /// <summary>
        /// Měsíční
        /// </summary>        
        public static string Mesicni
        {
          // The codes are "1", "3" and "12". Compare them as text, because "03" or "012" is not
          // recognised.
          get { return "1"; }
        }
        #endregion
        #region Kvartalni
        /// <summary>
        /// Kvartální
        /// </summary>        
        public static string Kvartalni
        {
          get { return "3"; }
        }
        #endregion
        #region Rocni
        /// <summary>
        /// Roční
        /// </summary>        
        public static string Rocni
        {
          get { return "12"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "1":
              return "Měsíční";
            case "3":
              return "Kvartální";
            case "12":
              return "Roční";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion
      #region Struktura Rovnomerny
      /// <summary>
      /// Struktura pro pole ROVNOMERNY
      /// </summary>
      public struct Rovnomerny
      {
        #region Rovnomerny_1
        /// <summary>
        /// Rovnoměrný
        /// </summary>        
        public static string Rovnomerny_1
        {
          // "1" means straight-line (Rovnoměrný) and "0" means accelerated (Zrychlený). The flag
          // is not a yes/no value.
          get { return "1"; }
        }
        #endregion
        #region Zrychleny
        /// <summary>
        /// Zrychlený
        /// </summary>        
        public static string Zrychleny
        {
          get { return "0"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "1":
              return "Rovnoměrný";
            case "0":
              return "Zrychlený";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion
      #region Struktura StavOdpis
      /// <summary>
      /// Struktura pro pole STAV_ODPIS
      /// </summary>
      public struct StavOdpis
      {
        #region Vynechat
        /// <summary>
        /// Vynechat
        /// </summary>        
        public static string Vynechat
        {
          // "0" means skip, "1" means depreciate in the current year and "2" means already written
          // off.
          get { return "0"; }
        }
        #endregion
        #region Provest_v_aktualnim_roce
        /// <summary>
        /// Provést v aktuálním roce
        /// </summary>        
        public static string Provest_v_aktualnim_roce
        {
          get { return "1"; }
        }
        #endregion
        #region Odepsano
        /// <summary>
        /// Odepsáno
        /// </summary>        
        public static string Odepsano
        {
          get { return "2"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "0":
              return "Vynechat";
            case "1":
              return "Provést v aktuálním roce";
            case "2":
              return "Odepsáno";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion

    }
    #endregion
    #region KARTAMAJETKUODPISHODNOTY
    /// <summary>
    /// Třída pro práci s typem číselníku kartamajetkuodpishodnoty
    /// </summary>
    public class cKartaMajetkuOdpisHodnoty
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cKartaMajetkuOdpisHodnoty() { }
      #endregion
      #region Struktura PrenesenoDoPu
      /// <summary>
      /// Struktura pro pole PRENESENO_DO_PU
      /// </summary>
      public struct PrenesenoDoPu
      {
        #region Vygenerovan
        /// <summary>
        /// Vygenerován
        /// </summary>        
        public static string Vygenerovan
        {
          // "0" stands for Vygenerován, not for no. "Ne" is "2", so a plain 0/1 boolean reading of
          // this field is wrong.
          get { return "0"; }
        }
        #endregion
        #region Ano
        /// <summary>
        /// Ano
        /// </summary>        
        public static string Ano
        {
          get { return "1"; }
        }
        #endregion
        #region Ne
        /// <summary>
        /// Ne
        /// </summary>        
        public static string Ne
        {
          get { return "2"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "0":
              return "Vygenerován";
            case "1":
              return "Ano";
            case "2":
              return "Ne";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion
      #region Struktura Typ
      /// <summary>
      /// Struktura pro pole TYP
      /// </summary>
      public struct Typ
      {
        #region Danovy
        /// <summary>
        /// Daňový
        /// </summary>        
        public static string Danovy
        {
          get { return "D"; }
        }
        #endregion
        #region Ucetni
        /// <summary>
        /// Účetní
        /// </summary>        
        public static string Ucetni
        {
          get { return "U"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "D":
              return "Daňový";
            case "U":
              return "Účetní";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion

    }
    #endregion
    #region KURZOVNIROZDIL
    /// <summary>
    /// Třída pro práci s typem číselníku kurzovnirozdil
    /// </summary>
    public class cKurzovniRozdil
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cKurzovniRozdil() { }
      #endregion
      #region Struktura Pouziti
      /// <summary>
      /// Struktura pro pole POUZITI
      /// </summary>
      public struct Pouziti
      {
        #region Bezne_obdobi
        /// <summary>
        /// Běžné období
        /// </summary>        
        public static string Bezne_obdobi
        {
          get { return "B"; }
        }
        #endregion
        #region Uzaverka
        /// <summary>
        /// Uzávěrka
        /// </summary>        
        public static string Uzaverka
        {
          get { return "Z"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "B":
              return "Běžné období";
            case "Z":
              return "Uzávěrka";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion
      #region Struktura TypKZ
      /// <summary>
      /// Struktura pro pole TYP_K_Z
      /// </summary>
      public struct TypKZ
      {
        #region Zisk
        /// <summary>
        /// Zisk
        /// </summary>        
        public static string Zisk
        {
          // Loss is "T", not "Z", because "Z" already marks profit.
          get { return "Z"; }
        }
        #endregion
        #region Ztrata
        /// <summary>
        /// Ztráta
        /// </summary>        
        public static string Ztrata
        {
          get { return "T"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "Z":
              return "Zisk";
            case "T":
              return "Ztráta";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion

    }
    #endregion
    #region MTZDODACILISTRADEK
    /// <summary>
    /// Třída pro práci s typem číselníku mtzdodacilistradek
    /// </summary>
    public class cMTZDodaciListRadek
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cMTZDodaciListRadek() { }
      #endregion
      #region Struktura Stav
      /// <summary>
      /// Struktura pro pole STAV
      /// </summary>
      public struct Stav
      {
        #region Otevreny
        /// <summary>
        /// Otevřený
        /// </summary>        
        public static string Otevreny
        {
          // Each row state is one letter. Unknown or empty values show as an empty name.
          get { return "O"; }
        }
        #endregion
        #region Sparovany
        /// <summary>
        /// Spárovaný
        /// </summary>        
        public static string Sparovany
        {
          get { return "S"; }
        }
        #endregion
        #region Reklamovany
        /// <summary>
        /// Reklamovaný
        /// </summary>        
        public static string Reklamovany
        {
          get { return "R"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "O":
              return "Otevřený";
            case "S":
              return "Spárovaný";
            case "R":
              return "Reklamovaný";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion

    }
    #endregion
    #region MTZEZADANKA
    /// <summary>
    /// Třída pro práci s typem číselníku mtzezadanka
    /// </summary>
    public class cMTZEZadanka
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cMTZEZadanka() { }
      #endregion
      #region Struktura Stav
      /// <summary>
      /// Struktura pro pole STAV
      /// </summary>
      public struct Stav
      {
        #region Otevrena
        /// <summary>
        /// Otevřená.
        /// </summary>        
        public static string Otevrena
        {
          // These two-letter codes also appear in cMTZOKP.Stav with the same meaning. That class
          // defines them again instead of sharing them.
          get { return "OT"; }
        }
        #endregion
        #region Zkompletovana
        /// <summary>
        /// Zkompletovaná.
        /// </summary>        
        public static string Zkompletovana
        {
          get { return "ZK"; }
        }
        #endregion
        #region Posuzovana
        /// <summary>
        /// Posuzovaná.
        /// </summary>        
        public static string Posuzovana
        {
          get { return "PO"; }
        }
        #endregion
        #region Schvalena
        /// <summary>
        /// Schválená.
        /// </summary>        
        public static string Schvalena
        {
          get { return "SV"; }
        }
        #endregion
        #region Zamitnuta
        /// <summary>
        /// Zamítnutá.
        /// </summary>        
        public static string Zamitnuta
        {
          get { return "ZA"; }
        }
        #endregion
        #region Objednana
        /// <summary>
        /// Objednaná.
        /// </summary>        
        public static string Objednana
        {
          get { return "OB"; }
        }
        #endregion
        #region Vyporadana
        /// <summary>
        /// Vypořádaná.
        /// </summary>        
        public static string Vyporadana
        {
          get { return "VY"; }
        }
        #endregion
        #region Castecne_vyporadana
        /// <summary>
        /// Částečně vypořádaná.
        /// </summary>        
        public static string Castecne_vyporadana
        {
          get { return "CV"; }
        }
        #endregion
        #region Reklamovana
        /// <summary>
        /// Reklamovaná.
        /// </summary>        
        public static string Reklamovana
        {
          get { return "RE"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          // Every code here is two upper-case letters. A value padded with spaces, as some
          // fixed-width columns return it, does not match.
          switch (zkratka)
          {
            case "OT":
              return "Otevřená";
            case "ZK":
              return "Zkompletovaná";
            case "PO":
              return "Posuzovaná";
            case "SV":
              return "Schválená";
            case "ZA":
              return "Zamítnutá";
            case "OB":
              return "Objednaná";
            case "VY":
              return "Vypořádaná";
            case "CV":
              return "Částečně vypořádaná";
            case "RE":
              return "Reklamovaná";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion

    }
    #endregion
    #region MTZOBJEDNAVKOVAETAPA
    /// <summary>
    /// Třída pro práci s typem číselníku mtzobjednavkovaetapa
    /// </summary>
    public class cMTZObjednavkovaEtapa
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cMTZObjednavkovaEtapa() { }
      #endregion
      #region Struktura Stav
      /// <summary>
      /// Struktura pro pole STAV
      /// </summary>
      public struct Stav
      {
        #region Aktualni
        /// <summary>
        /// Aktuální.
        /// </summary>        
        public static string Aktualni
        {
          // "B" here means a future stage and "H" a historical one.
          get { return "A"; }
        }
        #endregion
        #region Historicka
        /// <summary>
        /// Historická.
        /// </summary>        
        public static string Historicka
        {
          get { return "H"; }
        }
        #endregion
        #region Budouci
        /// <summary>
        /// Budoucí.
        /// </summary>        
        public static string Budouci
        {
          get { return "B"; }
        }
        #endregion
        #region Metoda VratNazev
        /// <summary>
        /// Vrací název podle zkratky.
        /// </summary>
        /// <param name="zkratka">Zkratka</param>
        /// <returns>název</returns>
        public static string VratNazev(string zkratka)
        {
          switch (zkratka)
          {
            case "A":
              return "Aktuální";
            case "H":
              return "Historická";
            case "B":
              return "Budoucí";
            default:
              return "";
          }
        }
        #endregion
      }
      #endregion

    }
    #endregion
    #region MTZOKP
    /// <summary>
    /// Třída pro práci s typem číselníku mtzokp
    /// </summary>
    public partial class cMTZOKP
    {
      #region Konstruktor
      /// <summary>
      /// Konstruktor třídy.
      /// </summary>
      public cMTZOKP() { }
      #endregion
      #region Struktura Stav
      /// <summary>
      /// Struktura pro pole STAV
      /// </summary>
      public partial struct Stav
      {
        #region Otevrena
        /// <summary>
        /// Otevřená.
        /// </summary>        
        public static string Otevrena
        {
          // These codes are the same as the matching states of cMTZEZadanka.Stav. This struct is
          // partial, and it has no VratNazev in this part.
          get { return "OT"; }
        }
        #endregion
        #region Zkompletovana
        /// <summary>
        /// Zkompletovaná.
        /// </summary>        
        public static string Zkompletovana
        {
          get { return "ZK"; }
        }
        #endregion
        #region Objednana
        /// <summary>
        /// Objednaná.
        /// </summary>        
        public static string Objednana
        {
          get { return "OB"; }
        }
        #endregion
        #region Vyporadana
        /// <summary>
        /// Vypořádaná.
        /// </summary>        
        public static string Vyporadana
        {
          get { return "VY"; }
        }
        #endregion
        #region Castecne_vyporadana
        /// <summary>
        /// Částečně vypořádaná.
        /// </summary>        
        public static string Castecne_vyporadana
        {
          get { return "CV"; }
        }
        #endregion
        #region Reklamovana
        /// <summary>
        /// Reklamovaná.
        /// </summary>        
        public static string Reklamovana
        {
          get { return "RE"; }
        }
        #endregion
      }
      #endregion

    }
    #endregion
  }
}
