using System.Data;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník formuláře EDS. Formulář běží bez databáze, data číselníku proto bere z dat
    /// otevřeného formuláře (tabulka pojmenovaná podle SQL objektu číselníku, klíč "id"); když ji
    /// formulář nemá, nabízí prázdnou tabulku se sloupci, se kterými pracují filtry.
    /// </summary>
    public class CiselnikEDSFormular : CYVETO.WinControls.Custom.AvCiselnik
    {
        private readonly DataColumn[] sloupce;
        private DataView data;
        private DataTable prazdna;

        protected CiselnikEDSFormular(string sqlObjectName, string displayField, string detailField, params DataColumn[] dalsiSloupce)
        {
            this.sloupce = dalsiSloupce;
            this.KeyField = "id";
            this.DisplayField = displayField;
            this.DetailField = detailField;
            this.Init(sqlObjectName);
        }

        /// <summary>
        /// Pohled na tabulku číselníku v aktuálních datech formuláře; načtení souboru data formuláře
        /// nahradí (cFileDataEDS.Nacti), pohled pak ukazuje tabulku nových dat.
        /// </summary>
        public override DataView DataProCiselnik
        {
            get
            {
                DataTable tabulka = caMain.DataFormu == null ? null : caMain.DataFormu.Data.Tables[this.SqlObjectName];
                if (tabulka == null)
                {
                    if (this.prazdna == null)
                    {
                        this.prazdna = new DataTable(this.SqlObjectName);
                        this.prazdna.Columns.Add(this.KeyField);
                        this.prazdna.Columns.Add(this.DisplayField);
                        this.prazdna.Columns.Add(this.DetailField);
                        foreach (DataColumn sloupec in this.sloupce)
                            this.prazdna.Columns.Add(sloupec);
                    }
                    tabulka = this.prazdna;
                }
                if (this.data == null || this.data.Table != tabulka)
                    this.data = new DataView(tabulka);
                return this.data;
            }
        }

        /// <summary>
        /// Filtr nabídky; bez podmínek "1=1", aby k němu volající mohli připojit " and ...".
        /// </summary>
        public override string VratRowFilter()
        {
            string filtr = base.VratRowFilter();
            return string.IsNullOrEmpty(filtr) ? "1=1" : filtr;
        }
    }
}
