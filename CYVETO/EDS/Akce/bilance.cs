using System;
using System.Linq;
using CYVETO.EDS.Base;
using System.Data;
using System.Windows.Controls;
using CYVETO.Prizpusobeni;
namespace CYVETO.EDS.Akce
{
    public class bilance
    {
        public GridBilancePanel InvestPanel;
        public GridBilancePanel NeinvestPanel;
        public GridBilanceSoucetDisp gridBilanceSoucet;

        public bilance()
        {
        }

        ~bilance()
        {
        }

        public void ResetNacteno()
        {
            InvestPanel.ResetNacteno();
            NeinvestPanel.ResetNacteno();
        }

        public void NastavZmeneno(bool zmeneno)
        {
            InvestPanel.NastavZmeneno(zmeneno);
            NeinvestPanel.NastavZmeneno(zmeneno);
        }

        public void Nacti(cDataFormu dataFormu)
        {
            NH_DT_DT_Int_Int_Int_Int mm = dataFormu.VratTabulkyBilance(dataFormu.KapitolaRok);
            if (CYVETOAplication.Instance.BezimJakoFormular())
                InvestPanel.AktualniRok = caMain.Rok;
            else
                InvestPanel.AktualniRok = dataFormu.KapitolaRok;
            // Both panels always share the same current year.
            NeinvestPanel.AktualniRok = InvestPanel.AktualniRok;

            InvestPanel.Nacti(mm.RetDataTableI, mm.MinRokInvest, mm.MaxRokInvest);

            NeinvestPanel.Nacti(mm.RetDataTableN, mm.MinRokNeInvest, mm.MaxRokNeInvest);

            // Reloading happens only after both panels have their data.
            InvestPanel.Prenacti();
            NeinvestPanel.Prenacti();
        }

        public void vynulujCastky()
        {
            InvestPanel.vynulujCastky();
            NeinvestPanel.vynulujCastky();
        }

        private DataTable souctoveRadky = null;
        public void PrepocitejSouctovouBilanci(cDataFormu dataFormu)
        {
            int minRok = 0;
            int maxRok = 0;
            // The sum table is rebuilt from scratch on every recalculation.
            souctoveRadky = null;
            //Z databáze nacházím data a ukládám je v sloupci
            Nacti(dataFormu);
            //Nastavím min a max roku mezi investiční a neinvestiční tabulkou
            minRok = InvestPanel.MinRok > NeinvestPanel.MinRok ? NeinvestPanel.MinRok : InvestPanel.MinRok;
            maxRok = InvestPanel.MaxRok > NeinvestPanel.MaxRok ? InvestPanel.MaxRok : NeinvestPanel.MaxRok;

            //Vytvářim kopie tabulek
            DataTable kopieInvest = InvestPanel.VratBusinessVzdy<DataTable>().Copy();
            // Copies are used so that the added year and grouping columns never touch the panels'
            // own tables.
            DataTable kopieNeinvest = NeinvestPanel.VratBusinessVzdy<DataTable>().Copy();

            //doplním chybějící roky
            doplnRokyTabulky(kopieInvest, minRok, maxRok);
            // Year columns missing from one table are added empty. They read as null and sum to 0,
            // so every year from minRok to maxRok exists after the merge.
            doplnRokyTabulky(kopieNeinvest, minRok, maxRok);

            //slučuji tabulky do jedné
            kopieInvest.Merge(kopieNeinvest);
            //doplňuji nový sloupec pro pro každý řádek, ve kterém bude uveden kód požadované sumaře
            //problém s desetinnými čísly 3.1 a 3.10

            doplnSloupceProGrupovani(kopieInvest);

            //prochazim vsechny sloupce a pocitam jejich soucty
            spocitejGrupu(kopieInvest, "kodRadku", minRok, maxRok, InvestPanel.AktualniRok);
            // Each call adds the rows for one grouping level. Detail, subtotal and section codes
            // all end up in the same kodRadku column.
            spocitejGrupu(kopieInvest, "kodRadkuS", minRok, maxRok, InvestPanel.AktualniRok);
            spocitejGrupu(kopieInvest, "kodRadkuSS", minRok, maxRok, InvestPanel.AktualniRok);

            spocitejGrupu(kopieInvest, "7kodRadku", minRok, maxRok, InvestPanel.AktualniRok);
            spocitejGrupu(kopieInvest, "7kodRadkuS", minRok, maxRok, InvestPanel.AktualniRok);
            spocitejGrupu(kopieInvest, "7kodRadkuSS", minRok, maxRok, InvestPanel.AktualniRok);

            gridBilanceSoucet.Nacti(souctoveRadky, minRok, maxRok, InvestPanel.AktualniRok);
        }

