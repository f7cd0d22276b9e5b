/*
 * Builds a sub-agenda menu whose items get keyboard access keys, the '&' marker, assigned
 * automatically. The edit form type and business object can be supplied to the constructor; if
 * either is null, it is asked from the agenda on each request. AutomatickyVyplnPolozky creates the
 * standard items and registers them through SetItems, which then assigns access keys. Synchronize
 * turns row-dependent items on or off. It reads the item fields, so it needs
 * AutomatickyVyplnPolozky to have run first.
 */
using System;

using System.Data;

using CYVETO.MileRio;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.XAMLControls.Agendy
{
    /// <summary>
    /// Třída pro prostřední vrstvu Menu podagendy. Od ní bude dědit třída se speciálními výkonnými metodami.
    /// </summary>
    public class CYVETOObecneMenu : AvSeznamMenu
    {
        public AvItem ItemAdd;
        public AvItem ItemEdit;
        public AvItem ItemDelete;
        public AvItem ItemPrint;
        public AvItem ItemPrintHistory;
        public AvItem ItemRefresh;
        public AvItem ItemRefreshCriteria;
        public AvItem ItemSSWDMSAddDocument;
        public AvItem ItemSSWDMSPodagenda;

        /// <summary>
        /// When not null, this takes precedence over the agenda's business object in
        /// GetBusinessObject.
        /// </summary>
        private SmallBaseObject sdc; //businessObject

        /// <summary>
        /// Stays null unless the agenda's list implements ISeznamProMenu.
        /// </summary>
        private ISeznamProMenu seznamProMenu = null;

        public CYVETOObecneMenu(PraAgenda ag, Type t_form, SmallBaseObject _sdc)
            : base(ag)
        {
            if (ag.Seznam != null)
                if (ag.Seznam is ISeznamProMenu)
                    seznamProMenu = (ISeznamProMenu)ag.Seznam;

            // The caption's access key avoids s, v, o and n in either case, as listed in
            // mainMenuSupperssKeys.
            this.Caption = getAltKeyString(ag.Label, mainMenuSupperssKeys);
            form_type = t_form;
            sdc = _sdc; 
        }

        /// <summary>Menu bez vlastního typu formuláře a business objektu: oba dá agenda.</summary>
        public CYVETOObecneMenu(PraAgenda ag)
            : this(ag, null, null)
        {
        }

        /// <summary>
        /// Returns the object given to the constructor if there was one, otherwise the agenda's. It
        /// returns null only when both are missing.
        /// </summary>
        public SmallBaseObject GetBusinessObject(GetTypeOfEditFormOrBusinessObjectParams param)
        {
            SmallBaseObject result = sdc;
            if (result == null)
                if (this.Agenda != null)
                    result = this.Agenda.GetBusinessObject(param);
            return result;
        }

        public ISeznamProMenu SeznamProMenu
        {
            get { return seznamProMenu; }
        }

        private Type form_type = null;
        /// <summary>
        /// Uses the same fallback as GetBusinessObject: the constructor's form type first, then the
        /// agenda's answer for param.
        /// </summary>
        public Type GetTypeOfEditForm(GetTypeOfEditFormOrBusinessObjectParams param)
        {
            Type result = form_type;
            if (result == null)
                if (this.Agenda != null)
                    result = this.Agenda.GetTypeOfEditForm(param);
            return result;
        }

        /// <summary>
        /// Nine items are created but only seven slots are registered. The two SSWDMS items are
        /// created without being put into the list.
        /// </summary>
        public void AutomatickyVyplnPolozky()
        {
            ItemAdd = new AvItem(MenuItemType.Add, this);
            ItemEdit = new AvItem(MenuItemType.Edit, this);
            ItemDelete = new AvItem(MenuItemType.Delete, this);
            ItemPrint = new AvItem(MenuItemType.Print, this);
            ItemPrintHistory = new AvItem(MenuItemType.PrintHistory, this);
            ItemRefresh = new AvItem(MenuItemType.Refresh, this);
            ItemRefreshCriteria = new AvItem(MenuItemType.RefreshCriteria, this);
            ItemSSWDMSAddDocument = new AvItem(MenuItemType.ItemSSWDMSAddDocument, this);
            ItemSSWDMSPodagenda = new AvItem(MenuItemType.ItemSSWDMSPodagenda, this);
            ItemPrint.JmenoSestavy = Agenda.NazevSestavyObecnehoTisku;
            setStandardMenuItems();
        }

        private void setStandardMenuItems()
        {
            SetItems(new AvSeznamMenu.Item[]  
            { 
                ItemAdd, 
                ItemEdit, 
                ItemDelete, 
                ItemPrint, 
                GetItemPrintHistory(ItemPrint, ItemPrintHistory), 
                ItemRefresh,
                Agenda.Seznam is ITreeViewSeVsemaVlastnostma ? null : ItemRefreshCriteria
            });
        }

        /// <summary>
        /// A non-null row enables delete, edit, print and print history, and a null row disables
        /// them. Agenda.Seznam must implement ISeznamSCudlySeVsemaVlastnostma, or the cast throws.
        /// </summary>
        public void Synchronize(string UID, DataRow dr)
        {
            ISeznamSCudlySeVsemaVlastnostma ico = (ISeznamSCudlySeVsemaVlastnostma)Agenda.Seznam;

            if (dr != null)
            {
                ico.SetEnableOnMenuItem(ItemDelete.ID, true);
                ico.SetEnableOnMenuItem(ItemEdit.ID, true);
                ico.SetEnableOnMenuItem(ItemPrint.ID, true);
                ico.SetEnableOnMenuItem(ItemPrintHistory.ID, true);
            }
            else
            {
                ico.SetEnableOnMenuItem(ItemDelete.ID, false);
                ico.SetEnableOnMenuItem(ItemEdit.ID, false);
                ico.SetEnableOnMenuItem(ItemPrint.ID, false);
                ico.SetEnableOnMenuItem(ItemPrintHistory.ID, false);
            }
        }

        public override void SetItems(AvSeznamMenu.Item[] items)
        {
            base.SetItems(items);
            // Access keys are assigned after the base call, so they see the final item list.
            setMenuItemsAltKeys();            
        }

        /// <summary>
        /// nastavi altKey pro polozky menu
        /// </summary>
        private void setMenuItemsAltKeys()
        {
            // Holds every letter already used as an access key, in both upper and lower case, so
            // later labels avoid it.
            string suppressKeys = "";
            int index = -1;

            // The first pass reserves letters from labels that already carry '&', so items added
            // later never take them.
            foreach (AvSeznamMenu.Item item in Items)
            {
                index = item.Label.IndexOf("&");
                if (index > -1)
                    suppressKeys += item.Label.Substring(index + 1, 1).ToUpper() + item.Label.Substring(index + 1, 1).ToLower();
                index = -1;
            }

            // The second pass marks the remaining labels in list order. Each new key is reserved
            // at once, so two items do not share a letter.
            foreach (AvSeznamMenu.Item item in Items)
            {
                index = item.Label.IndexOf("&");
                if (index < 0)
                {
                    item.Label = getAltKeyString(item.Label, suppressKeys);
                    index = item.Label.IndexOf("&");
                    if (index > -1)
                        suppressKeys += item.Label.Substring(index + 1, 1).ToUpper() + item.Label.Substring(index + 1, 1).ToLower();
                    index = -1;
                }
            }
        }

        string mainMenuSupperssKeys = "svonSVON";

        private string getAltKeyString(string label, string suppressKeys)
        {
            // Czech accented letters are added to the suppressed set, so they are never chosen as
            // a key.
            suppressKeys += "ěščřžýáíéúůŠČŘŽÝÁÍÉÚ";
            string vowels = "aeiouAEIOU";
            string firstLetter = "";
            string[] View = label.Split(new char[] { ' ' });
            int j = 0;
            string L1 = "", L2 = "";

            // Pass 1 tries the first letter of each space-separated word. j tracks that word's
            // start in label. For example, with "Nový záznam" and "svonSVON", 'N' is suppressed,
            // so j = 5 and the result is "Nový &záznam".
            for (int VCountVet = 0; VCountVet < View.Length; VCountVet++)
            {
                if (View[VCountVet].Length > 0)
                {
                    firstLetter = View[VCountVet].Substring(0, 1);
                    if (suppressKeys.IndexOf(firstLetter) < 0)
                    {
                        L1 = j > 0 ? label.Substring(0, j) : "";
                        L2 = j + 1 == label.Length ? "" : label.Substring(j + 1);
                        return L1 + "&" + firstLetter + L2;
                    }
                }
                // Split uses single spaces, so each word plus one separator advances j. Empty
                // words from doubled spaces add just 1.
                j = j + View[VCountVet].Length + 1;
            }

            j = 0;
            // Pass 2 takes the first non-vowel letter anywhere that is not suppressed. For
            // "Obnovit" with "svonSVON", 'O' is suppressed, so 'b' at j = 1 gives "O&bnovit".
            for (int VCountVet = 0; VCountVet < View.Length; VCountVet++)
            {
                for (int VCountPism = 0; VCountPism < View[VCountVet].Length; VCountPism++)
                {
                    if (View[VCountVet].Length > 0)
                    {
                        firstLetter = View[VCountVet].Substring(VCountPism, 1);
                        if (suppressKeys.IndexOf(firstLetter) < 0 && vowels.IndexOf(firstLetter) < 0)
                        {
                            L1 = j > 0 ? label.Substring(0, j) : "";
                            L2 = j + 1 == label.Length ? "" : label.Substring(j + 1);
                            return L1 + "&" + firstLetter + L2;
                        }
                    }
                    j++;
                }
                j++;
            }

            // Pass 3 accepts vowels too. If every character is suppressed, the label is returned
            // without '&'.
            j = 0;
            for (int VCountVet = 0; VCountVet < View.Length; VCountVet++)
            {
                for (int VCountPism = 0; VCountPism < View[VCountVet].Length; VCountPism++)
                {
                    if (View[VCountVet].Length > 0)
                    {
                        firstLetter = View[VCountVet].Substring(VCountPism, 1);
                        if (suppressKeys.IndexOf(firstLetter) < 0)
                        {
                            L1 = j > 0 ? label.Substring(0, j) : "";
                            L2 = j + 1 == label.Length ? "" : label.Substring(j + 1);
                            return L1 + "&" + firstLetter + L2;
                        }
                    }
                    j++;
                }
                j++;
            }

            return label;
        }
    }
}
