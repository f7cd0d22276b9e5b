/*
 * Extends CiselnikRZUtvarGen with three filter properties: organisation-structure state, module
 * and organisation-structure id. Each stores its value and, only when it changes, passes it on.
 * The state goes through CiselnikUtvar.SetParamOrganizacniStrukturaStav, and the other two become
 * string entries in AdditionalParms.
 */
using System.Collections;
using CYVETO.MileRio;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Ciselniky;

namespace CYVETO.SpolCiselniky.RZ
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRZUtvar")]
    public class CiselnikRZUtvar : CiselnikRZUtvarGen, ICiselnikUtvar
    {
        private VyberPodleOrgStrukturaStav organizacniStrukturaStav;

        private DBGuid cOrganizacniStruktura_id;

        private string modul = null;

        public CiselnikRZUtvar()
        {
            // Created before any property is set, because setAdditionalParm_DBString reads
            // AdditionalParms.
            AdditionalParms = new Hashtable();
            OrganizacniStrukturaStav = VyberPodleOrgStrukturaStav.VYMAZANE;
        }

        public VyberPodleOrgStrukturaStav OrganizacniStrukturaStav
        {
            get { return organizacniStrukturaStav; }

            set
            {
                // Assigning the current value again does not pass it on a second time.
                if (organizacniStrukturaStav != value)
                {
                    organizacniStrukturaStav = value;
                    CiselnikUtvar.SetParamOrganizacniStrukturaStav((ICiselnik) this, value);
                }
            }
        }

        public string Modul
        {
            get { return modul; }

            set
            {
                if (modul != value)
                {
                    modul = value;
                    setAdditionalParm_DBString("modul", value);
                }
            }
        }

        public DBGuid COrganizacniStruktura_id
        {
            set
            {
                if (cOrganizacniStruktura_id != value)
                {
                    cOrganizacniStruktura_id = value;
                    // A null id becomes a null string, so the key is removed if it is absent and
                    // stored as null if it is present.
                    setAdditionalParm_DBString("cOrganizacniStruktura_id",
                                               cOrganizacniStruktura_id.IsNull ? null : cOrganizacniStruktura_id.ToString());
                }
            }

            get { return cOrganizacniStruktura_id; }
        }

        /// <summary>
        /// Hodnoty typu string prohledava ciselnik jako DBString.
        /// </summary>
        private void setAdditionalParm_DBString(string key, string value)
        {
            // An absent key is removed when the value is null and added otherwise. A present key
            // is overwritten directly, even with null, so it stays in the table.
            if (!AdditionalParms.ContainsKey(key))
            {
                if (value == null) SmazAdditionalParms(key);
                else PridejAdditionalParms(key, value);
            }
            else AdditionalParms[key] = value;
        }
    }
}
