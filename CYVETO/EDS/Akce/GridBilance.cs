using System;
using System.Data;
using System.Text;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Grid investiční nebo neinvestiční bilance projektu: řádek na kód řádku bilance, sloupce
    /// R&lt;rok&gt; s částkami let MinRok..MaxRok a "cel" s jejich součtem. Kód řádku je v pomocném
    /// sloupci "_helper_eKodyRadku_ID" (z číselníku kódů řádků "_eKodyRadku" v datech formuláře,
    /// jinak zapsaný uživatelem).
    /// </summary>
    public class GridBilance : GridPredek
    {
        public const string SloupecKodRadku = "eKodyRadku_ID";
        public const string CiselnikKoduRadku = "_eKodyRadku";

        private int minRok;
        private int maxRok;

        public GridBilance()
        {
            this.CYVETOZakazatSortovani = true;
            this.GridView.AssignHelperColumnTo(SloupecKodRadku);
        }

        /// <summary>Aktuální rok bilance.</summary>
        public int AktualniRok { get; set; }

        /// <summary>True: investiční bilance (InvesticniBilance), jinak neinvestiční.</summary>
        public bool IsInvest { get; set; }

        public int MinRok
        {
            get { return this.minRok; }
            set { this.minRok = value; }
        }

        public int MaxRok
        {
            get { return this.maxRok; }
            set { this.maxRok = value; }
        }

        /// <summary>
        /// Příprava gridu před načtením dat.
        /// </summary>
        public void Init()
        {
            this.IdForXML = this.IsInvest ? "AVMEGridBilanceInvest" : "AVMEGridBilanceNeinvest";
        }

        /// <summary>
        /// Načte bilanci svého druhu z dat formuláře; id se nepoužívá, bilance patří projektu
        /// formuláře.
        /// </summary>
        public void NactiData(DBGuid eBilance_id)
        {
            NH_DT_DT_Int_Int_Int_Int mm = this.dataFormu.VratTabulkyBilance(this.dataFormu.KapitolaRok);
            if (this.IsInvest)
                this.Nacti(mm.RetDataTableI, mm.MinRokInvest, mm.MaxRokInvest);
            else
                this.Nacti(mm.RetDataTableN, mm.MinRokNeInvest, mm.MaxRokNeInvest);
        }

        /// <summary>
        /// Zobrazí tabulku bilance s roky aminRok..amaxRok.
        /// </summary>
        public void Nacti(DataTable dt, int aminRok, int amaxRok)
        {
            this.minRok = aminRok;
            this.maxRok = amaxRok;
            this.doplnRoky(dt);
            this.vytvorMapovani();
            this.SetDataTable(dt);
        }

        private void doplnRoky(DataTable dt)
        {
            for (int rok = this.minRok; rok <= this.maxRok; rok++)
                if (!dt.Columns.Contains("R" + rok))
                {
                    dt.Columns.Add("IDR" + rok);
                    dt.Columns.Add("R" + rok, typeof(decimal));
                    dt.Columns.Add("lastVersion" + rok, typeof(int));
                }
        }

        private void vytvorMapovani()
        {
            this.ClearMetaDataInfo();
            this.AddMetaDataInfo(SloupecKodRadku, "Kód řádku", false, null, 80, 60);
            for (int rok = this.minRok; rok <= this.maxRok; rok++)
                this.AddMetaDataInfo("R" + rok, "Rok " + rok, false, null, 90, 60);
            this.AddMetaDataInfo("cel", "Celkem", true, null, 100, 60);
        }

        /// <summary>
        /// Obnoví zobrazení po načtení obou bilancí: kódy řádků a součty.
        /// </summary>
        public void Prenacti()
        {
            this.RepaintAllHelpers();
            this.prepocitejCelkem();
            this.GridView.Refresh();
        }

        /// <summary>
        /// Kód řádku podle číselníku kódů řádků v datech formuláře.
        /// </summary>
        protected override string VratKodCiselniku(string sloupec, object id)
        {
            DataTable ciselnik = this.dataFormu.Data.Tables[CiselnikKoduRadku];
            if (ciselnik == null || id == DBNull.Value)
                return null;
            foreach (DataRow radek in ciselnik.Rows)
                if (radek["id"].ToString() == id.ToString())
                    return radek["kodRadku"].ToString();
            return null;
        }

        /// <summary>
        /// Počet řádků bilance.
        /// </summary>
        public int VratPocetRadku()
        {
            DataTable dt = this.GetDataTable();
            return dt == null ? 0 : dt.Rows.Count;
        }

        private void prepocitejCelkem()
        {
            DataTable dt = this.GetDataTable();
            if (dt == null)
                return;
            foreach (DataRow radek in dt.Rows)
                this.prepocitejCelkem(radek);
        }

        private void prepocitejCelkem(DataRow radek)
        {
            decimal soucet = 0;
            for (int rok = this.minRok; rok <= this.maxRok; rok++)
                if (radek["R" + rok] != DBNull.Value)
                    soucet += Convert.ToDecimal(radek["R" + rok]);
            if (!Equals(radek["cel"], soucet))
                radek["cel"] = soucet;
        }

        protected override void OnColumnValueChanged(CYVETO.WinControls.Custom.AvCellValueChangedEventArgs2 e)
        {
            if (e.FieldName.StartsWith("R"))
                this.prepocitejCelkem(e.RowInTable);
            base.OnColumnValueChanged(e);
        }

        /// <summary>
        /// Kontrola bilance: každý řádek má kód řádku a kód se neopakuje.
        /// </summary>
        public override bool ValidateAll(ref StringBuilder protokol)
        {
            this.UlozData();
            string druh = this.IsInvest ? "Investiční bilance" : "Neinvestiční bilance";
            int cislo = 0;
            System.Collections.Generic.HashSet<string> kody = new System.Collections.Generic.HashSet<string>();
            foreach (DataRow radek in this.GetDataTable().Rows)
            {
                cislo++;
                string kod = radek[PrefixPomocnehoSloupce + SloupecKodRadku].ToString().Trim();
                if (kod.Length == 0)
                    protokol.Append(druh).Append(": na řádku ").Append(cislo).AppendLine(" není zadán Kód řádku.");
                else if (!kody.Add(kod))
                    protokol.Append(druh).Append(": kód řádku ").Append(kod).AppendLine(" je uveden vícekrát.");
            }
            return protokol.Length == 0;
        }

        /// <summary>
        /// Přidá řádek s editovatelným kódem řádku a nulovými částkami.
        /// </summary>
        public override void PridatRadek()
        {
            DataTable dt = this.GetDataTable();
            DataRow radek = dt.NewRow();
            radek["id"] = Guid.NewGuid().ToString();
            radek["editkodRadku"] = "A";
            radek["enableRoky"] = "A";
            for (int rok = this.minRok; rok <= this.maxRok; rok++)
                radek["R" + rok] = 0m;
            radek["cel"] = 0m;
            dt.Rows.Add(radek);
            this.NastavZmeneno(true);
            this.CurrentRowNumber = dt.Rows.Count - 1;
        }

        /// <summary>
        /// Přidá další rok za MaxRok.
        /// </summary>
        public void PridatRok()
        {
            this.UlozData();
            this.maxRok++;
            this.doplnRoky(this.GetDataTable());
            this.vytvorMapovani();
            this.ObnovSloupce();
            this.NastavZmeneno(true);
        }

        /// <summary>
        /// Vynuluje všechny částky bilance.
        /// </summary>
        public void vynulujCastky()
        {
            foreach (DataRow radek in this.GetDataTable().Rows)
            {
                for (int rok = this.minRok; rok <= this.maxRok; rok++)
                    radek["R" + rok] = 0m;
                radek["cel"] = 0m;
            }
            this.NastavZmeneno(true);
        }

        /// <summary>
        /// Přizpůsobí roky bilance letům financování projektu (Zacatek..Konec).
        /// </summary>
        public void NastavMinMaxRok(cProjekt projekt, bool prvni)
        {
            int zacatek, konec;
            if (int.TryParse(projekt.Zacatek.ToString(), out zacatek) && zacatek < this.minRok)
                this.minRok = zacatek;
            if (int.TryParse(projekt.Konec.ToString(), out konec) && konec > this.maxRok)
                this.maxRok = konec;
            if (this.GetDataTable() != null)
                this.Nacti(this.GetDataTable(), this.minRok, this.maxRok);
        }

        /// <summary>
        /// Zapíše řádky bilance do tabulky sestavy (sloupce, které obě tabulky mají).
        /// </summary>
        public void NaplnReportTable(DataTable dt)
        {
            foreach (DataRow radek in this.GetDataTable().Rows)
            {
                DataRow r = dt.NewRow();
                foreach (DataColumn sloupec in dt.Columns)
                    if (radek.Table.Columns.Contains(sloupec.ColumnName))
                        r[sloupec] = radek[sloupec.ColumnName];
                dt.Rows.Add(r);
            }
        }

        /// <summary>
        /// Rozdělení částek na podíl EU a národní podíl vyžaduje dialog se sazbami, který formulář
        /// nemá.
        /// </summary>
        public void RozdelitEU()
        {
            throw new OnlyMessageBoxException("Rozdělení EU není ve formuláři k dispozici.");
        }

        /// <summary>
        /// Označí všechny řádky jako nové.
        /// </summary>
        public void SetAdded()
        {
            foreach (DataRow radek in this.GetDataTable().Rows)
                if (radek.RowState == DataRowState.Unchanged)
                    radek.SetAdded();
        }

        /// <summary>
        /// Nuluje stav tabulky po uložení.
        /// </summary>
        public void Reset()
        {
            this.GetDataTable().AcceptChanges();
            this.NastavZmeneno(false);
        }

        /// <summary>
        /// Kódy řádků se po změně vazby znovu převezmou z číselníku.
        /// </summary>
        public void ResetEditaceKoduRadku()
        {
            this.RepaintAllHelpers();
        }
    }
}
