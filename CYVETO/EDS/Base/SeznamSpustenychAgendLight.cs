/*
 * Keeps a menu of open agendas under one top-level menu item and maps each item's UID to its
 * agenda definition in a hashtable. ZapojSeDoObehu must run first, because it creates that root
 * item, which every other method walks. AddItem places a child agenda either under a disabled
 * heading built from the second line of its label ("AAA" plus that text) or right after its
 * parent's existing children, and RemoveItem removes the heading once it has no children left. An
 * item counts as selected when its Icon is non-null; SelectItem copies the bitmap from IconTmp,
 * and clicking an item raises OnSelectEvent with its definition. Most docking, visibility and icon
 * members return fixed values and ignore setters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CYVETO.WinControls.Basic;
using CYVETO.MileRio;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Base
{
	[System.ComponentModel.DefaultEvent("OnSelectEvent")]
	public class SeznamSpustenychAgendLight : CYVETO.WinControls.Prizpusobeni.ISeznamSpustenychAgend
    {
		/// <summary>
		/// Null until ZapojSeDoObehu runs, so calling the menu-walking methods earlier dereferences
		/// null.
		/// </summary>
		protected CYVETO.WinControls.Basic.AvMenuItem mnuSeznamAgend;
        private CYVETO.WinControls.Agendy.OtevriSeznamAgendDelegate OtevriSeznamAgend;
        private MileRio.AgendaClickDelegate OnSelectEventHandler;
        private EventHandler ZavriAgenduHandler;
        private EventHandler OnUzProbehloZobrazeniSkryti;
        private EventHandler OnDockChanged;
        /// <summary>
        /// Keys are agenda.ID strings and values are IDefiniceAgendy. Menu item UIDs equal these
        /// keys, which is how clicks and SelectedItems map back to definitions. Heading items with
        /// "AAA" UIDs are never added here.
        /// </summary>
        private System.Collections.Hashtable tableOfItems = new System.Collections.Hashtable();

		public SeznamSpustenychAgendLight()
		{

		}

		#region MileRio.ToolbarEDS.IToolbar Members

		/// <summary>
		/// Always reports Bottom; the setter discards the value.
		/// </summary>
		public System.Windows.Forms.DockStyle Dock
		{
			get
			{
				return System.Windows.Forms.DockStyle.Bottom;
			}
			set
			{
				
			}
		}

		/// <summary>
		/// JeSchovan and the flags below are constants; their setters change nothing.
		/// </summary>
		public bool JeSchovan
		{
			get
			{
                return false;
            }
			set
            {
			}
		}

		public bool JsemCtrlUmistVMDICtrl
		{
			get
			{
                return false;
			}
		}


		public bool JsouZobrazenyVelkeIkony
		{
			get
			{
                return false;
			}
			set
			{
				
			}
		}



		public event CYVETO.WinControls.Agendy.OtevriSeznamAgendDelegate OnOtevriSeznamAgend
		{
			add
			{
                this.OtevriSeznamAgend += value;
			}
			remove
			{
                this.OtevriSeznamAgend -= value;
			}

		}


		public event MileRio.AgendaClickDelegate OnSelectEvent
		{
			add
			{
				this.OnSelectEventHandler += value;
			}
			remove
			{
				this.OnSelectEventHandler -= value;
			}
		}

        /// <summary>
        /// Collects, depth-first in menu order, the UIDs of items whose Icon is set, then looks
        /// each one up in tableOfItems.
        /// </summary>
        public CYVETO.MileRio.IDefiniceAgendy[] SelectedItems
        {
            get
            {
                ArrayList alIDs = new ArrayList();
                projedRekurzivneAVratIDcka(mnuSeznamAgend, ref alIDs, true, false, null);
                IDefiniceAgendy[] retDefAgendy = new IDefiniceAgendy[alIDs.Count];
                int i = 0;
                foreach (string id in alIDs)
                {
                    retDefAgendy[i] = (IDefiniceAgendy)tableOfItems[id];
                    i++;
                }
                return retDefAgendy;
            }
        }

        public bool JeSkryvatelny
        {
            get { return false; }
        }

        public bool JeUmistitelnyNahoreDoleVpravoVlevo
        {
            get { return false; }
        }

        public bool MaVelkemMaleIkony
        {
            get { return false; }
        }
		#endregion

		#region MileRio.ToolbarEDS.IToolbar Members


		/// <summary>
		/// Builds the root item, with '&amp;' giving 'g' as its mnemonic, and registers it in the
		/// MDI container's menu.
		/// </summary>
		public void ZapojSeDoObehu(CYVETO.WinControls.Interfaces.IMainMdiContainer mdi)
		{
			// otevrena agenda
			mnuSeznamAgend = new AvMenuItem();
			mnuSeznamAgend.Text = "Otevřené a&gendy";
			mnuSeznamAgend.UID = "mnuSeznamAgend";

            AvMenuItem miOddelovacek = new AvMenuItem();

			mdi.PrihodItemDoMenu(mnuSeznamAgend);
		}

		public void AddItem(CYVETO.MileRio.IDefiniceAgendy agenda)
		{
            string strParentUIDTmp = ""; //UID nadpisu v zahlavi ve tvaru AAA + nazev
            ArrayList alIDs = new ArrayList();
            try
            {
                // Hashtable.Add throws on a duplicate or null key. Any failure becomes
                // ExModulUzBezi, and because it fires before the menu item exists, the menu is
                // left unchanged.
                tableOfItems.Add(agenda.ID, agenda);
            }
            catch (Exception er)
            {
                throw new MileRio.Exceptions.ExModulUzBezi();
            }

			AvMenuItem agendaItem = new AvMenuItem();
			// A null Icon means not selected; the bitmap waits in IconTmp until SelectItem.
			agendaItem.Icon = null;
            agendaItem.IconTmp = MileRio.IcoManager.NavalBitmapuZIkony(agenda.Picture,16);
			agendaItem.UID = agenda.ID;
            agendaItem.ParentUID = agenda.IDNadrizenaAgenda;
            agendaItem.Click += new EventHandler(menuItem_Select);

            if (agenda.IDNadrizenaAgenda != null)
            {
                // A two-part label means "name\nheading". For example, "A\nB" gives heading UID
                // "AAAB", heading text "B" and item text "A" indented eight spaces.
                string[] arrLabels = agenda.Label.Split('\n');
                // Starts at 1 so the item lands after its heading or parent rather than on it.
                int intPoziceKamvlozit = 1;
                if (arrLabels.Length == 2)
                {
                    strParentUIDTmp = "AAA" + arrLabels[1];
                    agendaItem.ParentUID = strParentUIDTmp;
                    agendaItem.Text = "        " + arrLabels[0];
                    AvMenuItem miNadafka = projedRekurzivneANajdi(this.mnuSeznamAgend, strParentUIDTmp);
                    if (miNadafka == null) //mam nadafku do ktere chci tuhle otevrenou agendu dat jako podagendu, ale neni nikde vidt
                    {
                        AvMenuItem miTarget = new AvMenuItem();
                        miTarget.UID = strParentUIDTmp;
                        miTarget.Text = arrLabels[1];
                        miTarget.Enabled = false;
                        this.mnuSeznamAgend.MenuItems.Add(miTarget);
                        // A new heading is appended at the end, so the item goes directly after
                        // it.
                        intPoziceKamvlozit = miTarget.Owner.Items.IndexOf(miTarget) + 1;
                    }
                    else
                    {
                        // Counts the items already under this heading and inserts after them. For
                        // example, a heading at index 2 with 3 children gives 1 + 3 + 2 = 6.
                        this.projedRekurzivneAVratIDcka(mnuSeznamAgend, ref alIDs, false, false, strParentUIDTmp);
                        intPoziceKamvlozit += alIDs.Count + miNadafka.Owner.Items.IndexOf(miNadafka);
                    }
                }
                else
                {
                    // With a one-line label, the parent agenda must already be in the menu.
                    // Position is the parent's index plus 1 plus the number of items whose
                    // ParentUID is the parent, found anywhere in the tree.
                    AvMenuItem miRodic = this.projedRekurzivneANajdi(mnuSeznamAgend, agenda.IDNadrizenaAgenda);
                    intPoziceKamvlozit += miRodic.Owner.Items.IndexOf(miRodic);
                    agendaItem.Text = "    " + arrLabels[0];
                    this.projedRekurzivneAVratIDcka(mnuSeznamAgend, ref alIDs, false, false, agenda.IDNadrizenaAgenda);
                    intPoziceKamvlozit += alIDs.Count;
                }
                this.mnuSeznamAgend.Add(intPoziceKamvlozit, agendaItem);
            }
            else
            {
                // Top-level agendas go to index 0, so the newest appears first.
                agendaItem.Text = agenda.Label;
                this.mnuSeznamAgend.Add(0, agendaItem);
            }
		}

		/// <summary>
		/// Ignores the separator UID and turns the special UID into OtevriSeznamAgend. Any other
		/// UID is looked up in tableOfItems and passed with its ID to OnSelectEvent.
		/// </summary>
		private void menuItem_Select(object sender, EventArgs e)
		{
            if (((AvMenuItem)sender).UID != "aTedToPekneOddelime")
            {
                if (((AvMenuItem)sender).UID == "chciOtevritAeznamAgend")
                {
                    if (this.OtevriSeznamAgend != null)
                        this.OtevriSeznamAgend();
                }
                else
                {
                    CYVETO.MileRio.IDefiniceAgendy sa = (CYVETO.MileRio.IDefiniceAgendy)tableOfItems[((AvMenuItem)sender).UID];
                    if (OnSelectEventHandler != null)
                        OnSelectEventHandler(sa.ID, sa);
                }
            }
		}


		public void RemoveItem(string uid)
		{
            ArrayList alIDs = new ArrayList();
            // Reads the label before the table entry is removed, because the heading UID is
            // derived from it.
            string strLabel = ((IDefiniceAgendy)this.tableOfItems[uid]).Label;
            string[] arrLabels = strLabel.Split('\n');

            // Removes only from the root's direct children.
            this.mnuSeznamAgend.MenuItems.Remove(projedRekurzivneANajdi(this.mnuSeznamAgend, uid));

            if (arrLabels.Length == 2)
            {   
                // If no remaining item has this heading as ParentUID, the heading is removed too.
                projedRekurzivneAVratIDcka(mnuSeznamAgend, ref alIDs, false, false, "AAA" + arrLabels[1]);
                if (alIDs.Count == 0) //uz nezbyly zadne jiny
                    this.mnuSeznamAgend.MenuItems.Remove(projedRekurzivneANajdi(this.mnuSeznamAgend, "AAA" + arrLabels[1]));
            }
            this.tableOfItems.Remove(uid);
        }

        /// <summary>
        /// Depth-first search that returns the first item with a matching UID, or null. It skips
        /// the special list-opening item and its subtree. Once a match is found deeper, later
        /// siblings are no longer searched recursively.
        /// </summary>
        private AvMenuItem projedRekurzivneANajdi(AvMenuItem mi, string uid)
        {
            AvMenuItem miRet = null;
            foreach (AvMenuItem miItem in mi.MenuItems)
            {
                if (miItem.UID != "chciOtevritAeznamAgend")
                {
                    if (miItem.UID == uid)
                    {
                        miRet = miItem;
                        break;
                    }
                    else if (miRet == null && (miItem.MenuItems != null && miItem.MenuItems.Count > 0))
                        miRet = this.projedRekurzivneANajdi(miItem, uid);
                }
            }
            return miRet;
        }

        /// <summary>
        /// Appends UIDs depth-first, skipping the two special UIDs and their subtrees. With an
        /// empty or null parentID it collects every item, or only those with Icon set when
        /// jenVybrane is true, and odoznacOznacene clears the Icon of each collected item. With a
        /// parentID it collects only items whose ParentUID matches, and the two flags have no
        /// effect.
        /// </summary>
        private void projedRekurzivneAVratIDcka(AvMenuItem mi, ref ArrayList alIDs, bool jenVybrane,bool odoznacOznacene, string parentID)
        {
            foreach (AvMenuItem miItem in mi.MenuItems)
            {
                if (miItem.UID != "chciOtevritAeznamAgend" && miItem.UID != "aTedToPekneOddelime")
                {
                    if (parentID == null || parentID == "")
                    {
                        if (jenVybrane == false || miItem.Icon != null)
                        {
                            alIDs.Add(miItem.UID);
                            if (odoznacOznacene == true)
                                miItem.Icon = null; //vic nez 1 otevrena nema nebude nikdy
                        }
                    }
                    else
                    {
                        if (miItem.ParentUID == parentID)
                            alIDs.Add(miItem.UID);
                    }
                    if (miItem.MenuItems != null && miItem.MenuItems.Count > 0)
                        this.projedRekurzivneAVratIDcka(miItem, ref alIDs, jenVybrane, odoznacOznacene, parentID);
                }
            }
        }

        public void SelectItem(string uid, bool odznacOstatni)
		{
            ArrayList alIDs = new ArrayList();
            // With odznacOstatni true, every currently selected item loses its mark first, so the
            // target ends up the only one selected.
            projedRekurzivneAVratIDcka(this.mnuSeznamAgend, ref alIDs, true, odznacOstatni, null);

            AvMenuItem mi = projedRekurzivneANajdi(mnuSeznamAgend, uid);
            // The target UID must be in the menu; otherwise mi is null.
            mi.Icon = (System.Drawing.Image)mi.IconTmp;        
		}

		public void UnSelectItem(string uid)
		{
            AvMenuItem mi = projedRekurzivneANajdi(this.mnuSeznamAgend, uid);
            // Clears only this item's mark; other selections stay.
            mi.Icon = null;
		}
  
        /// <summary>
        /// Returns the menu-order UIDs without heading entries, using two passes: one to size the
        /// array and one to fill it. For example, [AAAB, x, y] gives a count of 2 and the result
        /// {x, y}.
        /// </summary>
        public string[] VratIDSerazenychAgend()
        {
            ArrayList alIDCka = new ArrayList();
            projedRekurzivneAVratIDcka(mnuSeznamAgend, ref alIDCka, false, false, null);
            int pocetPodlozek = 0;
            string strTmp;
            foreach (object obj in alIDCka)
            {
                strTmp = (string)obj;
                if (!strTmp.StartsWith("AAA"))
                    pocetPodlozek++;
            }
            string[] retList = new string[pocetPodlozek];
            pocetPodlozek = 0;
            foreach (object obj in alIDCka)
            {
                strTmp = (string)obj;
                if (!strTmp.StartsWith("AAA"))
                {
                    retList[pocetPodlozek] = (string)strTmp;
                    pocetPodlozek++;
                }
            }
            return retList;
        }

        public void NastavNacitaniProAgendu(string uid, bool probihaNacitaniDat)
        {
            AvMenuItem mi = projedRekurzivneANajdi(mnuSeznamAgend, uid);
            // ProbihaAkce shows a loading note on the item while data loads; null removes it.
            if(probihaNacitaniDat)
	            mi.ProbihaAkce = "probíhá načítání dat";
            else
                 mi.ProbihaAkce = null;
        }
		#endregion

		#region MileRio.ToolbarEDS.IToolbar Members


		/// <summary>
		/// Does nothing, and the same holds for AgendaJeHotova, NastavDefault and SkryjSe.
		/// </summary>
		public void ZobrazSe()
		{

		}

		#endregion

		#region MileRio.ToolbarEDS.IToolbar Members

		public void AgendaJeHotova(string uid)
		{
			
		}

		#endregion



		#region MileRio.ToolbarEDS.IToolbar Members

		public void NastavDefault()
		{
			
		}

		/// <summary>
		/// Always reports visible; the setter discards the value.
		/// </summary>
		public bool Visible
		{
			get
			{
				return true;
			}
			set
			{
                
			}
		}

		#endregion
        public void SkryjSe()
        {

        }

		#region MileRio.ToolbarEDS.IToolbar Members

		/// <summary>
		/// This event and the two below only store handlers in their private delegate fields.
		/// </summary>
		public event EventHandler ZavriAgendu
		{
			add
			{
				this.ZavriAgenduHandler+=value;
			}
			remove
			{
				this.ZavriAgenduHandler-=value;
			}
		}


		public event EventHandler ProbehloZobrazeniSkryti
		{
			add
			{
				this.OnUzProbehloZobrazeniSkryti += value;
			}
			remove
			{
				this.OnUzProbehloZobrazeniSkryti -= value;
			}
		}


		public event EventHandler DockChanged
		{
			add
			{
				this.OnDockChanged += value;
			}
			remove
			{
				this.OnDockChanged -= value;
			}
		}


		#endregion
	}
}
