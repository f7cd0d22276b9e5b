/*
 * Server-side routines for an attendance module: an overlap check for a new time entry, a save
 * that splits an entry spanning several dates into one record per day inside a transaction, and a
 * monthly attendance workbook. SestavaDochazka loads the month's entries and the
 * regular-attendance rows, sorts them, and writes the header from vratHlavickuTabulky. It then
 * writes a coloured row whenever cisloStrediska changes and one row per employee from
 * vratRadekTabulky, followed by the summary from vratSouhrnneHodnoty. The header, the per-row
 * COUNTIF columns and the summary all iterate the same sorted dictionary from getCinnosti, so
 * their columns line up. Holiday lookups share the listSvatku cache.
 */
using CYVETO.MileRio.Attribute;
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.MileRio.CYVETODataProviders;
using CYVETO.AvisME.Mivezo;
using CYVETO.MileRio.Excel;
using CYVETO.MileRio.Exceptions;
using System.Data;

namespace CYVETO.MileRio
{
  /// <summary>
  /// Single metody pro aplikaci Avis Elektronický pracovní výkaz.
  /// </summary>
  [ServerSide(ServerMode.Process)]
  class cMivezoOfficeDochazkaSingl : cBaseForSingl
  {
    /// <summary>
    /// Holiday dates (typ 'S') filled by pocetSvatkoDnu on its first call, using that call's
    /// sessionId, and then reused for the rest of this instance's life.
    /// </summary>
    List<svatek> listSvatku;

    /// <summary>
    /// Returns true when the new entry may be saved. It returns false only when overlaps are
    /// checked and an existing entry overlaps the new one more than at a boundary.
    /// </summary>
    [MethodSinglAttribute()]
    public bool KontrolaPrekryvaniCasu(DBGuid sessionId, DateTime datumOd, DateTime datumDo, DBGuid zamestnanec_id, bool pracovni, DBGuid idZaznamu, bool jeDovolenka)
    {
      bool datoveKombinaceJsouVporadku = false;

      // With IsNepritomnost set, the strict boundary test below is off except for vacation
      // templates (jeDovolenka). Without it, only working entries get the strict test. When the
      // test is off, any overlap found is accepted.
      bool nespustitKontrolu = cMivezoOfficeDochazka.IsNepritomnost ? false : pracovni; //pokud existuje typ EN (nepritomnost) a jedna se o nepracovni docházku
      bool isDocPracovniOrEn = nespustitKontrolu; //pokud existuje typ EN (nepritomnost) a jedna se o nepracovni docházku
      if (jeDovolenka) { isDocPracovniOrEn = true; } //pokud je docházkový záznam šablony dovolená, nastavím tento příznak pro kontrolu    

      // The same formatted strings are used in the data-store filter and in the in-memory Select
      // calls, so both compare the same representation.
      string datumOdString = datumOd.ToString("yyyy-MM-dd HH:mm:ss");
      string datumDoString = datumDo.ToString("yyyy-MM-dd HH:mm:ss");

      //nejdříve zjistím kolik dochazkovych casových usecek převyšuje ten nový datumOd až datumDo
      string filterKontrola = string.Format("cZamestnanec_id = '{0}' and ((HL.datumOd between '{1}' and '{2}') or (HL.datumDo between '{1}' and '{2}') or (HL.datumOd < '{1}' and HL.datumDo > '{2}')) and pracovni = '{3}'", zamestnanec_id, datumOdString, datumDoString, pracovni);

      // SQL BETWEEN is inclusive, so an existing entry that ends exactly at the new datumOd, or
      // starts exactly at the new datumDo, is counted here as overlapping. The boundary counts
      // below account for those. The filter also requires an equal pracovni value, so working and
      // non-working entries are never checked against each other.
      if (idZaznamu != (DBGuid) null)
      {
        filterKontrola += string.Format(" and id <> '{0}'", idZaznamu); //pokud se jedná o editaci - vynechat aktualni ZaznamOfficeDochazka
      }

      // Only the count is fetched first; the rows themselves are loaded only when at least one
      // candidate exists.
      int pocetDatoveNekompatibilnichCasovychUsecekPrekryvajicichTryDatumOdaDo = CYVETODataCommunication.GetResultRowCountFromDataStore("cMivezoOfficeDochazka", sessionId, filterKontrola);

      if (pocetDatoveNekompatibilnichCasovychUsecekPrekryvajicichTryDatumOdaDo > 0)
      {
        DataTable tabulkaPrekryvajicichTryDatumOdaDo = CYVETODataCommunication.GetDataTableFromDataStore("cMivezoOfficeDochazka", sessionId, null, filterKontrola);

        // Example: new entry 08:00–12:00 and existing 12:00–16:00. The filter counts 1, and the
        // existing entry's datumOd equals the new datumDo, so 0 + 1 == 1 and the entry may be
        // saved. An existing 10:00–14:00 gives 1 overlap with 0 touches, so the result is false.
        int pocetCasovychUsecekZacinajicichNaDatumDo = tabulkaPrekryvajicichTryDatumOdaDo.Select(string.Format("datumDo = '{0}'", datumOdString)).Length; //Časové úseky, které končí v novém datumOd
        int pocetCasovychUsecekZacinajicichNaDatumOd = tabulkaPrekryvajicichTryDatumOdaDo.Select(string.Format("datumOd = '{0}'", datumDoString)).Length; //Časové úseky, které začínají v novém datumDo
        
        if (isDocPracovniOrEn)
        {
          // True only when every overlapping entry just touches the new one at an end. Only in
          // that case is the result true; a real overlap leaves it false.
          if ((pocetCasovychUsecekZacinajicichNaDatumDo > 0 || pocetCasovychUsecekZacinajicichNaDatumOd > 0) && ((pocetCasovychUsecekZacinajicichNaDatumDo + pocetCasovychUsecekZacinajicichNaDatumOd) == pocetDatoveNekompatibilnichCasovychUsecekPrekryvajicichTryDatumOdaDo))
          {
            datoveKombinaceJsouVporadku = true;
          }
        }
        else { datoveKombinaceJsouVporadku = true; }
      }
      else
      {
        datoveKombinaceJsouVporadku = true;
      }
      return datoveKombinaceJsouVporadku;
    }


