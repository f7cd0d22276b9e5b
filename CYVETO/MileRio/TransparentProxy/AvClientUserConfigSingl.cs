using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;
using CYVETO.MileRio.Exceptions;
using CYVETO.MileRio.XMLConfig;

namespace CYVETO.MileRio.TransparentProxy
{
    /// <summary>
    /// Client user configuration.
    /// </summary>
    public class AvClientUserConfigSingl
    {
        private static bool ukladatUzivatelskeNastaveni = true;
        public static bool UkladatUzivatelskeNastaveni
        {
            get
            {
                return ukladatUzivatelskeNastaveni;
            }
            set
            {
                ukladatUzivatelskeNastaveni = value;
            }
        }

        /// <summary>
        /// When tracking is switched on, the change table is created if it is missing. Switching it
        /// off keeps the collected entries.
        /// </summary>
        private static bool sledovatZmenyVUserConfig = false;

        public static bool SledovatZmenyVUserConfig
        {
            get
            {
                return sledovatZmenyVUserConfig;
            }
            set
            {
                sledovatZmenyVUserConfig = value;
                if ((sledovatZmenyVUserConfig) && (ukladaneZmeneneParametry == null))
                    ukladaneZmeneneParametry = new Hashtable();
            }
        }

        private static Hashtable ukladaneZmeneneParametry;

        public static Hashtable VratSledovaneZmeny()
        {
            return ukladaneZmeneneParametry;
        }

        /// <summary>
        /// This does nothing if there is no change table or it is empty.
        /// </summary>
        public static void OdeberSledovaneZmeny(string id)
        {
            if ((ukladaneZmeneneParametry != null) && (ukladaneZmeneneParametry.Count > 0))
                OdeberSledovaneZmeny(new string[] { id });
        }
        public static void OdeberSledovaneZmeny(string[] ids)
        {
            if ((ukladaneZmeneneParametry != null) && (ukladaneZmeneneParametry.Count > 0))
                foreach (string id in ids)
                    if (ukladaneZmeneneParametry.ContainsKey(id))
                        ukladaneZmeneneParametry.Remove(id);
        }

        /// <summary>
        /// This sets the table to null. While tracking is on, a following SetProperty would then
        /// fail on the null table, so use VynulujVsechnySledovaneZmeny to empty it instead.
        /// </summary>
        public static void VymazSledovaneZmeny()
        {
            ukladaneZmeneneParametry = null;
        }
        public static void VynulujVsechnySledovaneZmeny()
        {
            if (ukladaneZmeneneParametry == null)
                ukladaneZmeneneParametry = new Hashtable();
            else
                ukladaneZmeneneParametry.Clear();
        }

        public static void VymazCacheNastaveniUzivatele()
        {
            cXmlConfigClientCache.SmazCache();
            pro_cUzivatel_id = null;
            zacalJsemNacitat = false;
        }

        /// <summary>
        /// The method returns value of specified node in application configuration file.
        /// </summary>
        /// <param name="FullNodePath">The full path to the configuration node. The example of the path is "KonekceNaDatabazi/LokalniAVSW/ISAAC"</param>
        /// <param name="DefaultText">Text returned as a default value in case that no applicable node is found.</param>
        public static string GetProperty(string FullNodePath, string DefaultText)
        {
            // With no logged-in user, a fresh random id is used. GetDV treats it as a new user,
            // which clears the cached user settings and loads an empty set, so the default text is
            // returned.
            string temp = Guid.NewGuid().ToString();
            if (!Session.Current.CUzivatel_id.IsNull)
            {
                temp = Session.Current.CUzivatel_id.ToString().ToLower();
            }
            return cXmlConfigClientCache.GetProperty(temp, FullNodePath, DefaultText, null);
        }

