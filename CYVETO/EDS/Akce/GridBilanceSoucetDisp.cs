/*
 * Shows a table of budget balance rows across a span of years in a read-only, multi-select grid.
 * The constructors pick the project type from the running application's identifier. Nacti then
 * builds matching lists of column names and headers from that type and the year range, binds the
 * table, and sets up colours, sorting, grouping and panels.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Akce
{
    public partial class GridBilanceSoucetDisp : AvROGrid
    {
        /// <summary>
        /// Set only in init; an application identifier that no case matches leaves the enum's
        /// default value.
        /// </summary>
        private ProjektType projektType;

        protected Hashtable adp = null;

        #region Konstruktory

        public GridBilanceSoucetDisp()
        {
            this.init();
        }

		public GridBilanceSoucetDisp(AgendaIsprofinBase aAgenda)
		{
            this.init();
		}

        private void init()
        {
            base.IsMultiSelect = true;

            switch (CYVETOAplication.Instance.ApplicationIdentifier)
            {
                case CYVETOAplication.ApplicationIdentifierEnum.OpVaVVIII: this.projektType = ProjektType.Op;
                    break;
                case CYVETOAplication.ApplicationIdentifierEnum.OpPoK:
                case CYVETOAplication.ApplicationIdentifierEnum.OP_SPP: 
                    this.projektType = ProjektType.NeOp;
                    break;
                case CYVETOAplication.ApplicationIdentifierEnum.OP_FKSP: this.projektType = ProjektType.Fpp;
                    break;
            }
        }

        #endregion Konstruktory

        #region public methods

        public void Nacti (DataTable tabulka, int minRok, int maxRok, int aktualniRok)
        {
            // A table without columns returns before any grid setup, so the grid keeps its
            // previous state.
            if (tabulka.Columns.Count == 0)
                return;

            // Names and headers are split in parallel later, so each addition must append to both
            // strings to keep them aligned by index.
            string sloupce = "kodRadku";         //jména sloupců
            string ihlavicky = "Kód řádku";    //hlavičky sloupcůs

            // The year range includes both ends. Example for a non-Op project with years 2020 to
            // 2022 and current year 2021: kodRadku, R2020, schvaleny, upraveny, dokumentace,
            // skutecnost, R2021, R2022, cel.
            for (int i = minRok; i < maxRok + 1; i++)
            {
                if (i == aktualniRok) // aktualni rok
                {                    
                    // Op projects get only the plain year columns.
                    if (this.projektType != ProjektType.Op) // pro OP se aktualni rok nenacital
                    {
                    sloupce += ",schvaleny"; ihlavicky += ",Schválený";
                    sloupce += ",upraveny"; ihlavicky += ",Upravený";
                    sloupce += ",dokumentace"; ihlavicky += ",Řídící dokumentace " + i.ToString();
                    sloupce += ",skutecnost"; ihlavicky += ",Skutečnost v Kč";
                    }
                }
                sloupce += ",R" + i.ToString(); 
                ihlavicky += ",Rok " + i.ToString();
            }
            sloupce += ",cel"; ihlavicky += ",Celkem";
            
            this.ZrusZebru();
            // Rows whose typRadku equals "s" get the section colour, and rows equal to "k" get the
            // column colour.
            this.ColorStyles = new AvisGridStyle[]
            { 
                new AvisGridStyle (ColorConditionsEnum.EqualsI, "s", null, "typRadku", AvisGridStyle.GridColors.SectionColor),
                new AvisGridStyle (ColorConditionsEnum.EqualsI, "k", null, "typRadku", AvisGridStyle.GridColors.ColumnColor)
            };
			// The table is bound before the mapping, which refers to its columns by name.
			this.SetDataTable(tabulka);
			this.ColumnMapping(sloupce.Split(','), ihlavicky.Split(','));
            this.SetSortOrder(new string[] { "kodRadku" }, new ColumnSortOrder[] { ColumnSortOrder.Ascending });
            this.Grupovani(new string[] { "skupina" });
            this.AutoSize = true;
            this.GroupPanelShow = true;
            this.NastavViditelnostSumBaru(false);
            this.ShowFilterPanel = true;
            this.StatusBarVisible = false;
            this.UpravSloupce();
        }

        #endregion publicmethods

    }
}
