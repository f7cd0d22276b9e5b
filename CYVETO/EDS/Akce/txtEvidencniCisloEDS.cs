namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Evidenční (identifikační) číslo EDS projektu.
    /// </summary>
    public class txtEvidencniCisloEDS : CYVETO.EDS.Base.IsTextBox
    {
        /// <summary>
        /// Vymaže číslo (kopie projektu dostane nové).
        /// </summary>
        public void VynulujCislo()
        {
            this.Text = string.Empty;
        }
    }
}