        /// <summary>
        /// The method sets new value in xml configuration file and saves the configuration file.
        /// </summary>
        /// <param name="FullNodePath">The full path to the configuration node. The example of the path is "KonekceNaDatabazi/LokalniAVSW/ISAAC"</param>
        /// <param name="NewText">New text to be set to specified node.</param>
        public static void SetProperty(string FullNodePath, string NewText)
        {
            SetProperty(FullNodePath, NewText, false, false);
        }
        /// <summary>
        /// The method sets new value in xml configuration file and saves the configuration file.
        /// </summary>
        /// <param name="FullNodePath">The full path to the configuration node. The example of the path is "KonekceNaDatabazi/LokalniAVSW/ISAAC"</param>
        /// <param name="NewText">New text to be set to specified node.</param>
        /// <param name="zapisVzdy">True means that even if it is possible to save it locally (without going to the server) it shall be done. False the other way around.</param>
        public static void SetProperty(string FullNodePath, string NewText, bool zapisVzdy, bool volanoHromadne)
        {
            // When saving user settings is off, the value is written only if zapisVzdy is true;
            // otherwise the call does nothing. volanoHromadne is not used here.
            if (
                ukladatUzivatelskeNastaveni ||
                zapisVzdy)
            {
                string temp = Session.Current.CUzivatel_id.ToString().ToLower();
                if (sledovatZmenyVUserConfig)
                {
                    // The marker default tells a missing code apart from a stored value. A code
                    // that is not yet stored is always recorded as changed, even if the new text
                    // would equal an existing value.
                    string tempSet = GetProperty(FullNodePath, "!$!neobsahujeToCoHledam!$!");
                    if ((tempSet != NewText) || (tempSet == "!$!neobsahujeToCoHledam!$!"))
                    {
                        if (ukladaneZmeneneParametry.ContainsKey(FullNodePath))
                            ukladaneZmeneneParametry[FullNodePath] = NewText;
                        else
                            ukladaneZmeneneParametry.Add(FullNodePath, NewText);
                    }

                }

                cXmlConfigClientCache.SetProperty(temp, FullNodePath, NewText, null);
            }
        }

        /// <summary>
        /// The method sets new values in xml configuration file and saves the configuration file. Arrays FullNodePaths and NewTexts have a one-to-one correspondence.
        /// </summary>
        /// <param name="FullNodePaths">The full paths to the configuration nodes. The example of the path is "KonekceNaDatabazi/LokalniAVSW/ISAAC"</param>
        /// <param name="NewTexts">New texts to be set to specified nodes.</param>
        public static void SetProperty(string[] FullNodePaths, string[] NewTexts)
        {
            SetProperty(FullNodePaths, NewTexts, false);
        }
        /// <summary>
        /// The method sets new values in xml configuration file and saves the configuration file. Arrays FullNodePaths and NewTexts have a one-to-one correspondence.
        /// </summary>
        /// <param name="FullNodePaths">The full paths to the configuration nodes. The example of the path is "KonekceNaDatabazi/LokalniAVSW/ISAAC"</param>
        /// <param name="NewTexts">New texts to be set to specified nodes.</param>
        /// <param name="zapisVzdy">True means that even if it is possible to save it locally (without going to the server) it shall be done. False the other way around.</param>
        public static void SetProperty(string[] FullNodePaths, string[] NewTexts, bool zapisVzdy)
        {
            if ((FullNodePaths != null) && (NewTexts != null))
            {
                // Arrays of unequal length throw before anything is written. A null array writes
                // nothing.
                if (FullNodePaths.Length != NewTexts.Length)
                    throw new Exceptions.OnlyInformationException("Pole předaná do metody SetProperty musí mít shodnou délku.");
                for (int i = 0; i < FullNodePaths.Length; i++)
                {
                    SetProperty(FullNodePaths[i], NewTexts[i], zapisVzdy, true);
                }
            }
        }

        /// <summary>
        /// Sets new values in xml configuration file and saves the configuration file.
        /// </summary>
        /// <param name="dtNastaveni">Table with Specified Columnms as kod and hodnota.</param>
        /// <param name="zapisVzdy">True means that even if it is possible to save it locally (without going to the server) it shall be done. False the other way around.</param>
        public static void SetProperty(DataTable dtNastaveni, bool zapisVzdy)
        {
            if ((dtNastaveni != null) && (dtNastaveni.Rows.Count > 0))
            {
                // Each row must have "kod" and "hodnota" columns; DBNull values become empty
                // strings.
                foreach (DataRow row in dtNastaveni.Rows)
                    AvClientUserConfigSingl.SetProperty(row["kod"].ToString(), row["hodnota"].ToString(), zapisVzdy, true);
            }
        }

        /// <summary>
        /// Bool flag if user has settings.
        /// </summary>
        /// <param name="cUzivatel_id">Id of the user.</param>
        public static bool MaUzivatelNastaveni(DBGuid cUzivatel_id)
        {
            return cXmlConfig_NewSingl_Proxy.MaUzivatelNastaveni(Session.Current.ID, cUzivatel_id);
        }

        /// <summary>
        /// Fetch user settings.
        /// </summary>
        /// <param name="cUzivatel_id">Id of the user.</param>
        public static DataTable VratNastaveniUzivatele(DBGuid cUzivatel_id)
        {
            // A null user id is mapped to Guid.Empty, the default-user settings.
            if(cUzivatel_id.IsNull)
                cUzivatel_id = Guid.Empty;

            DataTable temp = cXmlConfig_NewSingl_Proxy.VratNastaveniUzivatele(Session.Current.ID, cUzivatel_id);
            return temp;
        }

