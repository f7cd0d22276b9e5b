/*
 * Narrows the activity-code picker to hierarchy level 4 in two places: at control setup the server
 * query gets a Where clause, and the RowFilter of the loaded view is rebuilt from the base filter
 * plus optional charakter and eKodyKapitola_id conditions. The two filter setters store their
 * value, clear Key and reapply VratRowFilter to CurrentDataView when a view exists; with no view
 * the stored value waits until the filter is next built.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.MileRio;
using static CYVETO.MileRio.PrevodniTabulka;

namespace CYVETO.SpolCiselniky.EDS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyCinnostWPF_4U")]
    public class CiselnikKodyCinnostWPF_4U : CiselnikKodyCinnostWPF
    {
        protected override void AdjustControls()
        {
            base.AdjustControls();

            // Loads only level-4 rows for which dbo.fnc_ValidOdDo returns 1 for their platnostOd,
            // platnostDo and the server's current date; this replaces any Where the base set.
            Where = " HL.urovenHierarchie=4 and dbo.fnc_ValidOdDo(HL.platnostOd, HL.platnostDo, getdate())=1 ";
        }

        #region FiltrCharakter
        private string charakter = "";
        [DefaultValue("")]
        public string FiltrCharakter
        {
            set
            {
                if (value != charakter)
                {
                    charakter = value;

                    // Vyvolá znovu nastavení  rowfilteru
                    this.Key = "";

                    // Setting null stores null but leaves the view's current filter in place.
                    if (charakter != null && this.CurrentDataView != null)
                        this.CurrentDataView.RowFilter = VratRowFilter();
                }
            }
        }
        #endregion

        #region FiltrKapitola_id
        private DBGuid eKodyKapitola_id = DBGuid.Null;
        public DBGuid FiltrKapitola_id
        {
            set
            {
                if (value != eKodyKapitola_id)
                {
                    eKodyKapitola_id = value;

                    // Vyvolá znovu nastavení  rowfilteru
                    this.Key = "";

                    // DBGuid.Null is likewise stored without the filter being reapplied.
                    if (eKodyKapitola_id != null && !eKodyKapitola_id.IsNull &&
                        this.CurrentDataView != null)
                        this.CurrentDataView.RowFilter = VratRowFilter();
                }
            }
        }
        #endregion

        public override string VratRowFilter()
        {
            string filtrDat = base.VratRowFilter();
            if (!string.IsNullOrWhiteSpace(filtrDat))
                filtrDat += " and ";
            // filtrDat is never empty after this line, so each later condition is joined with and.
            filtrDat += " urovenHierarchie=4 ";
            if (!string.IsNullOrWhiteSpace(charakter))
            {
                if (filtrDat != null && filtrDat.Length > 0)
                    filtrDat += " and ";
                // Quotes are doubled for the RowFilter literal; e.g. an empty base filter and
                // charakter A'B give " urovenHierarchie=4  and  charakter='A''B' ".
                filtrDat += string.Format(" charakter='{0}' ", charakter.Replace("'", "''"));
            }
            if (eKodyKapitola_id != null && !eKodyKapitola_id.IsNull)
            {
                if (filtrDat != null && filtrDat.Length > 0)
                    filtrDat += " and ";
                filtrDat += string.Format(" eKodyKapitola_id='{0}' ", eKodyKapitola_id.ToString());
            }
            return filtrDat;
        }
    }
}
