/*
 * Lookup field over cUzivatel, configured only at run time, outside the designer. Rows are keyed
 * by id, the field shows login with prijmeni as detail, and the popup lists login, surname and
 * first name. Init runs after the configuration is complete.
 */
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník uživatelů (objekt cUzivatel: login, příjmení, jméno), jako WPF CiselnikUzivatelWpf.
    /// </summary>
    public class CiselnikUzivatel : AvCiselnik
    {
        public CiselnikUzivatel()
        {
            if (NotDesignMode)
            {
                KeyField = "id";
                DisplayField = "login";
                DetailField = "prijmeni";
                IDProCache = "cUzivatel";
                AddPopupColumn("login", "Login", 80);
                AddPopupColumn("prijmeni", "Příjmení", 120);
                AddPopupColumn("jmeno", "Jméno", 100);
                Init("cUzivatel");
            }
        }
    }
}