    /// <summary>
    /// Keys are activity codes and values their labels. SortedDictionary orders keys by the default
    /// string comparer, not by insertion order, and that order fixes the activity column order in
    /// the report. The two report types differ: only CYVETO has NV, NL and VVF, only AVK has PV.
    /// Any other TypSestavy yields an empty dictionary and so no activity columns.
    /// </summary>
    private SortedDictionary<string, string> getCinnosti(cMivezoOfficeDochazka.TypSestavy typDochazky)
    {
      SortedDictionary<string, string> cinnosti = new SortedDictionary<string, string>();
      switch (typDochazky)
      {
        case cMivezoOfficeDochazka.TypSestavy.CYVETO:
          cinnosti.Add("+", "Práce (+)");
          cinnosti.Add("D", "Dovolená (D)");
          cinnosti.Add("N", "Pracovní neschopnost (N)");
          cinnosti.Add("O", "Ošetřování člena rodiny (O)");
          cinnosti.Add("NEV", "Neplacené volno (NEV)");
          cinnosti.Add("S", "Státní svátek (S)");
          cinnosti.Add("ZV", "Zákonné volno (ZV)");
          cinnosti.Add("NV", "Náhradní volno (NV)");
          cinnosti.Add("SV", "Studijní volno (SV)");
          cinnosti.Add("NL", "Nevolnost (NL)");
          cinnosti.Add("M", "Mateřská dovolená (M)");
          cinnosti.Add("VVF", "Volno vyhlášené firmou (VVF)");
          break;
        case cMivezoOfficeDochazka.TypSestavy.AVK:
          cinnosti.Add("+", "Práce (+)");
          cinnosti.Add("D", "Dovolená (D)");
          cinnosti.Add("N", "Pracovní neschopnost (N)");
          cinnosti.Add("O", "Ošetřování člena rodiny (O)");
          cinnosti.Add("NEV", "Neplacené volno (NEV)");
          cinnosti.Add("SV", "Studijní volno (SV)");
          cinnosti.Add("S", "Státní svátek (S)");
          cinnosti.Add("ZV", "Zákonné volno (ZV)");
          cinnosti.Add("PV", "Placené volno (PV)");
          cinnosti.Add("M", "Mateřská dovolená (M)");
          break;
      }
      return cinnosti;
    }