        /// <summary>
        /// Overwrite user settings.
        /// </summary>
        /// <param name="dtNastaveni">Settings to overwrite.</param>
        /// <param name="cUzivatel_id">Id of the user.</param>
        public static void NahradNastaveniUzivatele(DataTable dtNastaveni, DBGuid cUzivatel_id)
        {
            if (cUzivatel_id.IsNull)
                cUzivatel_id = Guid.Empty;

            cXmlConfig_NewSingl_Proxy.NahradNastaveniUzivatele(Session.Current.ID, dtNastaveni, cUzivatel_id);
        }

        /// <summary>
        /// Overwrites the settings of one user by the settings of the other user. External server version of the method NahradNastaveniUzivatele.
        /// </summary>
        /// <param name="cUzivatel_id_zdroj">Id of the user whose settings will be overwritten.</param>
        /// <param name="cUzivatel_id_cil">Id of the user whose settings will be a source for overwrite.</param>
        public static void NahradNastavUzivateleNastavJinehoUziv(string cUzivatel_id_zdroj, string cUzivatel_id_cil)
        {
            cXmlConfig_NewSingl_Proxy.NahradNastavUzivateleNastavJinehoUziv(Session.Current.ID, cUzivatel_id_zdroj, cUzivatel_id_cil);
        }

        /// <summary>
        /// Replaces the current setting of target users with the current settings of the source user.
        /// </summary>
        /// <param name="cUzivatel_id_zdroj">Id of the user whose settings will be saved to users ciloviUzivatele.</param>
        /// <param name="ciloviUzivatele">Hashtable with c_uzivatel_id keys of users whose seetings shall be overwritten.</param>
        /// <param name="pouzeAlespon1PrihlUzivatelum">True means that the target users must be all logged in (to see this it is necessary to call method RefreshPrihlaseni first). False means it is irrelevant whether the target user is logged in or not.</param>
        /// <param name="cUzivatel_id_prihl">Id of the user who wants to through the current settings from the source user to target users.</param>
        /// <param name="exCollection">Null is allowed. The method returns exceptions that occured during the process. If called in the loop it is possible to collect all occuring exceptions.</param>
        public static NH_Bool_DataTable_String_Int_ExceptionCollection NastaveniUzivateleUzivatelum(DBGuid cUzivatel_id_zdroj, Hashtable ciloviUzivatele, Boolean pouzeAlespon1PrihlUzivatelum, DBGuid cUzivatel_id_prihl, ExceptionCollection exCollection)
        {
            return cXmlConfig_NewSingl_Proxy.NastaveniUzivateleUzivatelum(cUzivatel_id_zdroj, ciloviUzivatele, pouzeAlespon1PrihlUzivatelum, cUzivatel_id_prihl, Session.Current.ID, exCollection);
        }

        /// <summary>
        /// Loads settings from XML file and saves them to the db of target users.
        /// </summary>
        /// <param name="dtNastaveni">Loaded datatable from XML.</param>
        /// <param name="jdeOZmeny">True means that only changed settings (according to pcname) will be saved. False means that all settings will be overwritten.</param>
        /// <param name="ciloviUzivatele">Hashtable with c_uzivatel_id keys of users whose seetings shall be overwritten.</param>
        /// <param name="pouzeAlespon1PrihlUzivatelum">True means that the target users must be all logged in (to see this it is necessary to call method RefreshPrihlaseni first). False means it is irrelevant whether the target user is logged in or not.</param>
        /// <param name="cUzivatel_id_prihl">Id of the user who wants to through the current settings from the source user to target users.</param>
        /// <param name="exCollection">Null is allowed. The method returns exceptions that occured during the process. If called in the loop it is possible to collect all occuring exceptions.</param>
        public static NH_Bool_DataTable_String_Int_ExceptionCollection NastaveniZeSouboruUzivatelum(DataTable dtNastaveni, Boolean jdeOZmeny, Hashtable ciloviUzivatele, Boolean pouzeAlespon1PrihlUzivatelum, DBGuid cUzivatel_id_prihl, ExceptionCollection exCollection)
        {
            return cXmlConfig_NewSingl_Proxy.NastaveniZeSouboruUzivatelum(dtNastaveni, jdeOZmeny, ciloviUzivatele, pouzeAlespon1PrihlUzivatelum, cUzivatel_id_prihl, Session.Current.ID, exCollection);
        }

