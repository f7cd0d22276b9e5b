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

        protected CiselnikEDSFormular(string sqlObjectName, string displayField, string detailField, params DataColumn[] dalsiSloupce)
        {
            this.sloupce = dalsiSloupce;
            this.KeyField = "id";
            this.DisplayField = displayField;
            this.DetailField = detailField;
            this.Init(sqlObjectName);
        }

        public override DataView DataProCiselnik
        {
            get
            {
                if (this.data == null)
                {
                    DataTable tabulka = caMain.DataFormu == null ? null : caMain.DataFormu.Data.Tables[this.SqlObjectName];
                    if (tabulka == null)
                    {
                        tabulka = new DataTable(this.SqlObjectName);
                        tabulka.Columns.Add(this.KeyField);
                        tabulka.Columns.Add(this.DisplayField);
                        tabulka.Columns.Add(this.DetailField);
                        foreach (DataColumn sloupec in this.sloupce)
                            tabulka.Columns.Add(sloupec);
                    }
                    this.data = new DataView(tabulka);
                }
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