    [MethodSinglAttribute()]
    public CYVETOWorkbook SestavaDochazka(DBGuid sessionId, CYVETOWorkbook workbook, string mesicString, string rokString, cMivezoOfficeDochazka.TypSestavy typSestavy)
    {
      SortedDictionary<string, string> cinnosti = getCinnosti(typSestavy);

      // rok falls back to 2010 whenever rokString does not parse as an integer.
      int rok = 2010;
      if (!int.TryParse(rokString, out rok)) rok = 2010;
      int mesiac = cMivezoOfficeUtils.VratCisloMesice(mesicString);
      DateTime zacatek = cMivezoOfficeUtils.VratPrvniDenMesice(mesiac, rok);
      DateTime konec = cMivezoOfficeUtils.VratPosledniDenMesice(mesiac, rok);
      // konec.Day sets the number of day columns in every row, in the header and in all column
      // arithmetic below.
      int pocetDnuVMesici = konec.Day;

      // Only entries that both start and end inside the month are loaded.
      string filterKontolaRok = string.Format("HL.datumOd >= '{0}' and HL.datumDo <= '{1}'", zacatek.ToString("yyyy-MM-dd HH:mm:ss"), konec.ToString("yyyy-MM-dd HH:mm:ss"));

      DataTable docDt = CYVETODataCommunication.GetDataTableFromDataStore("cMivezoOfficeDochazkaAgenda", sessionId, null, filterKontolaRok); 
      // Regular-attendance rows are loaded for everyone with no filter and merged into docDt, so
      // they take part in the sort and the employee grouping like ordinary entries.
      // vratRadekTabulky also receives them separately for the weekday flags.
      DataTable pravidelnaDochazkaDt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cMivezoOfficeDochazkaPravidelnaAgenda", sessionId, null, null); 

        if (pravidelnaDochazkaDt.Rows.Count > 0) docDt.Merge(pravidelnaDochazkaDt);
      // Sorting by cisloStrediska, then name, keeps each employee's rows adjacent, which the skip
      // check in the loop relies on.
      docDt.DefaultView.Sort = "cisloStrediska asc, prijmeni asc, jmeno asc, datumOd asc";

      workbook.Worksheets[0].CellCollection["A1"].Value = "Docházka Vzorová firma a.s. za období " + zacatek.ToString("dd.MM.yyyy") + " až " + konec.ToString("dd.MM.yyyy");

      CYVETOCell qfCell = new CYVETOCell("QF 05-29");
      qfCell.Font.Bold = true;
      qfCell.Font.Size = 14;
      workbook.Worksheets[0].CellCollection["AM1"] = qfCell;

      // The header spans pocetDnuVMesici + cinnosti.Count + 3 columns: name, one per day, one per
      // activity, Celkem and Podpis.
      string coordinate = CYVETOExcelTool.ExcelPositionFromRowAndColumn(3, pocetDnuVMesici + cinnosti.Count + 3);
      workbook.Worksheets[0].CellCollection["A3", coordinate] = vratHlavickuTabulky(pocetDnuVMesici, cinnosti);
      string aktualniZamestnanec = "";
      // Data rows start at row 4; vratFormuliSuma also begins its sums at row 4.
      int radek = 4;
      string strediskoKod = "";

      foreach (DataRowView zaznam in docDt.DefaultView)
      {
        string strediskoKodZaznam = zaznam["cisloStrediska"].ToString();
        // An employee row has name, days, activities and a total. The cisloStrediska row is one
        // column wider so its colour also covers the Podpis column.
        int pocetSloupcu = pocetDnuVMesici + cinnosti.Count + 2;

        if (!strediskoKodZaznam.Equals(strediskoKod))
        {
          workbook.Worksheets[0].CellCollection["A" + radek.ToString(), CYVETOExcelTool.ExcelPositionFromRowAndColumn(radek, pocetSloupcu + 1)] = vratRadekStrediska(strediskoKodZaznam, zaznam["nazevStrediska"].ToString(), pocetSloupcu + 1);

          strediskoKod = strediskoKodZaznam;
          radek++;
        }

        // Only the first view row of an employee writes a sheet row, because dny below already
        // collects all of that employee's rows.
        if (aktualniZamestnanec.Equals(zaznam["cZamestnanec_id"].ToString()))
        {
          continue; 
        }

        aktualniZamestnanec = zaznam["cZamestnanec_id"].ToString();

        // Selecting from docDt by employee id gathers every row of that employee, including merged
        // regular-attendance rows, in datumOd order.
        DataRow[] dny = docDt.Select(string.Format("cZamestnanec_id = '{0}'", aktualniZamestnanec), "datumOd ASC");

        // radek is passed so the COUNTIF and SUM formulas refer to the same sheet row the cells
        // are written to.
        workbook.Worksheets[0].CellCollection["A" + radek.ToString(), CYVETOExcelTool.ExcelPositionFromRowAndColumn(radek, pocetSloupcu)] = vratRadekTabulky(sessionId, dny, pocetDnuVMesici, mesiac, rok, radek, cinnosti, typSestavy, pravidelnaDochazkaDt);
        
        radek++;
      }

      // The summary goes two rows below the last data row. radek is by now the next free row, so
      // the sums end at radek - 1.
      workbook.Worksheets[0].CellCollection["A" + (radek + 2).ToString(), "C" + (radek + cinnosti.Count + 2).ToString()] = vratSouhrnneHodnoty(radek, pocetDnuVMesici, cinnosti);

      return workbook;
    }

