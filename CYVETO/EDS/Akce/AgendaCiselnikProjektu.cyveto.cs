/*
 * Narrows the project register agenda to six columns, some of them taken from the joined aliases
 * KK, KFS and KTP instead of HL. It also sets lookup-based filters for the three code columns and
 * fills in the two menu actions. Each action runs while a wait window is shown.
 */
using CYVETO.EDS.Ciselniky;
using CYVETO.Prizpusobeni;
using CYVETO.SpolCiselniky.EDS;
using CYVETO.MileRio;
using CYVETO.WinControls.Interfaces;
using System.Collections.Generic;
using System.ComponentModel;

namespace CYVETO.EDS.Akce
{
    public class AgendaCiselnikProjektu : AgendaCiselnikProjektuGen
    {
        public AgendaCiselnikProjektu(IDefiniceAgendy agenda) : base(agenda)
        {
        }

        /// <summary>
        /// Replaces the base dictionary outright, so only these six columns get captions.
        /// </summary>
        protected override Dictionary<string, string> GetColumnMapping()
        {
            return new Dictionary<string, string>
            {
                { "cisloEDS", "Akce" },
                { "nazev", "Akce název" },
                { "kodKapitola", "Kapitola" },
                { "kod", "Typ výdaje" },
                { "kodTypProjektu", "Typ akce" },
                { "statniRozpocet", "Financování" }
            };
        }

        /// <summary>
        /// The code columns come from the KK, KFS and KTP aliases, so the load procedure's query
        /// must expose them under those aliases.
        /// </summary>
        protected override void SetSQLColumnMapping()
        {
            SetSQLColumnMappingGrid("cisloEDS", "HL.cisloEDS");
            SetSQLColumnMappingGrid("nazev", "HL.nazev");
            SetSQLColumnMappingGrid("kodKapitola", "KK.kodKapitola");
            SetSQLColumnMappingGrid("kod", "KFS.kod");
            SetSQLColumnMappingGrid("kodTypProjektu", "KTP.kodTypProjektu");
            SetSQLColumnMappingGrid("statniRozpocet", "KTP.statniRozpocet");
        }

        /// <summary>
        /// Each code column gets a lookup register type for its filter, and a filter column mapped
        /// to the same name.
        /// </summary>
        protected override void SetFilterTypeMapping()
        {
            SetFilterTypeMappingGrid("kodKapitola", typeof(CiselnikKodyKa));
            GridProZobrazeniDat.SetFilterColumnMapping("kodKapitola", "kodKapitola");

            SetFilterTypeMappingGrid("kod", typeof(CiselnikKodyFunkceStatuTree));
            GridProZobrazeniDat.SetFilterColumnMapping("kod", "kod");

            SetFilterTypeMappingGrid("kodTypProjektu", typeof(CiselnikKodyTypuProjektu));
            GridProZobrazeniDat.SetFilterColumnMapping("kodTypProjektu", "kodTypProjektu");
        }

        protected override void menuItemZalozitBilanceAkciProNovyRok_OnItemClick(object sender, CancelEventArgs e)
        {
            // The wait window is opened before the call and closed in finally, so an exception
            // from the call still removes it.
            string okno = CYVETOAplication.CekaciOkno.NahodOkno("Probíhá vytvoření zprávy M.A.1.2");
            try
            {
                // Creates the report with code "MA12" for the current session, passing null as the
                // third argument.
                SpolecneZmeny.GetIAEUtils(Session.Current.ID).VytvoritZpravyKod(Session.Current.ID, "MA12", null);
            }
            finally
            {
                CYVETOAplication.CekaciOkno.ShodOkno(okno);
            }
        }

        protected override void menuItemTiskHistorie_OnItemClick(object sender, CancelEventArgs e)
        {
            // With no current row, the handler returns without printing anything or opening the
            // wait window.
            if (((ISeznamProMenu)gridProZobrazeniDat).CurrentDataRow != null)
            {
                string okno = CYVETOAplication.CekaciOkno.NahodOkno("Probíhá tisk...");
                try
                {
                    var pozadavky = ((ISeznamProMenu)gridProZobrazeniDat).CurrentDataRow;
                    // The history key is the current row's value in the IDProHistorii column, and
                    // nazev is passed as the unique column.
                    CYVETOAplication.ShowReport.TiskHistorie(this, "cHistoryShow", "isp_eProjekt", GetUniqueColumns(), pozadavky[IDProHistorii].ToString(), null);
                }
                finally
                {
                    CYVETOAplication.CekaciOkno.ShodOkno(okno);
                }
            }
        }

        public AgendaCiselnikProjektu(PraAgenda.NoInitializeEnum ee) : base(ee)
        {
        }
    }
}
