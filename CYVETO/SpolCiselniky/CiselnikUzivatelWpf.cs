/*
 * Sets up the user picker on the "cUzivatel" list, keyed by "id", showing "login" and using
 * "prijmeni" as detail, with a three-column popup.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky
{
    /// <summary>
    /// Uživatelé (cUzivatel): klíč id, zobrazený login, příjmení v detailu.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikUzivatelWpf")]
    public class CiselnikUzivatelWpf : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "login";
            AddPopupColumn("login", "Login", 80);
            DetailField = "prijmeni";
            AddPopupColumn("prijmeni", "Příjmení", 120);
            // The "jmeno" column is shown only in the popup; no field role points at it.
            AddPopupColumn("jmeno", "Jméno", 100);
            IDProCache = "cUzivatel";
            Init("cUzivatel");
        }
    }
}