    /// <summary>
    /// Returns 1 when the date is a holiday and 0 otherwise. The list is loaded once from
    /// cMivezoDnyVolna and then only searched.
    /// </summary>
    private int pocetSvatkoDnu(DateTime datum, DBGuid sessionId)
    {
      if (listSvatku == null)
      {
        listSvatku = new List<svatek>();

        DataTable dtResult = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cMivezoDnyVolna", sessionId, null, " typ = 'S' ");
        foreach (System.Data.DataRow row in dtResult.Rows)
        {
          listSvatku.Add(new svatek()
					{                 datum = (DateTime)row["datum"],
						                opakovatelnost = (bool) row["opakovatelnost"]
					});
        }
      }
      // A date matches on an exact date, or on the same month and day when opakovatelnost is set.
      // Example: a recurring entry stored as 2001-12-25 matches 2024-12-25; a non-recurring one
      // does not.
      return listSvatku.Any(p => (p.datum.Date.CompareTo(datum.Date) == 0 || (p.datum.Month == datum.Month && p.datum.Day == datum.Day && p.opakovatelnost)) ) ? 1 : 0;
    }
    
    private struct svatek
    {
      public DateTime datum { get; set; }
      public bool opakovatelnost { get; set; }
    }

    /// <summary>
    /// Builds a three-column block: a header row, then one row per activity in dictionary order.
    /// cisloSloupce starts at pocetDnuVMesici + 2, the 1-based number of the first activity column
    /// in employee rows. It then advances by one per activity, matching the COUNTIF columns. Hodiny
    /// is the day sum times 8.
    /// </summary>
    private CYVETOCellCollection vratSouhrnneHodnoty(int pocetRadku, int pocetDnuVMesici, SortedDictionary<string, string> cinnosti)
    {
      CYVETOCellCollection souhrnnaTabulka = new CYVETOCellCollection();

      CYVETOCell celkemTXT = new CYVETOCell("Celkem");
      celkemTXT.Font.Bold = true;
      souhrnnaTabulka[0, 0] = celkemTXT;
      souhrnnaTabulka[0, 1] = new CYVETOCell("Dny");
      souhrnnaTabulka[0, 2] = new CYVETOCell("Hodiny");

      int cisloSloupce = pocetDnuVMesici + 2;

      int radek = 1;
      foreach (KeyValuePair<string, string> cinnost in cinnosti)
      {
        souhrnnaTabulka[radek, 0] = new CYVETOCell(cinnost.Value);

        string sumaInString = vratFormuliSuma(pocetRadku, cisloSloupce);
        CYVETOCell formule1 = new CYVETOCell(sumaInString);
        formule1.Formula = sumaInString;
        souhrnnaTabulka[radek, 1] = formule1;
        CYVETOCell formule2 = new CYVETOCell(sumaInString + "*8");
        formule2.Formula = sumaInString + "*8";
        souhrnnaTabulka[radek, 2] = formule2;

        radek++;
        cisloSloupce++;
      }

      return souhrnnaTabulka;
    }

    /// <summary>
    /// Example: pocetRadku 20 and cisloSloupce 33 give a SUM over rows 4 to 19 of column 33.
    /// </summary>
    private string vratFormuliSuma(int pocetRadku, int cisloSloupce)
    {
      //SUM(B4:B77)
      string retezec = "=SUM(";
      string prvni = CYVETOExcelTool.ExcelColumnFromNumber(cisloSloupce);

      retezec += prvni;
      retezec += 4.ToString();
      retezec += ":";
      retezec += prvni;
      retezec += (pocetRadku - 1).ToString();
      retezec += ")";

      return retezec;
    }

