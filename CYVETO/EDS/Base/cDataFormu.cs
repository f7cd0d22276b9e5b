using System;
using System.Data;
using CYVETO.MileRio;
using CYVETO.EDS.Akce;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Data jednoho formuláře (.EDS/.SMVS souboru): DataSet tabulek pojmenovaných podle SQL objektu
    /// (_eProjekt, _eProjektUcastnik, _eCil, _eIndikator, _eParametr, _ePoznamka,
    /// _eHarmonogramGrid, InvesticniBilance, NeinvesticniBilance) a tabulka hlavičky s hodnotami
    /// KlicovaSlovaEDS. Panely dostávají přímo tabulky DataSetu, takže jejich úpravy uloží
    /// cFileDataEDS.Uloz.
    /// </summary>
    public class cDataFormu
    {
        /// <summary>
        /// Tabulka hlavičky: řádek na klíč, klíč je číslo KlicovaSlovaEDS.
        /// </summary>
        public const string NazevHlavicky = "Hlavicka";

        private DataSet data = new DataSet("DataFormu");

        /// <summary>
        /// Celý DataSet formuláře; čte a zapisuje ho cFileDataEDS.
        /// </summary>
        internal DataSet Data
        {
            get { return this.data; }
            set { this.data = value; }
        }

        /// <summary>
        /// Cesta k souboru formuláře, se kterým se pracuje.
        /// </summary>
        public string SouborPracovni = null;

        /// <summary>
        /// Druhý .EDS soubor z příkazové řádky.
        /// </summary>
        public string Soubor2Argument = null;

        /// <summary>
        /// ID projektu formuláře: id řádku tabulky _eProjekt.
        /// </summary>
        public DBGuid eProjektID
        {
            get { return vratId("_eProjekt"); }
            set { nastavId("_eProjekt", value); }
        }

        /// <summary>
        /// ID účastníka projektu: id řádku tabulky _eProjektUcastnik.
        /// </summary>
        public DBGuid eProjektUcastnikID
        {
            get { return vratId("_eProjektUcastnik"); }
            set { nastavId("_eProjektUcastnik", value); }
        }

        /// <summary>
        /// Rok kapitoly projektu. Server přijme import jen tehdy, když se rok projektu shoduje s
        /// rokem kapitoly, proto je to rok řádku _eProjekt; bez něj, stejně jako kapitola bez
        /// vlastního roku v cIsprofinMain.VratRok, platí obecný rok caMain.Rok.
        /// </summary>
        public int KapitolaRok
        {
            get
            {
                DataTable projekt = this.data.Tables["_eProjekt"];
                int rok;
                if (projekt != null && projekt.Rows.Count > 0 && projekt.Columns.Contains("rok") &&
                    int.TryParse(projekt.Rows[0]["rok"].ToString(), out rok))
                    return rok;
                return caMain.Rok;
            }
        }

        /// <summary>
        /// Formulář obsahuje čerpání projektu (hlavička Obsah je ProjektCerpani).
        /// </summary>
        public bool JeToCerpani
        {
            get
            {
                KlicovaSlovaEDS obsah;
                return Enum.TryParse(VratHodnotu(KlicovaSlovaEDS.Obsah), out obsah) && obsah == KlicovaSlovaEDS.ProjektCerpani;
            }
        }

        /// <summary>
        /// Hodnota hlavičky souboru, null když v souboru není.
        /// </summary>
        public string VratHodnotu(KlicovaSlovaEDS klic)
        {
            DataRow radek = hlavicka().Rows.Find((int)klic);
            return radek == null ? null : radek["hodnota"] as string;
        }

        /// <summary>
        /// Nastaví hodnotu hlavičky souboru.
        /// </summary>
        public void NastavHodnotu(KlicovaSlovaEDS klic, string hodnota)
        {
            DataTable tabulka = hlavicka();
            DataRow radek = tabulka.Rows.Find((int)klic);
            if (radek == null)
                tabulka.Rows.Add((int)klic, hodnota);
            else
                radek["hodnota"] = hodnota;
        }

        /// <summary>
        /// Tabulka formuláře podle názvu SQL objektu. Chybějící tabulka se založí prázdná se
        /// sloupci, které používají panely, a zůstane v datech formuláře.
        /// </summary>
        public DataTable VratTabulku(string sqlObjectName)
        {
            DataTable tabulka = this.data.Tables[sqlObjectName];
            if (tabulka == null)
            {
                tabulka = new DataTable(sqlObjectName);
                tabulka.Columns.Add("id");
                switch (sqlObjectName)
                {
                    case "_eProjekt":
                        tabulka.Columns.Add("rok", typeof(int));
                        break;
                    case "_eCil":
                        pridejSloupce(tabulka, "eProjekt_id", "poradoveCislo", "cil");
                        break;
                    case "_eIndikator":
                        pridejSloupce(tabulka, "eProjekt_id", "poradoveCislo", "indikator", "typIndikatoru", "jednotka", "zdroj",
                                      "vychoziHodnota", "cilovaHodnota", "datumCile", "zavaznost", "minHodnota", "maxHodnota");
                        break;
                    case "_eParametr":
                        pridejSloupce(tabulka, "eProjekt_id", "poradoveCislo", "parametr", "jednotka", "hodnota", "zavaznost",
                                      "minHodnota", "maxHodnota");
                        break;
                    case "_ePoznamka":
                        pridejSloupce(tabulka, "eProjekt_id", "poradoveCislo", "poznamka");
                        break;
                    case "_eHarmonogramGrid":
                        pridejSloupce(tabulka, "eProjekt_id", "eKodyHarmonogram_id", "editKod_ra", "poradoveCislo", "datumZahajeni",
                                      "datumUkonceni", "zavaznostDatumZahajeni", "zavaznostDatumUkonceni", "lastVersion");
                        tabulka.Columns.Add("systemovy", typeof(bool));
                        break;
                    default:
                        tabulka.Columns.Add("eProjekt_id");
                        break;
                }
                this.data.Tables.Add(tabulka);
            }
            return tabulka;
        }

        /// <summary>
        /// Investiční a neinvestiční bilance se společným rozsahem let, jak je vrací
        /// cBilanceGridSingle.NactiData: roky uložené v tabulkách, bez nich rok - 2 až rok + 3, vždy
        /// aspoň rok - 2 až rok + 2; chybějící sloupce let se doplní.
        /// </summary>
        public NH_DT_DT_Int_Int_Int_Int VratTabulkyBilance(int rok)
        {
            DataTable invest = vratTabulkuBilance("InvesticniBilance");
            DataTable neinvest = vratTabulkuBilance("NeinvesticniBilance");

            int minRok = 0, maxRok = 0;
            foreach (DataTable tabulka in new DataTable[] { invest, neinvest })
                foreach (DataColumn sloupec in tabulka.Columns)
                {
                    int r;
                    if (sloupec.ColumnName.StartsWith("R") && sloupec.ColumnName.Length == 5 && int.TryParse(sloupec.ColumnName.Substring(1), out r))
                    {
                        if (minRok == 0 || r < minRok) minRok = r;
                        if (r > maxRok) maxRok = r;
                    }
                }

            if (minRok == 0)
            {
                minRok = rok - 2;
                maxRok = rok + 3;
            }
            if (minRok > rok - 2) minRok = rok - 2;
            if (maxRok < rok + 2) maxRok = rok + 2;

            foreach (DataTable tabulka in new DataTable[] { invest, neinvest })
                for (int r = minRok; r < maxRok + 1; r++)
                    if (!tabulka.Columns.Contains("R" + r.ToString()))
                    {
                        tabulka.Columns.Add("IDR" + r.ToString());
                        tabulka.Columns.Add("R" + r.ToString(), typeof(Decimal));
                        tabulka.Columns.Add("lastVersion" + r.ToString(), typeof(int));
                    }

            return new NH_DT_DT_Int_Int_Int_Int()
            {
                RetDataTableI = invest,
                RetDataTableN = neinvest,
                MinRokInvest = minRok,
                MaxRokInvest = maxRok,
                MinRokNeInvest = minRok,
                MaxRokNeInvest = maxRok,
            };
        }

        /// <summary>
        /// Tabulka bilance; nová má sloupce tabulky cBilanceGridSingle (bez sloupců let).
        /// </summary>
        private DataTable vratTabulkuBilance(string nazev)
        {
            DataTable tabulka = this.data.Tables[nazev];
            if (tabulka == null)
            {
                tabulka = this.data.Tables.Add(nazev);
                foreach (string sloupec in new string[] { "eKodyRadku_ID", "eKodyDruhoveTrideni_ID", "ekodyUcelovyZnak_ID",
                                                          "eKodyOdvetvoveTrideni_id", "cRSPKodyZdroj_id", "cRSPKodyUcel_id" })
                    tabulka.Columns.Add(sloupec, typeof(Guid));
                pridejSloupce(tabulka, "SR", "charakter", "editkodRadku", "editDruhCleneni", "editUcelovyZnak", "editUcel",
                              "editZdroj", "spolufinancovani", "enableRoky", "kodRadkuKonciB");
                foreach (string sloupec in new string[] { "cel", "schvaleny", "upraveny", "dokumentace", "skutecnost",
                                                          "skutecnostProjektu", "prevodDoAgregace", "odvodDoSR" })
                    tabulka.Columns.Add(sloupec, typeof(Decimal));
                pridejSloupce(tabulka, "nnpv", "zavaznost");
                tabulka.Columns.Add("minHodnota", typeof(Decimal));
                tabulka.Columns.Add("maxHodnota", typeof(Decimal));
                tabulka.Columns.Add("lastVersion", typeof(int));
                tabulka.Columns.Add("id");
            }
            return tabulka;
        }

        private DataTable hlavicka()
        {
            DataTable tabulka = this.data.Tables[NazevHlavicky];
            if (tabulka == null)
            {
                tabulka = this.data.Tables.Add(NazevHlavicky);
                tabulka.PrimaryKey = new DataColumn[] { tabulka.Columns.Add("klic", typeof(int)) };
                tabulka.Columns.Add("hodnota");
            }
            return tabulka;
        }

        private DBGuid vratId(string sqlObjectName)
        {
            DataTable tabulka = this.data.Tables[sqlObjectName];
            if (tabulka == null || tabulka.Rows.Count == 0)
                return DBGuid.Null;
            return tabulka.Rows[0]["id"].ToString();
        }

        private void nastavId(string sqlObjectName, DBGuid id)
        {
            DataTable tabulka = VratTabulku(sqlObjectName);
            if (tabulka.Rows.Count == 0)
                tabulka.Rows.Add(tabulka.NewRow());
            tabulka.Rows[0]["id"] = id.IsNull ? (object)DBNull.Value : id.ToString();
        }

        private static void pridejSloupce(DataTable tabulka, params string[] sloupce)
        {
            foreach (string sloupec in sloupce)
                tabulka.Columns.Add(sloupec, sloupec == "poradoveCislo" ? typeof(int) :
                                             sloupec.StartsWith("datum") ? typeof(DateTime) : typeof(string));
        }
    }
}
