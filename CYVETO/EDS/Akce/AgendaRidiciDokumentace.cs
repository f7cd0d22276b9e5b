/*
 * Runs a list agenda of control documentation records. GetAdditionalParams supplies the project
 * letter filter, and GetMenu fills two lists of predecessor type ids from type link rows.
 * SynchronizeNonCommonItems reads those lists and the selected row's columns to enable or disable
 * menu items. The click handlers open entry forms, print reports, or run database checks before a
 * further document or a final evaluation can be issued. The idObjektu field is shared state: it
 * decides whether the agenda acts as a sub-agenda and is the project id the checks use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Controls;
using CYVETO.MileRio; 
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Report;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Agendy;
using CYVETO.Prizpusobeni;
using CYVETO.Sestavy;


namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Summary description for AgendaRidiciDokumentace.
    /// </summary>
    public class AgendaRidiciDokumentace : AgendaRidiciDokumentaceGen
    {
        #region Agenda Constructors

        /// <summary>
        /// Konstruktor pro real agendu
        /// </summary>
        /// <param name="agenda">Definice agendy</param>
        public AgendaRidiciDokumentace(IDefiniceAgendy agenda)
            : base(agenda)
        {
            // Marks an agenda built from a definition as top-level, but GetMenu later overwrites
            // podAgenda with whether idObjektu is non-empty.
            podAgenda = false;
            
        }



        /// <summary>
        /// Constructor for podagenda.
        /// </summary>
        /// <param name="nadAgenda">Rodičovská agenda</param>
        /// <param name="addp">Rozšiřující parametry</param>
        /// <param name="IDAgendy">ID agendy</param>
        /// <param name="idForXML">Cesta zdrojových xml souborů agendy</param>
        /// <param name="nadpisNadAgendou">Nadpis nad agendou</param>
        public AgendaRidiciDokumentace(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
            : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
        {
        }

        #endregion

        #region Properties

        public string VR;

        public string CR;
        
        /// <summary>
        /// Backing field for EProjektUcastnik_id; in this class it is read and written only through
        /// that property.
        /// </summary>
        private string eProjektUcastnik_id;
        /// <summary>
        /// The initial true is what the sub-agenda constructor and the NoInitializeEnum constructor
        /// keep. The definition constructor sets false, and GetMenu replaces the value in every
        /// case.
        /// </summary>
        public bool podAgenda = true;
        /// <summary>
        /// Project id the agenda is bound to, with empty meaning none. It is passed to the checks
        /// for issuing further documentation and final evaluation. A top-level agenda overwrites it
        /// from the selected row when the approval date item is clicked.
        /// </summary>
        private string idObjektu = "";

        /// <summary>
        /// These two codes are the only ones projektVyhodnoceni accepts, and
        /// moznoSpustitZaverecneVyhodnoceni puts both into its successor filter.
        /// </summary>
        private string _EA8 = "EA8";
        private string _EP8 = "EP8";

        /// <summary>
        /// Filled only in GetMenu, from link rows whose dotace is "A" (here) or "P" (below), with
        /// no duplicates and never cleared. SynchronizeNonCommonItems enables the EX ANTE or EX
        /// POST item when the selected row's project type id is in the matching list.
        /// </summary>
        private List<string> _list_dotaceA = new List<string>();
        private List<string> _list_dotaceP = new List<string>();

        #endregion Properties

        /// <summary>
        /// Metoda, která je volána na začátku agendy, umožňuje přidat další filtrovací parametry.
        /// </summary>
        /// <returns>Filtrovací parametry</returns>
        public override Hashtable GetAdditionalParams()
        {
            // Returns a single entry, projektEDS, whose value is "E" unless the application
            // identifier is SocialniSluzbyCZ, in which case it is "S".
            Hashtable add_parametry = new Hashtable();
            string Projekt = "E";
            if (CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.SocialniSluzbyCZ)
                Projekt = "S";
            add_parametry.Add("projektEDS", Projekt);
            if (CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.SocialniSluzbyCZ)
                Projekt = "S";
            return add_parametry;
        }


        /// <summary>
        /// Metoda pro inicializaci menu.
        /// </summary>
        /// <returns>Instance menu s preinicializovanymi polozkami.</returns>
        protected override CYVETOObecneMenu GetMenu()
        {
            // A non-empty idObjektu makes this a sub-agenda. That flag decides below whether the
            // base menu items are replaced.
            podAgenda = !String.IsNullOrEmpty(idObjektu);

            // Loads type link rows with a filter that excludes dotace 'K'. Each row supplies a
            // predecessor type id and a financing kind.
            DataTable tbl = cBaseDataCommunication.VratTabulkuZSQL("_eKodyTypuProjektuVazbaDD", Session.Current.ID, " T.dotace <> 'K' ");
            String eKodTypuProjektu;
            foreach (DataRow dr in tbl.Rows)
            {
                eKodTypuProjektu = dr["eKodyTypuProjektu_ID_pred"].ToString();
                // Rows with an empty predecessor id are ignored. Because of the upper-casing, "a"
                // and "A" both land in list A, and kinds other than A and P are dropped.
                if (!String.IsNullOrEmpty(eKodTypuProjektu))
                {
                    switch (dr["dotace"].ToString().ToUpper())
                    {
                        case "A":
                            // The Contains check keeps repeated GetMenu calls from adding an id
                            // twice, since the list is a field that persists between calls.
                            if (!_list_dotaceA.Contains(eKodTypuProjektu))
                            {
                                _list_dotaceA.Add(eKodTypuProjektu);
                            }
                            break;

                        case "P":
                            if (!_list_dotaceP.Contains(eKodTypuProjektu))
                            {
                                _list_dotaceP.Add(eKodTypuProjektu);
                            }
                            break;
                    }
                }
            }


            CYVETOObecneMenu menu = base.GetMenu();
            // A top-level agenda gets this fixed set of eight items in place of the base items,
            // while a sub-agenda keeps the base menu unchanged.
            if (!podAgenda)
                menu.SetItems(new CYVETOObecneMenu.Item[] { itemVyplnitCisloJednaci, itemVyplnitCisloMF, itemVyplnitDatumSchvaleni, itemVyplnitDatumMF, itemTiskDokumentu, menu.ItemPrint, menu.ItemRefresh, menu.ItemRefreshCriteria });
            return menu;
        }


        /// <summary>
        /// Zajišťuje synchronizaci, která závisí na zvoleném vybraném záznamu.
        /// </summary>
        /// <param name="UID">ID vybraného záznamu</param>
        /// <param name="dr">Řádek</param>
        protected override void SynchronizeNonCommonItems(string UID, DataRow dr)
        {
            // When no row is selected (dr is null), no menu state is touched at all.
            if (dr != null)
            {
                // eds is true for SocialniSluzbyCZ and is applied after every other setting, so it
                // can switch EX POST off after the list check enabled it.
                bool eds = CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.SocialniSluzbyCZ;
                if (dr != null)
                {
                    // Each b flag is true when its column is empty. For example, bDatumSchvaleni
                    // true means the record has no approval date yet.
                    bool bDatumSchvaleni = String.IsNullOrEmpty(dr["datumSchvaleni"].ToString());
                    bool bCisloJednaci = String.IsNullOrEmpty(dr["cisloJednaci"].ToString());
                    bool bIsProjektVyhodnoceni = projektVyhodnoceni(dr["kodTypProjektu_Projekt"].ToString());
                    string _eKodyTypuProjektu_id_projekt = dr["eKodyTypuProjektu_id_projekt"].ToString();
                    bool bIsIndividualni = dr["individualni"].ToString().Equals("A", StringComparison.OrdinalIgnoreCase);
                    bool bDatumSchvaleniMF = String.IsNullOrEmpty(dr["datumSchvaleniMF"].ToString());
                    bool bCisloMF = String.IsNullOrEmpty(dr["cisloMF"].ToString());

                    AvMenu.SetEnableOnMenuItem(this.ID, "TISK", true);
                    AvMenu.SetEnableOnMenuItem(this.ID, itemTiskDokumentu.ID, true);
                    // Delete stays enabled only while the approval date is empty, so an approved
                    // record cannot be deleted from this menu.
                    AvMenu.SetEnableOnMenuItem(this.ID, "DELETE", bDatumSchvaleni);
                    // Example: if GetMenu saw a link row with predecessor id 12 and dotace "A", a
                    // selected row whose eKodyTypuProjektu_id_projekt is "12" enables EX ANTE.
                    AvMenu.SetEnableOnMenuItem(this.ID, itemRD_EX_ANTE.ID, _list_dotaceA.Contains(_eKodyTypuProjektu_id_projekt));
                    AvMenu.SetEnableOnMenuItem(this.ID, itemRD_EX_POST.ID, _list_dotaceP.Contains(_eKodyTypuProjektu_id_projekt));

                    // Individual rows ("A", case-insensitive) follow a chain. The reference number
                    // can be entered while unapproved, and the approval date only once the
                    // reference number, MF number and MF date are all filled and the date is still
                    // empty. The MF number is allowed while the MF date is empty, and the MF date
                    // once the MF number exists. Other rows never get the MF items, and their
                    // approval date needs only the reference number.
                    if (bIsIndividualni)
                    {
                        AvMenu.SetEnableOnMenuItem(this.ID, itemVyplnitCisloJednaci.ID, bDatumSchvaleni);
                        AvMenu.SetEnableOnMenuItem(this.ID, itemVyplnitDatumSchvaleni.ID, !bCisloJednaci && !bCisloMF && !bDatumSchvaleniMF && bDatumSchvaleni);
                        AvMenu.SetEnableOnMenuItem(this.ID, itemVyplnitCisloMF.ID, bDatumSchvaleniMF);
                        AvMenu.SetEnableOnMenuItem(this.ID, itemVyplnitDatumMF.ID, !bCisloMF && bDatumSchvaleniMF);
                    }
                    else
                    {
                        AvMenu.SetEnableOnMenuItem(this.ID, itemVyplnitCisloJednaci.ID, bDatumSchvaleni);
                        AvMenu.SetEnableOnMenuItem(this.ID, itemVyplnitDatumSchvaleni.ID, !bCisloJednaci && bDatumSchvaleni);
                        AvMenu.SetEnableOnMenuItem(this.ID, itemVyplnitCisloMF.ID, false);
                        AvMenu.SetEnableOnMenuItem(this.ID, itemVyplnitDatumMF.ID, false);
                    }

                    // For the two evaluation type codes this overrides the earlier enabling and
                    // switches off all three issuing items.
                    if (bIsProjektVyhodnoceni)
                    {
                        AvMenu.SetEnableOnMenuItem(this.ID, itemRD_EX_ANTE.ID, false);
                        AvMenu.SetEnableOnMenuItem(this.ID, itemRD_EX_POST.ID, false);
                        AvMenu.SetEnableOnMenuItem(this.ID, itemRD_Zaverecne_vyhodnoceni.ID, false);
                    }
                }
                else
                {
                    AvMenu.SetEnableOnMenuItem(this.ID, itemVyplnitCisloJednaci.ID, false);
                    AvMenu.SetEnableOnMenuItem(this.ID, itemVyplnitDatumSchvaleni.ID, false);
                    AvMenu.SetEnableOnMenuItem(this.ID, "TISK", false);
                    AvMenu.SetEnableOnMenuItem(this.ID, itemTiskDokumentu.ID, false);
                    AvMenu.SetEnableOnMenuItem(this.ID, "DELETE", false);
                }

                if (eds)
                {
                    AvMenu.SetEnableOnMenuItem(this.ID, itemRD_EX_POST.ID, false);
                }
            }
        }

        /// <summary>
        /// Metoda, ve které jsou nadefinovány sloupce a jejich popisky.
        /// </summary>
        /// <returns>Dictionary</returns>
        protected override Dictionary<string, string> GetColumnMapping()
        {
            // Adds captions to the base mapping. Dictionary.Add throws ArgumentException if the
            // base already holds one of these keys.
            Dictionary<string, string> colMapping = base.GetColumnMapping();
            colMapping.Add("popis", "Typ dokumentu");
            colMapping.Add("dotaceLong", "Typ financování");
            colMapping.Add("identifikacniCisloEDS", "Identifikační číslo");
            colMapping.Add("program", "Program");
            colMapping.Add("titul", "Titul");
            colMapping.Add("subtitul", "Subtitul");
            colMapping.Add("cisloMF", "Číslo jednací MF");
            colMapping.Add("datumSchvaleniMF", "Datum schválení MF");
            return colMapping;
        }

        /// <summary>
        /// Metoda, ve které jsou nadefinovány sloupce, 
        /// aktuálně využíváno k počítaným sloupcům, aby se mohly správně nastavit Sortings na sloupci v gridu
        /// </summary>
        protected override void SetSQLColumnMapping()
        {
            // Maps grid column names to SQL expressions so that sorting a column, including a
            // computed one, sorts by the expression given here.
            base.SetSQLColumnMappingGrid("rok", "RD.[rok]");
            // dotaceLong is shown as the result of dbo.fnc_nazevZkratky over TP.[dotace], so it
            // sorts by that text rather than by the raw code.
            base.SetSQLColumnMappingGrid("dotaceLong", "dbo.fnc_nazevZkratky('isp_eKodyTypuProjektu', 'dotace', TP.[dotace])");
            base.SetSQLColumnMappingGrid("vypracoval", "RD.[vypracoval]");
            base.SetSQLColumnMappingGrid("popis", "TP.popis");
            base.SetSQLColumnMappingGrid("program", "TPR.[kod]");
            base.SetSQLColumnMappingGrid("titul", "TT.[kod]");
            base.SetSQLColumnMappingGrid("subtitul", "TS.[kod]");
            base.SetSQLColumnMappingGrid("cisloMF", "RDS.[cisloMF]");
            // The grid column datumSchvaleniMF takes its data from the differently named
            // RDS.[datumSchvaleni].
            base.SetSQLColumnMappingGrid("datumSchvaleniMF", "RDS.[datumSchvaleni]");
        }

        //Spuštění akce pro vložení nového záznamu
        #region BASE EVENTS
        protected override void itemRD_EX_ANTE_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The base handler runs first, then the issuing check is run with kind "A".
            base.itemRD_EX_ANTE_OnItemClick(sender, e);
            addRidiciDokumentaci("A");
        }

        protected override void itemRD_EX_POST_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            base.itemRD_EX_POST_OnItemClick(sender, e);
            // Same as the EX ANTE handler, but passes kind "P".
            addRidiciDokumentaci("P");
        }

        protected override void itemRD_Zaverecne_vyhodnoceni_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            base.itemRD_Zaverecne_vyhodnoceni_OnItemClick(sender, e);

            string _eRidiciDokumentace_id = "";
            // First requires that the project's last document allows another one, then runs the
            // final evaluation checks. Each check shows its own message on failure, and both hand
            // back ids through ref.
            if (moznoZadatDalsiRidiciDokumentaci(idObjektu, ref _eRidiciDokumentace_id))
            {
                string _eKodyTypuProjektu_id_ZV = "";
                if (moznoSpustitZaverecneVyhodnoceni(idObjektu, ref _eKodyTypuProjektu_id_ZV))
                {
                }
            }
        }
        protected override void itemTiskDokumentu_OnItemClick(object sender, CancelEventArgs e)
        {
            base.itemTiskDokumentu_OnItemClick(sender, e);
            // A CurrentRowNumber of -1 means no row is selected, and the click does nothing; the
            // other handlers use the same guard.
            if (((ISeznamProMenu)this.gridProZobrazeniDat).CurrentRowNumber > -1)
            {
                DataSet dst = null;
                bool _vyhodnoceni = true;
                string kodTypuProjektu = ((ISeznamProMenu)this.gridProZobrazeniDat).CurrentDataRow["kodTypProjektu"].ToString();
                string eProjekt_id = ((ISeznamProMenu)this.gridProZobrazeniDat).CurrentDataRow["eProjekt_id"].ToString();
                Hashtable addp = new Hashtable();
                // The report data store is filtered by the selected record's id under the key
                // idObjektu, not by the idObjektu field.
                addp.Add("idObjektu", ((ISeznamProMenu)this.gridProZobrazeniDat).CurrentDataRow["id"].ToString());
                // An evaluation type picks the hodnoceni data store, and _vyhodnoceni true makes
                // tiskDokumentu use RD_Hodnoceni.rpt. Any other type pairs the bez hodnoceni store
                // with RD_BezHodnoceni.rpt.
                if (projektVyhodnoceni(kodTypuProjektu))
                {
                    dst = cBaseDataCommunication.VratDataSetZSQL("_eRidiciDokumentaceTiskHodnoceniRPT", Session.Current.ID, null, addp);
                    _vyhodnoceni = true;
                }
                else
                {
                    dst = cBaseDataCommunication.VratDataSetZSQL("_eRidiciDokumentaceTiskBezHodnoceniRPT", Session.Current.ID, null, addp);
                    _vyhodnoceni = false;
                }

                // nahled false reaches the report as the formula value "N".
                tiskDokumentu(dst, false, _vyhodnoceni);
            }
        }

        protected override void itemVyplnitCisloJednaci_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            base.itemVyplnitCisloJednaci_OnItemClick(sender, e);
            if (((ISeznamProMenu)this.gridProZobrazeniDat).CurrentRowNumber > -1)
            {
                // Opens the edit form loaded with the selected row's id and the row itself, with
                // the grid given as its RefreshObject.
                frmRidiciDokumentaceCisloJednaci cisloJednaci = new frmRidiciDokumentaceCisloJednaci(this);
                cisloJednaci.ItemType = MenuItemType.Edit;
                cisloJednaci.RefreshObject = this.gridProZobrazeniDat; 
                cisloJednaci.Nacti(((ISeznamProMenu)this.gridProZobrazeniDat).CurrentDataRow["id"].ToString(), ((ISeznamProMenu)this.gridProZobrazeniDat).CurrentDataRow);
                cisloJednaci.ShowAsForm(this);
                
            }
        }

        protected override void itemVyplnitCisloMF_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            base.itemVyplnitCisloMF_OnItemClick(sender, e);
            if (((ISeznamProMenu)this.gridProZobrazeniDat).CurrentRowNumber > -1)
            {
                // The MF number form opens only for individual rows that have an MF consent id.
                // Otherwise a message names which condition was not met.
                if (((ISeznamProMenu)this.gridProZobrazeniDat).CurrentDataRow["individualni"].ToString().Equals("A",StringComparison.OrdinalIgnoreCase))
                {
                    if (!String.IsNullOrEmpty(((ISeznamProMenu)this.gridProZobrazeniDat).CurrentDataRow["eRidiciDokumentaceSouhlasMF_id"].ToString()))
                    {
                        frmRidiciDokumentaceCisloMF cisloMF = new frmRidiciDokumentaceCisloMF(this);
                        cisloMF.ItemType = MenuItemType.Edit;
                        cisloMF.RefreshObject = this.gridProZobrazeniDat;
                        cisloMF.Nacti(((ISeznamProMenu)this.gridProZobrazeniDat).CurrentDataRow["id"].ToString(), ((ISeznamProMenu)this.gridProZobrazeniDat).CurrentDataRow);
                        cisloMF.ShowAsForm(this);

                    }
                    else
                    {
                        AvMessageBox.Show("Tato řídící dokumentace nemá vyplněný souhlas MF.");
                    }
                }
                else
                {
                    AvMessageBox.Show("Tento coSeExportuje není individuální.");
                }
            }
        }

        protected override void itemVyplnitDatumMF_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            base.itemVyplnitDatumMF_OnItemClick(sender, e);
            if (((ISeznamProMenu)this.gridProZobrazeniDat).CurrentRowNumber > -1)
            {
                if (((ISeznamProMenu)this.gridProZobrazeniDat).CurrentDataRow["individualni"].ToString().Equals("A", StringComparison.OrdinalIgnoreCase))
                {
                    if (!String.IsNullOrEmpty(((ISeznamProMenu)this.gridProZobrazeniDat).CurrentDataRow["eRidiciDokumentaceSouhlasMF_id"].ToString()))
                    {
                        // Unlike the MF number form, this form is loaded with the row alone, and
                        // neither ItemType nor RefreshObject is set.
                        frmRidiciDokumentaceDatumMF datumMF = new frmRidiciDokumentaceDatumMF(this);
                        datumMF.Nacti(((ISeznamProMenu)this.gridProZobrazeniDat).CurrentDataRow);
                        datumMF.ShowAsForm(this);
                    }
                    else
                    {
                        AvMessageBox.Show("Tato řídící dokumentace nemá vyplněný souhlas MF.");
                    }
                }
                else
                {
                    AvMessageBox.Show("Tento coSeExportuje není individuální.");
                }
            }
        }

        /// <summary>
        /// Kontrola možnosti vyplnění posledního dne připomínkového řízení na řídící dokumentaci 
        /// a nastavení formuláře pro vyplnění
        /// </summary>
        protected override void itemVyplnitDatumSchvaleni_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            base.itemVyplnitDatumSchvaleni_OnItemClick(sender, e);
            if (((ISeznamProMenu)this.gridProZobrazeniDat).CurrentRowNumber > -1)
            {
                // In a top-level agenda, idObjektu takes the selected row's project id before the
                // form is created with this agenda. A sub-agenda keeps its bound project.
                if (!podAgenda)
                {
                    idObjektu = ((ISeznamProMenu)this.gridProZobrazeniDat).CurrentDataRow["eProjekt_id"].ToString();
                }
                // Checks the row's project against the row's type id; if refused, the message
                // includes the row's type code.
                if (moznoVyplnitDatumSchvaleni(((ISeznamProMenu)this.gridProZobrazeniDat).CurrentDataRow["eProjekt_id"].ToString(), ((ISeznamProMenu)this.gridProZobrazeniDat).CurrentDataRow["eKodyTypuProjektu_id"].ToString()))
                {
                    frmRidiciDokumentaceDatumHodnoceni datumHodnoceni = new frmRidiciDokumentaceDatumHodnoceni(this);
                    datumHodnoceni.ShowAsForm(this);
                }
                else
                {
                    AvMessageBox.Show(String.Format("Pro tento coSeExportuje nelze schválit řídící dokumentaci typu {0}.", ((ISeznamProMenu)this.gridProZobrazeniDat).CurrentDataRow["kodTypProjektu"].ToString()));
                }
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Id z tabulky eProjektUcastnik pro auto sign račního změr. řízení
        /// </summary>
        public string EProjektUcastnik_id
        {
            get { return eProjektUcastnik_id; }
            set { eProjektUcastnik_id = value; }
        }

        /// <summary>
        /// Setting a non-empty value before GetMenu runs makes the agenda behave as a sub-agenda.
        /// </summary>
        public string IdObjektu
        {
            get { return idObjektu; }
            set { idObjektu = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Kontrola možnosti vyplnění datumu schválení na řídící dokumentaci
        /// </summary>
        /// <param name="_eProjekt_id">Id žádosti</param>
        /// <param name="_kodyTypuProjektu_id_RD">Typ řídící dokumentace</param>
        /// <returns>Volba Ano/Ne</returns>
        private bool moznoVyplnitDatumSchvaleni(string _eProjekt_id, string _kodyTypuProjektu_id_RD)
        {
            bool _vysledek = false;
            //Kontrola, zda aktuální řídící dokumentace může navazovat na předešlou dokumentaci
            string _where = string.Format(" HL.[eKodyTypuProjektu_ID_pred] = '{0}' and HL.[eKodyTypuProjektu_ID_post] = '{1}'", this.VratEKodyTypuProjektu_id(_eProjekt_id), _kodyTypuProjektu_id_RD);
            if (CYVETODataCommunication.GetResultRowCountFromDataStore("_eKodyTypuProjektuVazba", Session.Current.ID, _where, null) > 0)
                _vysledek = true;
            //Kontrola, zda se nejedná o projekt
            if (_eProjekt_id == _kodyTypuProjektu_id_RD)
                _vysledek = true;
            return _vysledek;
        }

        public bool projektVyhodnoceni(string typProjektu)
        {
            bool _vysledek = false;
            // Compares by ordinal string equality, so null or differently cased codes return
            // false.
            if (typProjektu == _EA8 || typProjektu == _EP8)
                _vysledek = true;
            return _vysledek;
        }

        /// <summary>
        /// Kontrola možnosti spuštění závěrečného vyhodnocení na projektu 
        /// </summary>
        /// <param name="_eProjekt_id">Id žádosti</param>
        /// <param name="_eKodyTypuProjektu_id_ZV">Typ závěrečného vyhodnocení</param>
        /// <returns>Volba Ano/Ne</returns>
        private bool moznoSpustitZaverecneVyhodnoceni(string _eProjekt_id, ref string _eKodyTypuProjektu_id_ZV)
        {
            bool _vysledek = false;

            //Kontrola, zda aktuální řídící dokumentace může navazovat na závěřečné vyhodnocení - zde se řeší doplnění ID závěrečného vyhodnocení
            string _where = string.Format(" HL.[eKodyTypuProjektu_ID_pred] = '{0}' and KTPPOST.[kodTypProjektu] in ('{1}', '{2}')", this.VratEKodyTypuProjektu_id(_eProjekt_id), _EA8, _EP8);
            DataTable dtID = cBaseDataCommunication.VratTabulkuZSQL("_eKodyTypuProjektuVazbaAgenda", Session.Current.ID, _where, null);
            if (dtID.Rows.Count > 0)
            {
                _vysledek = true;
                _eKodyTypuProjektu_id_ZV = dtID.Rows[0]["eKodyTypuProjektu_ID_post"].ToString();
            }
            else
            {
                AvMessageBox.Show("Pro vydání závěrečného vyhodnocení není projekt v požadovaném typu.");
            }

            Hashtable addp = new Hashtable();
            // The bilance checks are keyed by idObjektu rather than by _eProjekt_id; the only
            // caller passes idObjektu, so both hold the same value.
            addp.Add("eProjekt_id", idObjektu);

            //Kontrola, zda v bilanci nejsou vyplněny částky
            if (_vysledek)
            {
                DataTable dtKontrolaBilance = cBaseDataCommunication.VratTabulkuZSQL("_eBilanceRokyRD_ZaverecneVyhodnoceni", Session.Current.ID, null, addp);
                // Any returned row blocks the evaluation, and the message reports that row's
                // rokPorovnani as the year from which amounts are filled.
                if (dtKontrolaBilance.Rows.Count > 0)
                {
                    _vysledek = false;
                    AvMessageBox.Show(String.Format("V bilanci máte vyplněné částky pro rok {0} a výše.", dtKontrolaBilance.Rows[0]["rokPorovnani"].ToString()));
                }
            }

            //Kontrola, zda je celková skutečnost projektu by nulová
            if (_vysledek)
            {
                DataTable dtKontrola = cBaseDataCommunication.VratTabulkuZSQL("_eBilanceSkutecnostProjektu_ZaverecneVyhodnoceni", Session.Current.ID, null, addp);
                if (dtKontrola.Rows.Count > 0)
                {
                    // Any returned row only warns. Continuing needs an explicit Yes, because the
                    // default button is the second one, No.
                    _vysledek = AvMessageBox.Show("Ve finanční bilanci je celková skutečnost projektu s nulovými hodnotami.\r\n\r\nI přesto si přejete pokračovat?",
                                                  "Varování", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                }
            }

            return _vysledek;
        }

        public void tiskDokumentu(DataSet ds, bool nahled, bool vyhodnoceni)
        {
            // Builds a report definition for the current session, user and machine name, with no
            // filter or sort and landscape paper.
            CYVETO.Sestavy.DefiniceSestavy def = new CYVETO.Sestavy.DefiniceSestavy(Session.Current.ID,
                     Session.Current.CUzivatel_id, System.Environment.MachineName);

            def.HaveFilter = false;
            def.HaveSort = false;
            def.HaveReport = true;
            def.GeneralTemplate = false;
            def.ReportPaperOrientation = ReportUtility.ReportPaperOrientations.Landscape;
            def.PathRpt = vyhodnoceni ? @"EDS\Formulare\RD_Hodnoceni.rpt" : @"EDS\Formulare\RD_BezHodnoceni.rpt";

            Hashtable add = new Hashtable();
            // The preview flag reaches the report as the formula field nahled, with the value "A"
            // or "N".
            add.Add("nahled", nahled ? "A" : "N");
            def.FormulaFields = add;            
            ShowReport.ReportGrid(this, def, ds, null);
        }

        public string VratEKodyTypuProjektu_id(string _eProjekt_id)
        {
            //Získání číselníku aktuálního typu žádosti
            cProjekt _projekt = new cProjekt(Session.Current.ID);
            // Loads the whole project with ClientLoad on every call and returns its type id as a
            // string. Both check methods call this once per check.
            _projekt = (cProjekt)_projekt.ClientLoad(_eProjekt_id);
            return _projekt.EKodyTypuProjektu_id.ToString();
        }

        private void addRidiciDokumentaci(string _dotace)
        {
            // Errors from the database checks are reported through CYVETOErrors instead of
            // escaping the menu click handler.
            try
            {
                string _eRidiciDokumentace_id = "";
                if (moznoZadatDalsiRidiciDokumentaci(idObjektu, ref _eRidiciDokumentace_id))
                {
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        private bool moznoZadatDalsiRidiciDokumentaci(string _eProjekt_id, ref string _eRidiciDokumentace_id)
        {
            bool _vysledek = false;
            //Kontrola vidi se nad projektem další řídící dokument - logika je taková, že pokud je na předešlý schválen závěr. hodnocení, pak lze další vydat
            Hashtable add = new Hashtable();
            add.Add("eProjekt_ID", _eProjekt_id);
            // No row means the project has no document yet, so issuing is allowed. A row with
            // platnyProVyhodnoceni true allows it and returns that row's id. Any other value shows
            // the refusal message. Convert.ToBoolean throws InvalidCastException on DBNull, and
            // addRidiciDokumentaci catches that.
            DataTable dtPosledni = cBaseDataCommunication.VratTabulkuZSQL("_eRidiciDokumentacePosledni", Session.Current.ID, null, add);
            if (dtPosledni.Rows.Count > 0)
            {
                if (Convert.ToBoolean(dtPosledni.Rows[0]["platnyProVyhodnoceni"]))
                {
                    _vysledek = true;
                    _eRidiciDokumentace_id = dtPosledni.Rows[0]["id"].ToString();
                }
            }
            else
            {
                _vysledek = true;
            }
            if (!_vysledek)
            {
                AvMessageBox.Show("Nelze vydat další řídící dokument, pokud není předešlý schválen.");
            }
            return _vysledek;
        }
        #endregion



        /// <summary>
        /// Passes the no-initialize flag to the base. This constructor leaves podAgenda at its
        /// field default of true until GetMenu recomputes it.
        /// </summary>
        public AgendaRidiciDokumentace(PraAgenda.NoInitializeEnum ee) : 
                base(ee)
        {
        }
    }
}