    /// <summary>
    /// Counts cells in one row between two 1-based columns. "+" and "D" each add half of every
    /// "D/+" and "+/D" cell, so a half-day counts 0.5 to both. Example: 20 "+", 1 "D" and 2 "D/+"
    /// give 21 for "+" and 2 for "D". Every code from getCinnosti has a case; any other code
    /// returns an empty string.
    /// </summary>
    private string vratFormuliCountIf(int cisloRadku, int cisloSloupcePocatek, int cisloSloupceKonec, string cinnost)
    {
      //=COUNTIF(B7:O7;"+")+COUNTIF(B7:O7;"D/+")/2+COUNTIF(B7:O7;"+/D")/2
      string retezec = "=COUNTIF(";
      string prvni = CYVETOExcelTool.ExcelColumnFromNumber(cisloSloupcePocatek);
      string druhy = CYVETOExcelTool.ExcelColumnFromNumber(cisloSloupceKonec);
      string vsechno = prvni + cisloRadku + ":" + druhy + cisloRadku;

      retezec += vsechno;

      switch (cinnost)
      {
        case "+":
          retezec += ",\"+\")";
          retezec += " + ";
          retezec += "COUNTIF(" + vsechno + ", \"D/+\")/2";
          retezec += " + ";
          retezec += "COUNTIF(" + vsechno + ", \"+/D\")/2";
          break;
        case "D":
          retezec += ",\"D\")";
          retezec += " + ";
          retezec += "COUNTIF(" + vsechno + ", \"D/+\")/2";
          retezec += " + ";
          retezec += "COUNTIF(" + vsechno + ", \"+/D\")/2";
          break;
        case "N":
          retezec += ",\"N\")";
          break;
        case "O":
          retezec += ",\"O\")";
          break;
        case "M":
            retezec += ",\"M\")";
            break;
        case "NEV":
          retezec += ",\"NEV\")";
          break;
        case "S":
          retezec += ",\"S\")";
          break;
        case "ZV":
          retezec += ",\"ZV\")";
          break;
        case "PV":
          retezec += ",\"PV\")";
          break;
        case "NV":
          retezec += ",\"NV\")";
          break;
        case "SV":
          retezec += ",\"SV\")";
          break;
        case "VVF":
          retezec += ",\"VVF\")";
          break;
        case "NL":
          retezec += ",\"NL\")";
          break;
        default:
          retezec = "";
          break;
      }
      return retezec;
    }

    /// <summary>
    /// The label goes in the first cell. The same CYVETOCell instance fills the remaining
    /// pocetSloupcu - 1 cells to colour them.
    /// </summary>
    private CYVETOCellCollection vratRadekStrediska(string cisloStrediska, string nazevStrediska, int pocetSloupcu)
    {
      CYVETOCellCollection radek = new CYVETOCellCollection();
      CYVETOColor.ColorPallete colorGold = CYVETOColor.ColorPallete.PaleBlue;

      CYVETOCell bunkaSNazvem = new CYVETOCell();
      bunkaSNazvem.BackgroundColor = colorGold;
      bunkaSNazvem.Value = "(" + cisloStrediska + ") - " + nazevStrediska;
      radek[0, 0] = bunkaSNazvem;

      CYVETOCell ostatniBunky = new CYVETOCell();
      ostatniBunky.BackgroundColor = colorGold;

      for (int i = 1; i < pocetSloupcu; i++)
      {
        radek[0, i] = ostatniBunky;
      }

      return radek;
    }