        /// <summary>
        /// Provides a set of individual changes to the settings of new value of which will be replaced the old one. Allows setting values ​​to a user or machine (note that the machine is set to the user).
        /// </summary>
        /// <param name="nastaveniUser">DataView with Nodes to be written to the user settings. It also contains the column kod with the link to the node name. Null is allowed.</param>
        /// <param name="nastaveniUserMachine">DataView with Nodes to be written to the user machine-pair settings. It also contains the column kod with the link to the node name.  Null is allowed.</param>
        /// <param name="ciloviUzivatele">Hashtable with c_uzivatel_id keys of users whose seetings shall be overwritten.</param>
        /// <param name="pouzeAlespon1PrihlUzivatelum">True means that the target users must be all logged in (to see this it is necessary to call method RefreshPrihlaseni first). False means it is irrelevant whether the target user is logged in or not.</param>
        /// <param name="cUzivatel_id_prihl">Id of the user who wants to through the current settings from the source user to target users.</param>
        /// <param name="exCollection">Null is allowed. The method returns exceptions that occured during the process. If called in the loop it is possible to collect all occuring exceptions.</param>
        public static NH_Bool_DataTable_String_Int_ExceptionCollection ProvedKonkretniNastaveniUzivatelum(Hashtable nastaveniUser, Hashtable nastaveniUserMachine, Hashtable ciloviUzivatele, Boolean pouzeAlespon1PrihlUzivatelum, DBGuid cUzivatel_id_prihl, ExceptionCollection exCollection)
        {
            return cXmlConfig_NewSingl_Proxy.ProvedKonkretniNastaveniUzivatelum(nastaveniUser, nastaveniUserMachine, ciloviUzivatele, pouzeAlespon1PrihlUzivatelum, cUzivatel_id_prihl, Session.Current.ID, exCollection);
        }

        /// <summary>
        /// The server delete runs first; the cache is trimmed only if it does not throw.
        /// </summary>
        public static void SmazNastaveni(DataTable deleted)
        {
            cXmlConfig_NewSingl_Proxy.SmazNastaveni(Session.Current.ID, deleted);
            cXmlConfigClientCache.SmazKonkretniNastaveniZCache(deleted);
        }

        /// <summary>
        /// Delete settings of the user. 
        /// </summary>
        /// <param name="cUzivatel_id">Id of the user.</param>
        public static void SmazNastaveniUzivatele(DBGuid cUzivatel_id)
        {
            cXmlConfig_NewSingl_Proxy.SmazNastaveni(Session.Current.ID, cUzivatel_id);
            // The whole cache is cleared only when the deleted user is the current one. For other
            // users the cache is left as it is.
            if (cUzivatel_id == Session.Current.CUzivatel_id)
            {
                cXmlConfigClientCache.SmazCache();
            }
        }

       /// <summary>
       /// Bude smazána konkrétní hodnota ze seznamu nastavení.
       /// </summary>
       /// <param name="kod">Číselný kód kritéria.</param>
       /// <param name="cUzivatel_id">Id uzivatele.</param>
        public static void SmazKonkrNastavUzivatele(string kod, DBGuid cUzivatel_id)
        {
            // The server returns the deleted rows; their ids are then removed from the cache only
            // for the current user.
            DataTable deleted = cXmlConfig_NewSingl_Proxy.SmazNastaveni(Session.Current.ID, cUzivatel_id, kod);
            if (cUzivatel_id == Session.Current.CUzivatel_id) {
                cXmlConfigClientCache.SmazKonkretniNastaveniZCache(deleted);
            }
        }

        private static int pocPokusuNacteni = 0;
        private static bool zacalJsemNacitat = false;
        private static string pro_cUzivatel_id = null;
    }


    /// <summary>
    /// Datová obálka pro seznam kodů a hodnot, které se snaží někam nastavit
    /// </summary>
    public class PoleProSetProperty
    {
        ArrayList poleProSetProperty = new ArrayList();

        public PoleProSetProperty()
        {
        }

        /// <summary>
        /// Vynuluje pole s VratPoleProSetProperty
        /// </summary>
        public void VynulujPoleProSetProperty()
        {
            poleProSetProperty.Clear();
        }

