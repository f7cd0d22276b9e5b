/*
 * Holds the data of the project form and its bilance and keeps them in step. The current
 * cDataFormu sits behind the DataFormu property, and the two project ids are read and written
 * straight through to it. The bilance methods pass that same cDataFormu to the bilance object,
 * which loads, resets, flags and recalculates its own state.
 */
using System;
using CYVETO.EDS.Base;
using System.Windows.Controls;
using System.Windows;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Rozhodně není šťastným nápadem tuto třídu používat v jiném než výchozím formuláři projektu!!!
    /// </summary>
    public class cSynchroDataFormu
    {
        /// <summary>
        /// The getter always works, but the setter only does so while BezimJakoFormular() is true;
        /// in any other mode it throws, so the default object created in the field below stays in
        /// place.
        /// </summary>
        public cDataFormu DataFormu
        {
            set
            {
                if (CYVETO.Prizpusobeni.CYVETOAplication.Instance.BezimJakoFormular())
                    this.dataFormu = value;
                else
                    throw new Exception("Pouze na formuláři je možné přiřadit DataFormu");

            }
            get { return this.dataFormu; }

        }

        public string Kapitola_id = null;
        public string DotacniTitul_id = null;
        public bool IsPravniForma_usc = false;
        public bool ZkontrolujBilanci = false;

        public CYVETO.MileRio.DBGuid eProjektID
        {
            // Goes through DataFormu, so after a new DataFormu is assigned this reads and writes
            // the new object's id.
            get { return this.DataFormu.eProjektID; }
            set { this.DataFormu.eProjektID = value; }
        }

        public CYVETO.MileRio.DBGuid eProjektUcastnikID
        {
            get { return this.DataFormu.eProjektUcastnikID; }
            set { this.DataFormu.eProjektUcastnikID = value; }
        }




        /// <summary>
        /// Set up at construction, so DataFormu and the id properties work before any assignment.
        /// </summary>
        private CYVETO.EDS.Base.cDataFormu dataFormu = new cDataFormu();

        private CYVETO.EDS.Base.frmIsprofinUPBase frmNaKteremLezim;
        public CYVETO.EDS.Base.frmIsprofinUPBase FrmNaKteremLezim
        {
            get { return this.frmNaKteremLezim; }
            set { this.frmNaKteremLezim = value; }
        }

        public bilance bilance = new bilance();

        /// <summary>
        /// Metoda, která nechá načíst aktuální bilanci v objektu
        /// </summary>
        public void NactiBilance()
        {
            this.bilance.Nacti(this.DataFormu);
        }
        public bool IsVyplnenaBilance()
        {
            bool bilanceObsahujePolozky = false;
            // If either panel is missing, the method returns false and does not load the bilance
            // at all.
            if (this.bilance.InvestPanel != null && this.bilance.NeinvestPanel != null)
            {
                this.bilance.Nacti(this.DataFormu);
                // Reloads first so the counts are current; for example 0 invest rows and 3
                // non-invest rows give 3 > 0, which is true.
                bilanceObsahujePolozky = (this.bilance.InvestPanel.VratPocetRadku() + this.bilance.NeinvestPanel.VratPocetRadku() > 0);
            }

            return bilanceObsahujePolozky;
        }

        /// <summary>
        /// Metoda resetující nastavení načteného stavu.
        /// </summary>
        public void ResetNacteno()
        {
            this.bilance.ResetNacteno();
        }
        /// <summary>
        /// Metoda nastavuje příznak, zda byla bilance změněna.
        /// </summary>
        /// <param name="zmeneno"></param>
        public void NastavZmeneno(bool zmeneno)
        {
            this.bilance.NastavZmeneno(zmeneno);
        }

        /// <summary>
        /// Metoda, která přepočítá součtovou bilanci.
        /// </summary>
        public void PrepocitejSouctovouBilanci()
        {
            // Uses the field directly, which is the same object the DataFormu getter returns.
            this.bilance.PrepocitejSouctovouBilanci(this.dataFormu);
        }

    }
}