    /// <summary>
    /// Cell 0 holds the name, cells 1..pocetDnuVMesici hold the days, then come one COUNTIF per
    /// activity and a total. The first pass pre-fills days from the regular schedule and holidays.
    /// The second pass overlays each entry onto its start day.
    /// </summary>
    private CYVETOCellCollection vratRadekTabulky(DBGuid sessionId, DataRow[] jedenZamestnanec, int pocetDnuVMesici, int cisloMesice, int rok, int cisloRadku, SortedDictionary<string, string> cinnosti, cMivezoOfficeDochazka.TypSestavy typSestavy, DataTable pravidelnaDochazka)
    {
      CYVETOCellCollection radek = new CYVETOCellCollection();

      int aktualniSloupec = 0;

      // The name comes from the first row. The caller selected these rows by the id of an existing
      // row, so the array is never empty.
      radek[0, aktualniSloupec] = new CYVETOCell(jedenZamestnanec[0]["prijmeni"].ToString() + " " + jedenZamestnanec[0]["jmeno"].ToString());

      DataRow[] pravidelnaDochazkaZamestnance = pravidelnaDochazka.Select(string.Format(" cZamestnanec_id = '{0}' ", jedenZamestnanec[0]["cZamestnanec_id"].ToString()));
      int pravidelnaDochazkaCount = pravidelnaDochazkaZamestnance == null ? 0 : pravidelnaDochazkaZamestnance.Length;
      // When the employee has a regular schedule, entry codes and pracovni do not directly set the
      // day value below.
      bool platiPravidelnaDochazka = pravidelnaDochazkaCount > 0;

      bool pondeli = false;
      bool utery = false;
      bool streda = false;
      bool ctvrtek = false;
      bool patek = false;

      if (pravidelnaDochazkaCount != 0)
      {
        // The weekday flags are taken from the first matching regular-attendance row only.
        pondeli = (bool)pravidelnaDochazkaZamestnance[0]["pondeli"];
        utery = (bool)pravidelnaDochazkaZamestnance[0]["utery"];
        streda = (bool)pravidelnaDochazkaZamestnance[0]["streda"];
        ctvrtek = (bool)pravidelnaDochazkaZamestnance[0]["ctvrtek"];
        patek = (bool)pravidelnaDochazkaZamestnance[0]["patek"];
      }

      for (int i = 1; i <= pocetDnuVMesici; i++)
      {
        CYVETOCell aktualniDen = new CYVETOCell();

        DateTime aktualniDatum = new DateTime(rok, cisloMesice, i);

        int svatek = pocetSvatkoDnu(aktualniDatum, sessionId);
        int vikend = cMivezoOfficeUtils.PocetVikendDnu(aktualniDatum, aktualniDatum);

        if (pravidelnaDochazkaCount != 0)
        {
          // The day names are compared in Czech, so "+" is only filled when the current culture
          // formats "dddd" in Czech.
          switch (aktualniDatum.ToString("dddd"))
          {
            case "pondělí":
              if (pondeli) aktualniDen.Value = "+";//tisk +
              break;
            case "úterý":
              if (utery) aktualniDen.Value = "+";
              break;
            case "středa":
              if (streda) aktualniDen.Value = "+";
              break;
            case "čtvrtek":
              if (ctvrtek) aktualniDen.Value = "+";
              break;
            case "pátek":
              if (patek) aktualniDen.Value = "+";
              break;
          }
        }
  
        // A holiday both colours the cell and replaces any "+" from the regular schedule with "S".
        if (vikend == 1 || svatek == 1) aktualniDen.BackgroundColor = CYVETOColor.ColorPallete.Yellow;
        if (svatek == 1) aktualniDen.Value = "S";

        radek[0, i] = aktualniDen;
      }

      int datumPrace = 0;
      int datumPrace2 = 0;
      foreach (DataRow den in jedenZamestnanec)
      {
        // Entries without datumDo are skipped.
        if (string.IsNullOrEmpty(den["datumDo"].ToString())) continue;
        bool pracovni = (bool)den["pracovni"];
        DateTime aktualniDatumDo = DateTime.Parse(den["datumDo"].ToString());
        DateTime aktualniDatumOd = DateTime.Parse(den["datumOd"].ToString());
        // An entry lands in the column of its start day.
        int cisloDne = aktualniDatumOd.Day;

        int svatek = pocetSvatkoDnu(aktualniDatumOd, sessionId);
        int vikend = cMivezoOfficeUtils.PocetVikendDnu(aktualniDatumOd, aktualniDatumDo);

        string cinnost = den["kod"].ToString();
        string vysledek = "";

                

        // Without a regular schedule the default value is the entry's code, or "+" for a working
        // entry.
        if (!platiPravidelnaDochazka) vysledek = cinnost;

        if (pracovni && !platiPravidelnaDochazka) vysledek = "+";

        // pouzitCinnost turns false when the cell already holds a vacation mark, so later entries
        // do not overwrite it.
        bool pouzitCinnost = true;
        if (radek[0, cisloDne].Value != null) {
          string valueBunky = radek[0, cisloDne].Value.ToString();
          pouzitCinnost = !(valueBunky.Equals("D") || valueBunky.Equals("D/+") || valueBunky.Equals("+/D"));
        }
        
        // Decoded: on the day of the last working entry (datumPrace2), only vacation codes are
        // written. On any other day, the entry is written unless the cell already holds a vacation
        // mark.
        if (!((cisloDne == datumPrace2 || !pouzitCinnost) && (cisloDne != datumPrace2 || !jeToDovolena(cinnost))))
        {
          if (typSestavy == cMivezoOfficeDochazka.TypSestavy.AVK)
          {
            if (svatek == 0 && vikend == 0)
            {
              // For AVK on a plain weekday, NL, NV and VVF count as "+" when there is no regular
              // schedule.
              if ((cinnost.Equals("NL") || cinnost.Equals("NV") || cinnost.Equals("VVF")) && !platiPravidelnaDochazka) vysledek = "+";
            }
          }

          // In the CYVETO report, working entries on weekends are left blank.
          if (typSestavy == cMivezoOfficeDochazka.TypSestavy.CYVETO && pracovni != false && vikend != 0) vysledek = "";

          if (jeToDovolena(cinnost)) //je to dovolená
          {
            if (svatek == 1 || vikend == 1) vysledek = "";//odečítat svátky a víkendy
            else
            {
              vysledek = "D";

              // Example: 00:00–12:00 gives "D/+", 12:00 to 23:59 or later gives "+/D", and any
              // other vacation time gives "D".
              if (aktualniDatumOd.TimeOfDay.CompareTo(new TimeSpan(0, 0, 0)) == 0 && aktualniDatumDo.TimeOfDay.CompareTo(new TimeSpan(12, 0, 0)) == 0)
                vysledek = "D/+";//od půlnoci do poledne
              if (aktualniDatumOd.TimeOfDay.CompareTo(new TimeSpan(12, 0, 0)) == 0 && aktualniDatumDo.TimeOfDay.CompareTo(new TimeSpan(23, 59, 0)) >= 0)
                vysledek = "+/D";//od poledne
            }
          }

          // A value whose code has no column is replaced by "+" for a working entry without a
          // regular schedule, otherwise by blank. The half-day marks are kept even though they are
          // not keys.
          if (!cinnosti.ContainsKey(vysledek)) 
            if (!vysledek.Equals("D/+") && !vysledek.Equals("+/D")) vysledek = (pracovni && !platiPravidelnaDochazka) ? "+" : ""; //pokud není db hodnota v seznamu

          // "M" always wins and also colours the cell, whatever was decided above.
          if (cinnost.Equals("M"))//Mateřská dovolená
          {
            vysledek = "M";
            radek[0, cisloDne].BackgroundColor = CYVETOColor.ColorPallete.SkyBlue;
          }
          // A blank result leaves the pre-filled value ("+", "S" or an earlier entry's mark) in
          // place.
          if (!string.IsNullOrEmpty(vysledek))
            radek[0, cisloDne].Value = vysledek;
        }

        if (!pracovni && !cinnost.Equals("NL") && !cinnost.Equals("NV") && !cinnost.Equals("VVF"))
          datumPrace = cisloDne;

        // Entries arrive in datumOd order, so later entries on the same day see this day number in
        // the check above.
        if (pracovni) datumPrace2 = cisloDne;
      }

      int pocitadloCinnosti = 1;
      foreach (KeyValuePair<string, string> cinnost in cinnosti)
      {
        // Day cells sit in 1-based columns 2 to pocetDnuVMesici + 1, one column to the right of
        // their cell index.
        string countIf1 = vratFormuliCountIf(cisloRadku, 2, pocetDnuVMesici + 1, cinnost.Key);
        CYVETOCell formule1 = new CYVETOCell(countIf1);
        formule1.Formula = countIf1;
        radek[0, pocetDnuVMesici + pocitadloCinnosti] = formule1;
        pocitadloCinnosti++;
      }

      //suma za jednoho zamestanance za mesic
      string sumaTextu = "=SUM(" + CYVETOExcelTool.ExcelPositionFromRowAndColumn(cisloRadku, pocetDnuVMesici + 2) + ":" + CYVETOExcelTool.ExcelPositionFromRowAndColumn(cisloRadku, pocetDnuVMesici + cinnosti.Count + 1) + ")";
      
      // Example: 31 days and 12 activities. The activity formulas sit in columns 33–44, and this
      // total, at cell index 44 (column 45), sums those columns.
      CYVETOCell formule = new CYVETOCell(sumaTextu);
      formule.Formula = sumaTextu;
      radek[0, pocetDnuVMesici + cinnosti.Count + 1] = formule;

      return radek; 
    }