        /// <summary>
        /// Přidá hodnoty do pole pro setproperty.
        /// </summary>
        public void PridejDoPoleProSetProperty(string fullNodePath, string newText)
        {
            string[] temp = new string[2];
            temp[0] = fullNodePath;
            temp[1] = newText;
            poleProSetProperty.Add(temp);
        }
        /// <summary>
        /// Vrátí pole predaných dat do setproperty. Do [0] je ulozene kod a do [1] je ulozena hodnota
        /// </summary>
        public object[] VratPoleProSetProperty()
        {
            // The result is two parallel arrays in insertion order: index 0 holds the codes and
            // index 1 holds the values. For example, adding ("a","1") and then ("b","2") gives {
            // {"a","b"}, {"1","2"} }.
            string[] kody = new string[poleProSetProperty.Count];
            string[] hodnoty = new string[poleProSetProperty.Count];
            int index = 0;
            foreach (object pole in poleProSetProperty)
            {
                string[] aktPole = (string[])pole;
                kody[index] = aktPole[0];
                hodnoty[index] = aktPole[1];
                index++;
            }
            return new object[] { kody, hodnoty };

        }
    }

    /// <summary>
    /// Zapise XML nastaveni uzivatele. Pokud dojde k chybe, zachova nastaveni do logu.
    /// </summary>
    internal class zapisNastaveniVThreadu
    {
        public zapisNastaveniVThreadu()
        {
        }

        /// <summary>
        /// Saves the default-user table first and then the current user's table, under the same
        /// lock as SetProperty so no value changes mid-save. On a client, failures are reported to
        /// the user, and an unreachable endpoint is ignored silently; elsewhere the exception is
        /// rethrown.
        /// </summary>
        public void VrazTamNastaveni()
        {
            string[] listOfAktualniUzivatel_idS;
            try
            {
                lock (cXmlConfigClientCache.setget_lock)
                {
                    listOfAktualniUzivatel_idS = new string[] { Guid.Empty.ToString(), Session.Current.CUzivatel_id.ToString().ToLower() };

                    for (int i = 0; i < listOfAktualniUzivatel_idS.Length;i++ )
                    {
                        // GetDV with the current user id can clear and reload the cache if another
                        // user was cached before.
                        DataTable dt = cXmlConfigClientCache.GetDV(listOfAktualniUzivatel_idS[i]).Table;
                        if ((dt != null) && (dt.GetChanges() != null) && ((dt.GetChanges().Rows.Count > 0)))
                            cXmlConfig_NewSingl_Proxy.UlozNastaveniUzivatele(Session.Current.ID, 
                                dt.GetChanges(DataRowState.Added), 
                                dt.GetChanges(DataRowState.Modified));
                        // Changes are accepted after a successful send, so the same rows are not
                        // sent again. If the send throws, AcceptChanges is skipped and the changes
                        // stay pending.
                        dt.AcceptChanges();
                    }
                }
            }
            catch (Exception Ex)
            {
                if (Session.IsClient)
                {
                    if (!(Ex is EndpointNotFoundException))
                        CYVETOError.UserErrors(Ex);
                }
                else
                    throw;
            }
        }
    }

    /// <summary>
    /// Client computer configuration.
    /// </summary>
    public class AvCompConfigSingl
    {
        /// <summary>
        /// The method sets new value in xml configuration file and saves the configuration file.
        /// </summary>
        /// <param name="ID">The ID of the session.</param>
        /// <param name="machineName">The name of the Machine for which is property selected.</param>
        /// <param name="FullNodePath">The full path to the configuration node. The example of the path is "KonekceNaDatabazi/LokalniAVSW/ISAAC"</param>
        /// <param name="NewText">New text to be set to specified node.</param>
        public static void SetProperty(DBGuid ID, string machineName, string FullNodePath, string NewText)
        {
            // The machine name is passed through, but the row is keyed by the current user and
            // code only, so the setting belongs to the user.
            string temp = Session.Current.CUzivatel_id.ToString().ToLower();
            cXmlConfigClientCache.SetProperty(temp, FullNodePath, NewText, machineName);
        }

        /// <summary>
        /// The method returns value of specified node in application configuration file.
        /// </summary>
        /// <param name="ID">The ID of the session.</param>
        /// <param name="machineName">The name of the Machine for which is property selected.</param>
        /// <param name="FullNodePath">The full path to the configuration node. The example of the path is "KonekceNaDatabazi/LokalniAVSW/ISAAC"</param>
        /// <param name="DefaultText">Text returned as a default value in case that no applicable node is found.</param>
        public static string GetProperty(DBGuid ID, string machineName, string FullNodePath, string DefaultText)
        {
            string temp = Session.Current.CUzivatel_id.ToString().ToLower();
            return cXmlConfigClientCache.GetProperty(temp, FullNodePath, DefaultText, machineName);
        }
    }
}