        private void upravPrazdneKodyRadku(DataTable dt)
        { }
        /// <summary>
        /// Metoda spočítá data v tabulce za jméno proměnné GRUPA a vytvoří zároveň nový sloupec do kopie dat tabulek invest/neinvest kde uloží agregaci
        /// Zároveň do nové tabulky aggregát přidává nové řádky pro čítání pololetí a roků. Nové řádky se přidávají pouze do prvního cyklu
        /// </summary>
        /// <param name="dt">Data z invest i neinvest tabulky v jednteé</param>
        /// <param name="grupa">Název proměnné podle které se má dělat agregát</param>
        /// <param name="minRok">Nejmenší rok v datech kolovací a schválený</param>
        /// <param name="maxRok">Nejvyšší rok v datech kolovací a schválený</param>
        /// <param name="aktualniRok">Aktuální rok v datech kolovací a schválený</param>
        private void spocitejGrupu(DataTable dt, String grupa, int minRok, int maxRok, int aktualniRok)
        {
            Boolean radkyNePridany = true;
            //kontrola zda tabulka existuje, pokud ne inizializovat
            if (souctoveRadky == null)
                souctoveRadky = new DataTable("soucty");
            // An empty table adds no rows, but souctoveRadky is still created, so the grid gets an
            // empty table rather than null.
            if (dt != null && dt.Rows.Count > 0)
            {
                // The year range includes maxRok; the columns are named "R" plus the year.
                for (int rok = minRok; rok < maxRok + 1; rok++)
                {
                    spocitejGrupuSloupec(dt, grupa, "R" + rok.ToString(), ref radkyNePridany);
                }
                spocitejGrupuSloupec(dt, grupa, "schvaleny", ref radkyNePridany);
                spocitejGrupuSloupec(dt, grupa, "upraveny", ref radkyNePridany);
                spocitejGrupuSloupec(dt, grupa, "dokumentace", ref radkyNePridany);
                spocitejGrupuSloupec(dt, grupa, "skutecnost", ref radkyNePridany);
                spocitejGrupuSloupec(dt, grupa, "cel", ref radkyNePridany);
            }



        }
        /// <summary>
        /// Metoda provádí výpočet součtu agregovaných hodnot. Agregát jsou naplněny do tabulky agregátu
        /// bohužel není na místě ánásledná možnost kontroly součtu. Proto volám metodu Select dvakrát
        /// </summary>
        /// <param name="dt">Data z invest a neinvest tabulky</param>
        /// <param name="grupa">Sloupec do kterého se agregace provádí</param>
        /// <param name="sloupec">Sloupec podle kterého se provádí agregace</param>
        private void spocitejGrupuSloupec(DataTable dt, String grupa, String sloupec, ref Boolean radkyNePridany)
        {
            DataRowView[] searchFoundDataRow = null; //pomocna promena pro hadani spravneho radku ulozeneho v agregate"souctoveRadky
            // Keys are read as strings so that codes like 3.1 and 3.10 stay separate groups. A
            // missing amount counts as 0, and every sum is scaled by 1 000 000 (for example, 0.25
            // is stored as 250000). The query is lazy, so it runs again for each foreach below.
            var agregat = (dt.AsEnumerable().GroupBy(radek => radek.Field<string>(grupa))    //podle proměnné grupa, je agregátem součtu value proměnné sloupec
                .Select(g => new { kod = g.Key, soucetZaGrupu = g.Sum(radek => ((radek.Field<decimal?>(sloupec) ?? 0m) * 1000000)) }));

            // The flag is local to each spocitejGrupu call, so each grouping column adds its rows
            // once, on its first summed column. Later columns only fill values into those rows.
            if (radkyNePridany)
            {
                if (agregat != null)
                {//první průchod tvorby tabulky daty, pro roky
                    // The fixed columns are created only once, because all six groupings share one
                    // table.
                    if (!souctoveRadky.Columns.Contains("kodRadku"))
                    {
                        souctoveRadky.Columns.Add("kodRadku");
                        souctoveRadky.Columns.Add("skupina");
                        souctoveRadky.Columns.Add("typRadku");
                        souctoveRadky.Columns.Add("schvaleny", System.Type.GetType("System.Decimal"));  //***pri odebirani schvaleneho sloupece nesmime zapomenout
                        souctoveRadky.Columns.Add("upraveny", System.Type.GetType("System.Decimal"));   //***upravit
                        souctoveRadky.Columns.Add("dokumentace", System.Type.GetType("System.Decimal"));//***tento ani ten ktery se v hlavní tabulce schová!!
                        souctoveRadky.Columns.Add("skutecnost", System.Type.GetType("System.Decimal"));
                    }
                    //vloží viechny radky do tabulky souctoveRadky
                    foreach (var s in agregat)
                    {
                        var polozka = s;
                        DataRow r = souctoveRadky.NewRow();
                        r["kodRadku"] = polozka.kod;
                        // The first character sets the section: 5 is non-investment, 6 is
                        // investment, and anything else, such as the 7-prefixed codes, is the
                        // overall balance.
                        r["skupina"] = polozka.kod.Substring(0, 1).Contains("5") ? "Neinvestiční bilance" : (polozka.kod.Substring(0, 1).Contains("6") ? "Investiční bilance" : "Celková bilance");
                        r["typRadku"] = polozka.kod.Contains("s") ? "s" : "-";
                        // "zs" and "ps" section codes are classification rows. All other codes
                        // containing "s" are subtotals ("s"), and plain codes are "-".
                        if (polozka.kod.Contains("zs") || polozka.kod.Contains("ps"))
                            r["typRadku"] = "k";//prirazujeme typ klasifikacni - nemusi se rucne odstranovat
                        souctoveRadky.Rows.Add(r);
                    }
                    radkyNePridany = false;
                }
            }

            if (agregat != null)
            {
                if (!souctoveRadky.Columns.Contains(sloupec))
                    souctoveRadky.Columns.Add(sloupec, System.Type.GetType("System.Decimal"));
                // The view is rebuilt for each column, so it sees the rows added by earlier calls.
                DataView view = new DataView(souctoveRadky);
                view.Sort = "kodRadku";
                //projde celý seznam agregátů pro tento sloupec, najde peříslušný řádek a tam vyplní sumu agregátu za specifický rok
                foreach (var s in agregat)
                {
                    var polozka = s;
                    // FindRows needs the sort on kodRadku. Every group key must match exactly one
                    // summary row. Zero matches or duplicate matches throw.
                    searchFoundDataRow = view.FindRows(polozka.kod);
                    if (searchFoundDataRow.Length == 1)
                    {
                        searchFoundDataRow[0][sloupec] = polozka.soucetZaGrupu; //* pozn "upraveny" == schvalen"y" + kladny a zaporny soucet na radku upraveny
                    }
                    else
                        throw new Exception("Volačo sa rozbilo");
                }
            }
            if (!dt.Columns.Contains(sloupec))
                dt.Columns.Add(sloupec);
        }
        /// <summary>
        /// Metoda vyhledá ze sloupce dvěČísla kody řádků a naplní je do nově vytvořených sloupců. Které slouží ke grupování.
        /// </summary>
        /// <param name="dt"></param>
        private void doplnSloupceProGrupovani(DataTable dt)
        {
            dt.Columns.Add("kodRadku");
            dt.Columns.Add("kodRadkuS");
            dt.Columns.Add("kodRadkuSS");
            dt.Columns.Add("7kodRadku");
            dt.Columns.Add("7kodRadkuS");
            dt.Columns.Add("7kodRadkuSS");
            String kodRadku;
            foreach (DataRow row in dt.Rows)
            {
                //normalizovat kod radku - kody se nesmeji ulozit jako double ze sloupce 2,10 se stane 2,1
                kodRadku = row["_helper_eKodyRadku_ID"].ToString().Split(',')[0];
                // An empty code stops the whole recalculation with a message, before any row gets
                // a group code.
                if (String.IsNullOrEmpty(kodRadku))
                {
                    throw new CYVETO.MileRio.Exceptions.OnlyMessageBoxException("Není zadán kód řádku");
                }
                else
                {
                    row["kodRadku"] = kodRadku;
                    // Codes need at least three characters, or Substring throws. For example,
                    // "6123" gives kodRadkuS "612s" and kodRadkuSS "64ps", because the second
                    // character "1" is not above "4". Second characters "5" to "9" give "69zs".
                    row["kodRadkuS"] = kodRadku.Substring(0, 3) + "s";
                    row["kodRadkuSS"] = (kodRadku.Substring(1, 1).CompareTo("4") > 0 ? kodRadku.Substring(0, 1) + "9zs" : kodRadku.Substring(0, 1) + "4ps");

                    // The 7-prefixed codes replace the first character with 7. This folds
                    // investment and non-investment rows into shared overall groups: "6123"
                    // becomes "7123", "712s" and "74ps".
                    row["7kodRadku"] = "7" + kodRadku.Substring(1);
                    row["7kodRadkuS"] = "7" + kodRadku.Substring(1, 2) + "s";
                    row["7kodRadkuSS"] = (kodRadku.Substring(1, 1).CompareTo("4") > 0 ? "79zs" : "74ps");


                }
            }
        }

        /// <summary>
        /// Metoda do daných tabulek doplní chybějící sloupce pro roky
        /// </summary>
        /// <param name="dt">Tabulky</param>
        /// <param name="minRok">Nejmenší rok v na výstupu</param>
        /// <param name="maxRok">Nejvyšší rok v na výstupu</param>
        private void doplnRokyTabulky(DataTable dt, int minRok, int maxRok)
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int rok = minRok; rok < maxRok + 1; rok++)
                    if (!dt.Columns.Contains("R" + rok.ToString()))
                        dt.Columns.Add("R" + rok.ToString(), System.Type.GetType("System.Decimal"));
            }
        }
    }
}