    /// <summary>
    /// D, RD, MD and ZD all count as vacation; any other code, including "M", does not.
    /// </summary>
    private bool jeToDovolena(string kodCinnosti)
    {
      if (kodCinnosti.Equals("D") ||
          kodCinnosti.Equals("RD") ||
          kodCinnosti.Equals("MD")||
          kodCinnosti.Equals("ZD")) return true;

      return false;
    }

    /// <summary>
    /// Produces "Zaměstnanec", then day labels "1." to "N.", then the activity codes in dictionary
    /// order.
    /// </summary>
    private CYVETOCellCollection vratHlavickuTabulky(int pocetDnu, SortedDictionary<string, string> cinnosti)
    {
      CYVETOCellCollection nadpisy = new CYVETOCellCollection();

      nadpisy[0, 0] = new CYVETOCell("Zaměstnanec");

      for (int i = 1; i <= pocetDnu; i++)
      {
        nadpisy[0, i] = new CYVETOCell(i.ToString() + ".");
      }

      int sloupec = 1;
      foreach (KeyValuePair<string, string> cinnost in cinnosti)
      {
        nadpisy[0, pocetDnu + sloupec] = new CYVETOCell(cinnost.Key);
        sloupec++;
      }



      CYVETOCell celkemTXT = new CYVETOCell("Celkem");
      celkemTXT.Font.Bold = true; 
      // After the loop, sloupec equals cinnosti.Count + 1, so "Celkem" sits at the same index as
      // each employee's total cell and "Podpis" one past it.
      nadpisy[0, pocetDnu + sloupec] = new CYVETOCell("Celkem");

      nadpisy[0, pocetDnu + sloupec + 1] = new CYVETOCell("Podpis");

      return nadpisy;
    }

    /// <summary>
    /// An entry whose dates fall on the same day is saved as it is. Otherwise it is split into one
    /// record per calendar day from datumOd's date to datumDo's date. Each split record keeps
    /// datumOd's time as its start, and datumDo's hour and minute (seconds zeroed) as its end.
    /// Example: 1st 08:00 to 3rd 16:00 yields three records, each 08:00–16:00 on the 1st, 2nd and
    /// 3rd. The IDs are returned in save order.
    /// </summary>
    [MethodSinglAttribute()]
    public List<string> UlozDochazku(DBGuid sessionId, cMivezoOfficeDochazka busObject, bool isEdit)
    {
      bool prvniZaznam = true;
      DateTime datumOd = (DateTime)busObject.DatumOd; 
      DateTime iterativniDatumOd = (DateTime)busObject.DatumOd;
      DateTime datumDo = (DateTime)busObject.DatumDo;
      cMivezoOfficeDochazka office = new cMivezoOfficeDochazka(sessionId);
      List<cMivezoOfficeDochazka> vsechnyZaznamy = new List<cMivezoOfficeDochazka>();
      List<string> vsechnaIDZaznamu = new List<string>();

      if (datumOd.Date.CompareTo(datumDo.Date) == 0)
        vsechnyZaznamy.Add(busObject);
      else
      {
        int den = 0;
        while (iterativniDatumOd.Date.CompareTo(datumDo.Date) < 0)
        {
          // When editing, the first day reuses busObject, so the existing record becomes the
          // first-day record; every other day gets a new copy.
          if (prvniZaznam) office = isEdit ? busObject : vratBusObject(sessionId, busObject);
          else office = vratBusObject(sessionId, busObject);
          
          prvniZaznam = false;

          iterativniDatumOd =  datumOd.AddDays(den);
          office.DatumOd = (DBDateTime)datumOd.AddDays(den);
          office.DatumDo = (DBDateTime)new DateTime(iterativniDatumOd.Year, iterativniDatumOd.Month, iterativniDatumOd.Day, datumDo.Hour, datumDo.Minute, 0);

          den++;
          // The record for datumDo's date fails this test and is added after the loop instead.
          if (iterativniDatumOd.Date.CompareTo(datumDo.Date) < 0) vsechnyZaznamy.Add(office);
        }

        vsechnyZaznamy.Add(office);

      }

      // The transaction is opened on office, which is then the last-day record, or the fresh
      // object from the start when no split happened. A failing save rolls back and rethrows, so
      // IDs are returned only after a commit.
      office.BeginTransaction();
      try
      {
        foreach (cMivezoOfficeDochazka zaznam in vsechnyZaznamy)
        {
          zaznam.ServerSave();
          vsechnaIDZaznamu.Add(zaznam.ID);
        }

        office.CommitTransaction();
      }
      catch
      {
        office.RollbackTransaction();
        throw;
      }

      return vsechnaIDZaznamu;
    }

    /// <summary>
    /// Creates a new record with only the listed properties taken from busObject; the caller then
    /// sets DatumOd and DatumDo.
    /// </summary>
    private cMivezoOfficeDochazka vratBusObject(DBGuid sessionId, cMivezoOfficeDochazka busObject)
    {
      return new cMivezoOfficeDochazka(sessionId)
      {
        CProjekt_id = busObject.CProjekt_id,
        CMivezoOfficeDochazkaCinnost_id = busObject.CMivezoOfficeDochazkaCinnost_id,
        CMivezoOfficeDochazkaMisto_id = busObject.CMivezoOfficeDochazkaMisto_id,
        CZamestnanec_id = busObject.CZamestnanec_id,
        Poznamka = busObject.Poznamka,
        Pracovni = busObject.Pracovni,
        ZmenaData = busObject.ZmenaData
      };
    }
  }
  }
