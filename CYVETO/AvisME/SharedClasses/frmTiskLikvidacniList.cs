/*
 * A WinForms parameter dialog, derived from frmFilter, collects the people, dates, department and
 * type-specific extras that go with printing a LikvidacniList report for the document ids in
 * CDoklad_ids. The caller sets TypLikvidacnihoListu, TypDokladu, Organizace, CDoklad_ids and
 * HromadnyLL, then calls Nacti. Nacti picks the id column, fills the controls from stored
 * cTiskLikvDokladu records or from per-user saved options, and hides and shifts panels in
 * formatForm. The split button then saves only, prints only, or does both. Saving goes through
 * SetSaveFilterValues, which writes the records (through saveHromadnyLL for a batch) and returns
 * the option string that is persisted. Printing builds DatAdditionalData and, for a BV_VPS batch,
 * DatToHromadnyLL. The load and save paths share _cTiskLikvDokladu, _cTiskLikvDokladu_List,
 * _kodHromadnehoLikvDokladu and the nacitam flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Custom;
using CYVETO.MileRio;
using CYVETO.AvisME.Fakturace;

namespace CYVETO.AvisME.SharedClasses
{
    public class frmTiskLikvidacniList : frmFilter
    {
        /// <summary>
        /// Stays null until setObdobi copies a non-blank Od combo text into it. setObdobi is called
        /// only for SO on print or save-and-print.
        /// </summary>
        private string obdobiOd = null;
        public string ObdobiOd
        {
            get { return obdobiOd; }
        }

        private string obdobiDo = null;
        public string ObdobiDo
        {
            get { return obdobiDo; }
        }

        /// <summary>
        /// Nacti sets this to true while it loads saved values, so
        /// chkZobrazitPolozkyMajetku_CheckedChanged ignores the Checked changes that loading
        /// causes. Nacti clears it before formatForm, so formatForm's own call to that handler does
        /// run.
        /// </summary>
        private bool nacitam = false;
        /// <summary>
        /// Defaults to true. Only itemUloz_Click clears it, which lets the caller tell a plain save
        /// apart from the two print actions.
        /// </summary>
        private bool tisknout = true;
        public bool Tisknout
        {
            get { return tisknout; }
        }

        /// <summary>
        /// Read only by getIDforXML, where it replaces the list type in the options key for PF, and
        /// for VF when it is not KodDokladu.ID.
        /// </summary>
        private KodDokladu _kodDokladu = KodDokladu.ID;
        public KodDokladu KodDokladuEnum
        {
            get { return _kodDokladu; }
            set { _kodDokladu = value; }
        }

        /// <summary>
        /// Filled only for a BV_VPS batch, by itemTisk_Click or saveHromadnyLL, from the right side
        /// of gridHromadnyLL. Otherwise it stays null.
        /// </summary>
        private DataTable datToHromadnyLL = null;
        /// <summary>
        /// Datove radky do hromadneho LL
        /// </summary>
        public DataTable DatToHromadnyLL
        {
            get { return datToHromadnyLL; }
        }

        /// <summary>
        /// A one-row table rebuilt by fillDataTable on print or save-and-print. It is null if the
        /// user only saved.
        /// </summary>
        private DataTable datAdditionalData;
        /// <summary>
        /// Datatable s ruzzymi daty z formu, ktera lze pouzit pri tisku
        /// </summary>
        public DataTable DatAdditionalData
        {
            get { return datAdditionalData; }
        }

        private bool kladna = true;
        /// <summary>
        /// Backing field of Vratka. In batch mode rbZaznamOVratce_CheckedChanged sets it to the
        /// checked state of rbZaznamOVratce.
        /// </summary>
        private bool ak;
        public bool Vratka { get => ak; set => ak = value; }
        /// <summary>
        /// Jedna se o LL kladny (TRUE), nebo o LL zaporny (FALSE), default je TRUE
        /// </summary>
        public bool Kladna
        {
            get { return kladna; }
            // In batch mode this setter forces the radio choice. Kladna=true checks and enables
            // rbZaznamOPrijmu, unchecks and disables rbZaznamOVydaji, and enables rbZaznamOVratce.
            // Kladna=false checks and enables only rbZaznamOVydaji and disables the other two.
            set
            {
                kladna = value;
                // The radios change only when _hromadnyLL is already true, so HromadnyLL has to be
                // set before Kladna for this to take effect.
                if (_hromadnyLL)
                {
                    rbZaznamOPrijmu.CYVETOChecked = kladna;
                    rbZaznamOPrijmu.Enabled = kladna;
                    rbZaznamOVydaji.Enabled = !kladna;
                    rbZaznamOVydaji.CYVETOChecked = !kladna;
                    rbZaznamOVratce.Enabled = kladna;
                }
            }
        }

        /// <summary>
        /// Defaults to Prijaty. formatForm uses it for the BV_BV label text and for the BV_BV
        /// branches that decide whether the EDS number is shown.
        /// </summary>
        private LikvidacniList.TypDokladuEnum typDokladu= LikvidacniList.TypDokladuEnum.Prijaty;
        public LikvidacniList.TypDokladuEnum TypDokladu
        {
            get { return typDokladu; }
            set { typDokladu = value; }
        }

        /// <summary>
        /// Drives nearly every branch in this form: the id column in Nacti, the visible panels, the
        /// label texts, the options key and which id field a new record gets.
        /// </summary>
        private LikvidacniList.TypLikvidacnihoListuEnum typLikvidacnihoListu = LikvidacniList.TypLikvidacnihoListuEnum.PF;
        public LikvidacniList.TypLikvidacnihoListuEnum TypLikvidacnihoListu
        {
            get { return typLikvidacnihoListu; }
            set { typLikvidacnihoListu = value; }
        }

        /// <summary>
        /// MF by default. FS hides the department and the VZO panel in several cases, and is the
        /// only value that enables the asset fields.
        /// </summary>
        private LikvidacniList.OrganizaceEnum organizace = LikvidacniList.OrganizaceEnum.MF;
        public LikvidacniList.OrganizaceEnum Organizace
        {
            get { return organizace; }
            set { organizace = value; }
        }

        /// <summary>
        /// String ids of the documents to print. formatForm (PF and BV_BV Prijaty),
        /// prepareGridHromadny, itemTisk_Click and saveHromadnyLL all read index 0, so those paths
        /// need at least one entry.
        /// </summary>
        private List<string> cDoklad_ids = new List<string>();
        public List<string> CDoklad_ids
        {
            get { return cDoklad_ids; }
            set { cDoklad_ids = value; }
        }

        /// <summary>
        /// The default VPS11 matches the UID of rbZaznamOVydaji, which the designer checks.
        /// rbZaznamOVratce_CheckedChanged overwrites it with the UID of the radio that raised the
        /// event.
        /// </summary>
        private string reportName = "VPS11";
        public string ReportName
        {
            get { return reportName; }
        }

        /// <summary>
        /// Filled by nactiObdobi only for SO. Both period combo handlers read it to rebuild each
        /// other's item list.
        /// </summary>
        DataTable dtObdobi = null;
        /// <summary>
        /// Set in GetSavedFilterValues. It is a new Guid string unless a loaded batch BV_VPS record
        /// already has a code, and it is null for a non-batch BV_VPS. It goes into the grid
        /// parameters and into the BV_VPS record.
        /// </summary>
        private string _kodHromadnehoLikvDokladu = null;

        private bool _hromadnyLL = false;
        public bool HromadnyLL
        {
            get { return _hromadnyLL; }
            set { _hromadnyLL = value; }
        }

        /// <summary>
        /// Created only by prepareGridHromadny, which runs for a BV_VPS batch. The save and print
        /// code for batches reads its RightDataSource.
        /// </summary>
        private AvGrid2GridW2 gridHromadnyLL;
        private UTPodvojneUcetnictvi.cTiskLikvDokladu _cTiskLikvDokladu;
        private List<UTPodvojneUcetnictvi.cTiskLikvDokladu> _cTiskLikvDokladu_List;

        /// <summary>
        /// Tato metoda nacte obdobi pro (uc_ciselnikUcetniObdobi2) limitovane jen vnastavenymi vyrazy
        /// </summary>
        private void nactiObdobi()
        {
            //vyber jen roky s ucetnictvim
            string cFaPrijatyDoklad_id;
            // The empty Guid string is passed unless exactly one document id is present. For
            // example, three ids still send Guid.Empty to cUcObdobiVyber.
            cFaPrijatyDoklad_id = Guid.Empty.ToString();
            if (cDoklad_ids.Count == 1)
                cFaPrijatyDoklad_id = cDoklad_ids[0];
            dtObdobi = CYVETODataCommunication.GetDataTableFromDataStore("cUcObdobiVyber", CYVETO.MileRio.Session.Current.ID, cFaPrijatyDoklad_id);

            // With no rows, both combos stay without items. Otherwise each gets the empty entry
            // first, so either bound can be left blank, followed by every period in row order.
            if (dtObdobi.Rows.Count > 0)
            {
                cboObdobiOd.Items.Add(DropDownComboBox.EmptyValue);
                cboObdobiDo.Items.Add(DropDownComboBox.EmptyValue);
                foreach (DataRow r in dtObdobi.Rows)
                {
                    cboObdobiOd.Items.Add(r["obdobi"].ToString());
                    cboObdobiDo.Items.Add(r["obdobi"].ToString());
                }
            }
        }

        /// <summary>
        /// Hides the panels that do not apply and moves the ones below them up. Each hide subtracts
        /// the hidden panel's height from the Top of the panels below and from the form Height.
        /// Because these are relative changes made in sequence, reordering the blocks changes the
        /// final positions. For example, the non-SO block moves pnlSpravce from 100 to 74.
        /// </summary>
        private void formatForm()
        {
            //typ likvidacniho listu
            if (!TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.BV_VPS))
            {
                // Only BV_VPS keeps pnlBV_VPS, which holds txtVecSpec.
                pnlBV_VPS.Visible = false;
                Height -= pnlBV_VPS.Height;
            }

            //035 modifikace
            //obdobi pobuzi pro SO (platebni kalendar)
            if (!TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.SO))
            {
                // Outside SO the 26-pixel period row is hidden, and every panel below it, plus the
                // checkbox aligned with pnlCisloAkceEDS, moves up by 26.
                pnlObdobi.Visible = false;
                pnlSpravce.Top -= pnlObdobi.Height;
                pnlBezPrikazeVZO.Top -= pnlObdobi.Height;
                pnlPrikazceVZO.Top -= pnlObdobi.Height;
                pnlVPS.Top -= pnlObdobi.Height;
                pnlBV_VPS.Top -= pnlObdobi.Height;
                pnlCisloAkceEDS.Top -= pnlObdobi.Height;
                chkZobrazitPolozkyMajetku.Top = pnlCisloAkceEDS.Top;
                Height -= pnlObdobi.Height;
            }

            //036 modifikace
            #region modifikace
            //vsechny vydane doklady, vsechny ID a FS se nebudou resit
            if (TypDokladu.Equals(LikvidacniList.TypDokladuEnum.Vydany)
                || TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.ID)
                || Organizace.Equals(LikvidacniList.OrganizaceEnum.FS))
            {
                // This block runs for issued documents, ID lists or FS. Inside it, FS combined
                // with Vydany or SO also hides pnlUtvar and lifts the panels below by its 31
                // pixels.
                if (Organizace == LikvidacniList.OrganizaceEnum.FS)
                {
                    //tisk banv. vypisu a vyd. faktur - skryvam utvar
                    if (TypDokladu.Equals(LikvidacniList.TypDokladuEnum.Vydany)
                        || TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.SO))
                    {
                        pnlUtvar.Visible = false;
                        if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.SO))
                            pnlObdobi.Top -= pnlUtvar.Height;
                        pnlSpravce.Top -= pnlUtvar.Height;
                        pnlBezPrikazeVZO.Top -= pnlUtvar.Height;
                        pnlPrikazceVZO.Top -= pnlUtvar.Height;
                        pnlVPS.Top -= pnlUtvar.Height;
                        pnlBV_VPS.Top -= pnlUtvar.Height;
                        Height -= pnlUtvar.Height;
                    }
                }
                //skryvam prikazce za vzo (jediny typ organizaci, .. organizaci ft a fksp)
                pnlPrikazceVZO.Visible = false;
                // pnlBezPrikazeVZO takes over the Top of the hidden VZO panel instead of
                // subtracting a height, so it lands exactly in the freed slot whatever shifts came
                // before.
                pnlBezPrikazeVZO.Top = pnlPrikazceVZO.Top;
                pnlBV_VPS.Top -= pnlPrikazceVZO.Height;
                pnlCisloAkceEDS.Top -= pnlPrikazceVZO.Height;
                chkZobrazitPolozkyMajetku.Top = pnlCisloAkceEDS.Top;
                Height -= pnlPrikazceVZO.Height;
            }
            //Modifikace - aktiva likvidacni
            //vydane pres vps a banv. vypis typ VPS
            if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.VPS)
                || TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.BV_VPS))
            {
                //texty pro VPS
                lblSpravcePolRoz.Text = "Správce pol. výdajů VPS:";
                // These VPS captions replace the designer texts for the VPS and BV_VPS list types.
                // Those two types skip the per-organization label texts in the else branch.
                lblPrikazce.Text = "Příkazce VPS:";
                lblSpravceRoz.Text = "Správce rozpočtu VPS:";
            }
            else
            {// u prijatych plateb
                if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.BV_BV)
                    || TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.PF)
                    || TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.VF)
                    || TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.SO))
                {
                    // MF and any organization other than FS get the same two texts. FS also
                    // relabels lblOdpovOsoba.
                    switch (Organizace)
                    {
                        case LikvidacniList.OrganizaceEnum.MF:
                            lblSpravcePolRoz.Text = "Správce pol. roz:";
                            lblSpravceRoz.Text = "Správce rozpočtu / FKSP:";
                            break;
                        case LikvidacniList.OrganizaceEnum.FS:
                            lblSpravcePolRoz.Text = "Správce rozp. místa:";
                            lblSpravceRoz.Text = "Správce rozpočtu:";
                            lblOdpovOsoba.Text = "Odpovědná osoba za zaúčtování:";
                            break;
                        default:
                            lblSpravcePolRoz.Text = "Správce pol. roz:";
                            lblSpravceRoz.Text = "Správce rozpočtu / FKSP:";
                            break;
                    }
                }
                //texty realizator platby
                switch (TypLikvidacnihoListu)
                {
                    // Only PF, VF, SO, ID and BV_BV set this label. Any other type in this branch
                    // keeps the designer text.
                    case LikvidacniList.TypLikvidacnihoListuEnum.PF:
                        lblRealizatorPlatby.Text = "Odpovědný za uč. př:";
                        break;
                    case LikvidacniList.TypLikvidacnihoListuEnum.VF:
                        lblRealizatorPlatby.Text = "Odpovědný za převzetí platby:";
                        break;
                    case LikvidacniList.TypLikvidacnihoListuEnum.SO:
                    case LikvidacniList.TypLikvidacnihoListuEnum.ID:
                        lblRealizatorPlatby.Text = "Odpovědný za účetní případ:";
                        break;
                    case LikvidacniList.TypLikvidacnihoListuEnum.BV_BV:
                        // For BV_BV the caption depends on the document direction. A TypDokladu
                        // value other than Prijaty or Vydany leaves the label unchanged.
                        switch (TypDokladu)
                        {
                            case LikvidacniList.TypDokladuEnum.Prijaty:
                                lblRealizatorPlatby.Text = "Odpovědný za převzetí platby:";
                                break;
                            case LikvidacniList.TypDokladuEnum.Vydany:
                                lblRealizatorPlatby.Text = "Odpovědný za učetní případ:";
                                break;
                        }
                        break;
                }
            }
            //skryvam pro aktivum likvidacni (BV_VPS) a u hromadneho LL skryvam utvar
            if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.BV_VPS))
            {
                // Because Nacti calls formatForm after GetSavedFilterValues, clearing the key here
                // discards any department loaded for BV_VPS. fillcTiskLikvDokladu then stores a
                // null CUtvar_id.
                ciselnikUtvar.Key = null;
                pnlUtvar.Visible = false;
                pnlSpravce.Top -= pnlUtvar.Height;
                pnlBezPrikazeVZO.Top -= pnlUtvar.Height;
                pnlVPS.Top -= pnlUtvar.Height;
                pnlBV_VPS.Top -= pnlUtvar.Height;
                Height -= pnlUtvar.Height;
                pnlTypLL.Visible = true;
                // pnlTypLL sits at x=589 with width 135, so the form widens by 145 to show the
                // radio group.
                Width += pnlTypLL.Width + 10;
                if (_hromadnyLL)
                {
                    pnlHromadnyLL.Visible = true;
                    pnlHromadnyLL.Top = pnlBV_VPS.Top + pnlBV_VPS.Height;
                    // A batch grows the form by 500 in height and 160 in width. The panel then
                    // fills the form from its Top down to the bottom edge and spans the width of
                    // HorniPanel.
                    Height += 500;
                    Width += 160;
                    pnlHromadnyLL.Height = this.Height - pnlHromadnyLL.Top;
                    pnlHromadnyLL.Width = HorniPanel.Width;
                    // A positive batch locks the SpravceRoz picker and its date.
                    if (kladna)
                    {
                        ciselnikSpravceRoz.Enabled = false;
                        datSpravceRoz.ReadOnly = true;
                    }
                    // The grid reads _kodHromadnehoLikvDokladu and cDoklad_ids[0], so it must be
                    // built after GetSavedFilterValues, an order that Nacti keeps.
                    prepareGridHromadny();
                    pnlHromadnyLL.Controls.Add(gridHromadnyLL);
                }
            }
            //tisk Banv. vypisu nebo Prij. faktury dokument typu organizace ft
            if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.PF)
                || ((TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.BV_BV)
                && TypDokladu.Equals(LikvidacniList.TypDokladuEnum.Prijaty))))
            {
                // Reached for PF, or for BV_BV with Prijaty. FS again drops the department row.
                if (Organizace == LikvidacniList.OrganizaceEnum.FS)
                {
                    pnlUtvar.Visible = false;
                    pnlSpravce.Top -= pnlUtvar.Height;
                    pnlBezPrikazeVZO.Top -= pnlUtvar.Height;
                    pnlVPS.Top -= pnlUtvar.Height;
                    pnlBV_VPS.Top -= pnlUtvar.Height;
                    Height -= pnlUtvar.Height;
                }
                // The EDS number is looked up with the first document id only.
                txtCisloAkceEDS.Text = getCisloAkceEDS(cDoklad_ids[0]);
                pnlCisloAkceEDS.Visible = true;
                // The EDS panel is placed directly under pnlBezPrikazeVZO, and the checkbox gets
                // the same Top so the two share one row.
                pnlCisloAkceEDS.Top = pnlBezPrikazeVZO.Top + pnlBezPrikazeVZO.Height;
                chkZobrazitPolozkyMajetku.Top = pnlCisloAkceEDS.Top;
                // For FS the checkbox replaces the EDS field in that row.
                if (Organizace.Equals(LikvidacniList.OrganizaceEnum.FS))
                {
                    chkZobrazitPolozkyMajetku.Visible = true;
                    pnlCisloAkceEDS.Visible = false;
                }
            }
            else
            {
                pnlCisloAkceEDS.Visible = false;
                // Because && binds tighter than ||, this reads as ((BV_BV and Vydany) or VF or SO)
                // and FS. For example, VF with MF fails the test, so the form shrinks by the
                // 28-pixel EDS row.
                if ((TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.BV_BV)
                && TypDokladu.Equals(LikvidacniList.TypDokladuEnum.Vydany)
                  || TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.VF) || 
                     TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.SO)) && Organizace.Equals(LikvidacniList.OrganizaceEnum.FS))
                {
                    chkZobrazitPolozkyMajetku.Top = pnlBezPrikazeVZO.Top + pnlBezPrikazeVZO.Height;
                    chkZobrazitPolozkyMajetku.Visible = true;
                }
                else Height -= pnlCisloAkceEDS.Height;
            }

            // Only the single-document layout trims 20 pixels. The batch layout was already sized
            // around the grid. After this, formatForm calls
            // chkZobrazitPolozkyMajetku_CheckedChanged with null arguments for FS and BV_BV, PF,
            // VF or SO.
            if(!_hromadnyLL)
            Height -= 20;

            // modifikace XP 03
            if (( TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.BV_BV)
                  || TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.PF) ||
                  TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.VF) ||
                  TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.SO))
                && Organizace.Equals(LikvidacniList.OrganizaceEnum.FS))
                chkZobrazitPolozkyMajetku_CheckedChanged(null, null);

            #endregion
        }

        /// <summary>
        /// Builds a two-sided grid in which both sides show the same eight columns and share one
        /// Hashtable carrying kodHromadnehoLikvDokladu. The two named SQL objects feed the not-in
        /// and in sides.
        /// </summary>
        private void prepareGridHromadny()
        {
            gridHromadnyLL = new AvGrid2GridW2();
            gridHromadnyLL.Dock = DockStyle.Fill;
            Hashtable htAddParams = new Hashtable();
            // The Hashtable keeps the string value current at this moment. Reassigning
            // _kodHromadnehoLikvDokladu later does not change what the grid sends.
            htAddParams.Add("kodHromadnehoLikvDokladu", _kodHromadnehoLikvDokladu);
            gridHromadnyLL.IdForXml = "cFAGrid2GridTiskHromLL_VPS";
            gridHromadnyLL.SetSQLObjectNames("cVPSGridTiskHromadnehoLLNotIn", "cVPSGridTiskHromadnehoLLIn");
            gridHromadnyLL.AddMetaInfoLeft("cislo", "Číslo výpisu", true);
            gridHromadnyLL.AddMetaInfoLeft("cisloRadku", "Číslo řádku", true);
            gridHromadnyLL.AddMetaInfoLeft("castka", "Částka", true);
            gridHromadnyLL.AddMetaInfoLeft("castkaCM", "Částka v měně", true);
            gridHromadnyLL.AddMetaInfoLeft("kodMeny", "Měna", true);
            gridHromadnyLL.AddMetaInfoLeft("variabSymbol", "Variabilní symbol", true);
            gridHromadnyLL.AddMetaInfoLeft("konstSymbol", "Konstantní symbol", true);
            gridHromadnyLL.AddMetaInfoLeft("specSymbol", "Specifický symbol", true);

            gridHromadnyLL.AdditionalParamsLeft = htAddParams;

            gridHromadnyLL.AddMetaInfoRight("cislo", "Číslo výpisu", true);
            gridHromadnyLL.AddMetaInfoRight("cisloRadku", "Číslo řádku", true);
            gridHromadnyLL.AddMetaInfoRight("castka", "Částka", true);
            gridHromadnyLL.AddMetaInfoRight("castkaCM", "Částka v měně", true);
            gridHromadnyLL.AddMetaInfoRight("kodMeny", "Měna", true);
            gridHromadnyLL.AddMetaInfoRight("variabSymbol", "Variabilní symbol", true);
            gridHromadnyLL.AddMetaInfoRight("konstSymbol", "Konstantní symbol", true);
            gridHromadnyLL.AddMetaInfoRight("specSymbol", "Specifický symbol", true);

            gridHromadnyLL.AdditionalParamsRight = htAddParams;
            // Loads both sides for the first document id.
            gridHromadnyLL.NactiData(cDoklad_ids[0]);
        }
        /// <summary>
        /// vrací report na kterému je checknuto rb
        /// </summary>
        private void rbZaznamOVratce_CheckedChanged(object sender, EventArgs e)
        {
            // The designer sets the UIDs to VPS10, VPS11 and VPS12 on the three radios. All three
            // radios share this handler.
            reportName = (sender as AvRadioButton).UID;
            if (!_hromadnyLL)
            {
                // Single mode: the SpravceRoz picker and its date are enabled unless
                // rbZaznamOPrijmu is checked.
                ciselnikSpravceRoz.Enabled = !rbZaznamOPrijmu.CYVETOChecked;
                datSpravceRoz.Enabled = !rbZaznamOPrijmu.CYVETOChecked;
            }
            else
            {
                // Batch mode only records whether the return radio is checked. The Kladna setter
                // controls which radios can be chosen.
                Vratka= rbZaznamOVratce.CYVETOChecked;
            }
        }

        /// <summary>
        /// Call after the type, organization, ids and batch flag are set. The steps run in a fixed
        /// order: tableName, then the saved values that depend on it, then the SO periods, then
        /// clearing nacitam, then the layout.
        /// </summary>
        public void Nacti()
        {
            nacitam = true;
            if (!_hromadnyLL)
                NadpisNadForm = "Parametry pro tisk likvidačního listu";
            else
                NadpisNadForm = "Parametry pro tisk hromadného likvidačního listu";

            #region 035 modifikace
            try
            {
                // Maps the list type to the id column used in the where clause of
                // GetSavedFilterValues. For example, PF with ids A and B gives
                // "cFaPrijatyDoklad_id in ('A','B')".
                if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.PF))
                    tableName = "cFaPrijatyDoklad_id";
                else if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.VF))
                    tableName = "cFaVydanyDoklad_id";
                else if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.SO))
                    tableName = "cPlatebniKalendar_id";
                else if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.VPS))
                    tableName = "cVPSVydaj_id";
                else if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.BV_BV) || TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.BV_VPS))
                    tableName = "cBankovniVypisRadek_id";
                else if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.ID))
                    tableName = "cUTInterniDoklad_id";
                else tableName = "id";
                // Reads the per-user option array stored under the key from getIDforXML. It is
                // applied only when no stored record is found.
                GetSavedFilterValues(ReadOptionFromXML(getIDforXML()));
                if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.SO))
                    nactiObdobi();
                nacitam = false;
            #endregion
                //005 - modofikace XP 05
                formatForm();
            }
            catch (Exception exc)
            {
                // Clearing nacitam here keeps the checkbox handler from staying muted after a
                // failed load.
                nacitam = false;
                CYVETOErrors.UserErrors(exc, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// A blank combo leaves the matching field at its previous value, which is null unless it
        /// was set on an earlier print.
        /// </summary>
        private void setObdobi()
        {
            if (cboObdobiOd.Text.Trim() != string.Empty) obdobiOd = cboObdobiOd.Text;
            if (cboObdobiDo.Text.Trim() != string.Empty) obdobiDo = cboObdobiDo.Text;
        }

        /// <summary>
        /// The split button that replaces btnOK. Its state is restored and saved under "TiskLLBtn".
        /// </summary>
        BtnSpecialForFrmUlozAPridej btn = null;

        #region Designer
        /// <summary>
        /// Disposes the designer container when managed resources are released, then lets the base
        /// form dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;
        /// <summary>
        /// Builds the designer layout and swaps btnOK for the split button with save, print and
        /// save-and-print items. btnZrus is removed and added again after btn so it keeps its place
        /// after the new button.
        /// </summary>
        public frmTiskLikvidacniList()
        {
            InitializeComponent();

            // On closing, the split button's choice is written back under the same "TiskLLBtn" key
            // that is read below.
            this.ClosingForm += new CancelEventHandler(frm_ClosingForm);
            btn = new BtnSpecialForFrmUlozAPridej();
            btn.ItemUloz.Click += new EventHandler(itemUloz_Click);
            //User Story 01
            btn.ItemUlozAPridej.Visible = false;
            btn.ItemUlozitATisk.Visible = true;
            btn.ItemUlozitATisk.Click += new EventHandler(itemUlozitATisk_Click);
            btn.ItemTisk.Visible = true;
            btn.ItemTisk.Click += new EventHandler(itemTisk_Click);
            // Save-and-print is selected and made the default item before ReadOptionFromXML runs,
            // so a stored button choice can override it.
            btn.ItemUlozitATisk.Select();

            AvContextMenu menu = new AvContextMenu();
            menu.MenuItems.AddRange(btn.MenuItems);
            btn.AvContextMenu = menu;

            DolniPanel.Controls.Remove(((frmOkZrus)this).btnOK);
            DolniPanel.Controls.Remove(((frmOkZrus)this).btnZrus);

            DolniPanel.Controls.Add(btn);
            DolniPanel.Controls.Add(((frmOkZrus)this).btnZrus);

            btn.DefaultMenuItem = btn.ItemUlozitATisk;
            btn.ReadOptionFromXML("TiskLLBtn");

            // Every person picker and the department picker get Aktual set to true before
            // ReadLookups loads them.
            ciselnikOdpovOsoba.Aktual = true;
            ciselnikPrikazce.Aktual = true;
            ciselnikPrikazceVZO.Aktual = true;
            ciselnikRealizatorPlatby.Aktual = true;
            ciselnikSpravcePolRoz.Aktual = true;
            ciselnikSpravceRoz.Aktual = true;
            ciselnikUcetni.Aktual = true;
            ciselnikUtvar.Aktual = true;

            ReadLookups();
        }

        /// <summary>
        /// Vraci string pouzity jako ID pri natahavani/ukladani nastaveni certin hodnot u formu/reportu k uzivateli. Z duvodu refinance.
        /// </summary>
        private string getIDforXML()
        {
            // Builds the per-user options key. PF, and VF with a code other than ID, use
            // _kodDokladu instead of the list type. For example, BV_VPS gives TISK_LL_BV_VPS\<user
            // id>, and PF with the default ID code gives TISK_LL_ID\<user id>.
            string nazevTisku = TypLikvidacnihoListu.ToString();
            if (TypLikvidacnihoListu == LikvidacniList.TypLikvidacnihoListuEnum.PF
                || (TypLikvidacnihoListu == LikvidacniList.TypLikvidacnihoListuEnum.VF && _kodDokladu != KodDokladu.ID))
                nazevTisku = _kodDokladu.ToString();

            string id = string.Format("TISK_LL_{0}\\{1}", nazevTisku, Session.Current.CUzivatel_id.ToString());
            return id;
        }

        private void frm_ClosingForm(object sender, CancelEventArgs e)
        {
            // Persists the button choice whichever action closed the form.
            btn.SaveOptionToXML("TiskLLBtn");
        }

        private void itemUloz_Click(object sender, EventArgs e)
        {

            // tisknout is cleared so the caller skips printing. SetSaveFilterValues runs as an
            // argument, so the records are written before the option string is stored.
            tisknout = false;
            base.SaveOptionToXML(getIDforXML(), SetSaveFilterValues());
            Thisform.DialogResult = DialogResult.OK;
        }

        private void itemTisk_Click(object sender, EventArgs e)
        {
            // Print only: nothing is saved and no options are stored. The data tables are still
            // built for the caller.
            Thisform.DialogResult = DialogResult.OK;
            if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.SO))
                setObdobi();
            fillDataTable();
            if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.BV_VPS))
            {
                if (_hromadnyLL)
                {
                    DataTable dtOdeslatNotIn = null;
                    DataTable dtOdeslatIn = null, dtleftPS = null, dtrightPS = null;
                    // Finds the first document's row on the right side that has no batch code yet.
                    // When exactly one matches, SetAdded marks it Added. This needs the row to be
                    // Unchanged; for any other state ADO.NET throws.
                    DataRow[] drs = gridHromadnyLL.RightDataSource.Select(string.Format("id='{0}' and kodHromadnehoLikvDokladu is null", cDoklad_ids[0]));
                    if (drs.Length == 1)
                        drs[0].SetAdded();
                    gridHromadnyLL.PreSave(ref dtOdeslatNotIn, ref dtOdeslatIn, ref dtleftPS, ref dtrightPS);
                    // Clone copies only the schema. The right-side rows and the not-in rows
                    // returned by PreSave are then merged into it. The same steps run in
                    // saveHromadnyLL, but here nothing goes to the server.
                    datToHromadnyLL = gridHromadnyLL.RightDataSource.Clone();
                    if (dtrightPS != null)
                        datToHromadnyLL.Merge(dtrightPS);
                    if (dtOdeslatNotIn != null)
                        datToHromadnyLL.Merge(dtOdeslatNotIn);
                }
            }
        }

        /// <summary>
        /// Save and print. Errors are reported through UserErrors and not rethrown, so DialogResult
        /// may already be OK when a later step fails.
        /// </summary>
        private void itemUlozitATisk_Click(object sender, EventArgs e)
        {
            try
            {
                // SetSaveFilterValues is evaluated first, which writes the records and returns the
                // option string that SaveOptionToXML stores.
                base.SaveOptionToXML(getIDforXML(), SetSaveFilterValues());
                Thisform.DialogResult = DialogResult.OK;
                if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.SO))
                    setObdobi();
                fillDataTable();
            }
            catch (Exception exc)
            {
                CYVETOErrors.UserErrors(exc, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Set by Nacti before GetSavedFilterValues, which puts it into the where clause.
        /// </summary>
        string tableName = null;
        /// <summary>
        /// Loads the stored records for the selected documents and shows the first one. When no
        /// record is found, it falls back to the saved option array sFilter.
        /// </summary>
        public override void GetSavedFilterValues(string[,] sFilter)
        {
            //vyzvednu id Prvotnich Dokladu
            string cDoklad_skupina_ids = "";
            foreach (string itemPD in cDoklad_ids)
            {
                Guid idPD;
                // Ids that do not parse as Guids are skipped. For example, ["g1", "x", "g2"] gives
                // "'g1','g2'", with the Guids written in their standard lowercase form.
                if (!Guid.TryParse(itemPD, out idPD))
                    continue;
                if (string.IsNullOrEmpty(cDoklad_skupina_ids))
                    cDoklad_skupina_ids += string.Format("'{0}'", idPD);
                else cDoklad_skupina_ids += string.Format(",'{0}'", idPD);
            }
            // When no id is valid, a new random Guid keeps the IN list from being empty.
            if (string.IsNullOrEmpty(cDoklad_skupina_ids))
                cDoklad_skupina_ids = "'" + Guid.NewGuid().ToString() + "'";

            string whereBase = string.Format("{0} in ({1})", tableName, cDoklad_skupina_ids);

            // The list is replaced on every call. With no rows, _cTiskLikvDokladu keeps its
            // previous value, which is null on a first call, and the preset branch below applies.
            _cTiskLikvDokladu_List = new List<UTPodvojneUcetnictvi.cTiskLikvDokladu>();
            UTPodvojneUcetnictvi.cTiskLikvDokladu obj = new UTPodvojneUcetnictvi.cTiskLikvDokladu(Session.Current.ID);
            _cTiskLikvDokladu_List = obj.LoadToList<UTPodvojneUcetnictvi.cTiskLikvDokladu>(whereBase, null);

            // A new batch code is made each call. A loaded batch BV_VPS record keeps its own
            // non-blank code, and a non-batch BV_VPS uses null.
            _kodHromadnehoLikvDokladu = Guid.NewGuid().ToString();
            if (_cTiskLikvDokladu_List.Count > 0)
            {
                _cTiskLikvDokladu = _cTiskLikvDokladu_List[0];
                if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.BV_VPS))
                {
                    if (_hromadnyLL)
                    {
                        if (!string.IsNullOrWhiteSpace(_cTiskLikvDokladu.KodHromadnehoLikvDokladu.ToString()))
                            _kodHromadnehoLikvDokladu = _cTiskLikvDokladu.KodHromadnehoLikvDokladu.ToString();
                    }
                    else
                        _kodHromadnehoLikvDokladu = null;
                }
            }

            // Copies every stored date, person key and asset field from the first record into the
            // controls. txtVecSpec is filled only for BV_VPS.
            if (_cTiskLikvDokladu != null)
            {
                #region Dalsi parametry multireportu

                datOdpovOsoba.Datum = _cTiskLikvDokladu.DatumOdpovOsoba;
                datPrikazce.Datum = _cTiskLikvDokladu.DatumPrikazce;
                datPrikazceVZO.Datum = _cTiskLikvDokladu.DatumPrikazceVZO;
                datRealizatorPlatby.Datum = _cTiskLikvDokladu.DatumRealizatorPlatby;
                datSpravcePolRoz.Datum = _cTiskLikvDokladu.DatumSpravcePolRoz;
                datSpravceRoz.Datum = _cTiskLikvDokladu.DatumSpravceRoz;
                datUcetni.Datum = _cTiskLikvDokladu.DatumUcetni;

                ciselnikUtvar.Key = _cTiskLikvDokladu.CUtvar_id.ToString();
                ciselnikOdpovOsoba.Key = _cTiskLikvDokladu.CZamestnanec_id_OdpovOsoba.ToString();
                ciselnikPrikazce.Key = _cTiskLikvDokladu.CZamestnanec_id_Prikazce.ToString();
                ciselnikPrikazceVZO.Key = _cTiskLikvDokladu.CZamestnanec_id_PrikazceVZO.ToString();
                ciselnikRealizatorPlatby.Key = _cTiskLikvDokladu.CZamestnanec_id_RealizatorPlatby.ToString();
                ciselnikSpravcePolRoz.Key = _cTiskLikvDokladu.CZamestnanec_id_SpravcePolRoz.ToString();
                ciselnikSpravceRoz.Key = _cTiskLikvDokladu.CZamestnanec_id_SpravceRoz.ToString();
                ciselnikUcetni.Key = _cTiskLikvDokladu.CZamestnanec_id_Ucetni.ToString();
                if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.BV_VPS))
                    txtVecSpec.Text = _cTiskLikvDokladu.VecnaSpecifikacePlatby.ToString();

                chkZobrazitPolozkyMajetku.Checked = _cTiskLikvDokladu.ZobrazitPolozkyMajetku.ToBoolean();
                txtCastkaTechnickehoMajetku.Hodnota = _cTiskLikvDokladu.CastkaTechnickehoMajetku;
                txtCastkaTechnickehoZhodnoceni.Hodnota = _cTiskLikvDokladu.CastkaTechnickehoZhodnoceni;
                txtInventarniCislo.Text = _cTiskLikvDokladu.InventarniCislo.ToString();

                #endregion
            }

            // Presets apply only when no record was loaded. Row 0 holds the names and row 1 the
            // values, in the column order of the string built by SetSaveFilterValues. Names are
            // compared in lower case.
            if (sFilter != null)
            {
                #region Preset hodnot

                if (_cTiskLikvDokladu == null)
                {
                    if (!string.IsNullOrEmpty(sFilter[0, 0]) && sFilter[0, 0].ToLower().Equals("cutvar_id"))
                        ciselnikUtvar.Key = sFilter[1, 0];
                    if (!string.IsNullOrEmpty(sFilter[0, 1]) && sFilter[0, 1].ToLower().Equals("czamestnanec_id_spravcepolroz"))
                        ciselnikSpravcePolRoz.Key = sFilter[1, 1];
                    if (!string.IsNullOrEmpty(sFilter[0, 2]) && sFilter[0, 2].ToLower().Equals("datumspravcepolroz"))
                        datSpravcePolRoz.Datum = (DBDateTime)sFilter[1, 2];
                    if (!string.IsNullOrEmpty(sFilter[0, 3]) && sFilter[0, 3].ToLower().Equals("czamestnanec_id_prikazce"))
                        ciselnikPrikazce.Key = sFilter[1, 3];
                    if (!string.IsNullOrEmpty(sFilter[0, 4]) && sFilter[0, 4].ToLower().Equals("datumprikazce"))
                        datPrikazce.Datum = (DBDateTime)sFilter[1, 4];
                    if (!string.IsNullOrEmpty(sFilter[0, 5]) && sFilter[0, 5].ToLower().Equals("czamestnanec_id_prikazcevzo"))
                        ciselnikPrikazceVZO.Key = sFilter[1, 5];
                    if (!string.IsNullOrEmpty(sFilter[0, 6]) && sFilter[0, 6].ToLower().Equals("datumprikazcevzo"))
                        datPrikazceVZO.Datum = (DBDateTime)sFilter[1, 6];
                    if (!string.IsNullOrEmpty(sFilter[0, 7]) && sFilter[0, 7].ToLower().Equals("czamestnanec_id_spravceroz"))
                        ciselnikSpravceRoz.Key = sFilter[1, 7];
                    if (!string.IsNullOrEmpty(sFilter[0, 8]) && sFilter[0, 8].ToLower().Equals("datumspravceroz"))
                        datSpravceRoz.Datum = (DBDateTime)sFilter[1, 8];
                    if (!string.IsNullOrEmpty(sFilter[0, 9]) && sFilter[0, 9].ToLower().Equals("czamestnanec_id_ucetni"))
                        ciselnikUcetni.Key = sFilter[1, 9];
                    if (!string.IsNullOrEmpty(sFilter[0, 10]) && sFilter[0, 10].ToLower().Equals("datumucetni"))
                        datUcetni.Datum = (DBDateTime)sFilter[1, 10];
                    if (!string.IsNullOrEmpty(sFilter[0, 11]) && sFilter[0, 11].ToLower().Equals("czamestnanec_id_odpovosoba"))
                        ciselnikOdpovOsoba.Key = sFilter[1, 11];
                    if (!string.IsNullOrEmpty(sFilter[0, 12]) && sFilter[0, 12].ToLower().Equals("datumodpovosoba"))
                        datOdpovOsoba.Datum = (DBDateTime)sFilter[1, 12];
                    if (!string.IsNullOrEmpty(sFilter[0, 13]) && sFilter[0, 13].ToLower().Equals("czamestnanec_id_realizatorplatby"))
                        ciselnikRealizatorPlatby.Key = sFilter[1, 13];
                    if (!string.IsNullOrEmpty(sFilter[0, 14]) && sFilter[0, 14].ToLower().Equals("datumrealizatorplatby"))
                        datRealizatorPlatby.Datum = (DBDateTime)sFilter[1, 14];
                    // Column 15 is used only for BV_VPS, and columns 16 to 19 only for FS.
                    if (!string.IsNullOrEmpty(sFilter[0, 15]) && sFilter[0, 15].ToLower().Equals("vecnaspecifikaceplatby"))
                        if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.BV_VPS))
                            txtVecSpec.Text = sFilter[1, 15];
                    if (!string.IsNullOrEmpty(sFilter[0, 16]) && sFilter[0, 16].ToLower().Equals("zobrazitpolozkymajetku"))
                        if (Organizace.Equals(LikvidacniList.OrganizaceEnum.FS))
                            chkZobrazitPolozkyMajetku.Checked = bool.Parse(sFilter[1, 16]);
                    // SetSaveFilterValues writes 20 fields. Only an array exactly that wide gets
                    // the two amounts and the inventory number applied.
                    if (sFilter.GetLength(1) == 20)
                    {
                        if (!string.IsNullOrEmpty(sFilter[0, 17]) && sFilter[0, 17].ToLower().Equals("castkatechnickehomajetku"))
                            if (Organizace.Equals(LikvidacniList.OrganizaceEnum.FS))
                                txtCastkaTechnickehoMajetku.Hodnota = (DBDecimal)decimal.Parse(sFilter[1, 17]);
                        if (!string.IsNullOrEmpty(sFilter[0, 18]) && sFilter[0, 18].ToLower().Equals("castkatechnickehozhodnoceni"))
                            if (Organizace.Equals(LikvidacniList.OrganizaceEnum.FS))
                                txtCastkaTechnickehoZhodnoceni.Hodnota = (DBDecimal)decimal.Parse(sFilter[1, 18]);
                        if (!string.IsNullOrEmpty(sFilter[0, 19]) && sFilter[0, 19].ToLower().Equals("inventarnicislo"))
                            if (Organizace.Equals(LikvidacniList.OrganizaceEnum.FS))
                                txtInventarniCislo.Text = sFilter[1, 19];

                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Used for records loaded from the database, which already carry their document id, so no
        /// id field is touched.
        /// </summary>
        private void fillcTiskLikvDokladu()
        {
            fillcTiskLikvDokladu(null);
        }

        /// <summary>
        /// Copies every control value into _cTiskLikvDokladu, which must already point at a record.
        /// </summary>
        private void fillcTiskLikvDokladu(string cDoklad_id)
        {
            _cTiskLikvDokladu.DatumOdpovOsoba = datOdpovOsoba.Datum;
            _cTiskLikvDokladu.DatumPrikazce = datPrikazce.Datum;
            _cTiskLikvDokladu.DatumPrikazceVZO = datPrikazceVZO.Datum;
            _cTiskLikvDokladu.DatumRealizatorPlatby = datRealizatorPlatby.Datum;
            _cTiskLikvDokladu.DatumSpravcePolRoz = datSpravcePolRoz.Datum;
            _cTiskLikvDokladu.DatumSpravceRoz = datSpravceRoz.Datum;
            _cTiskLikvDokladu.DatumUcetni = datUcetni.Datum;
            // A new record gets the id in the column that matches the list type, the same mapping
            // Nacti uses for tableName. Types outside the mapping get no id.
            if (cDoklad_id != null)
            {
                if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.PF))
                    _cTiskLikvDokladu.CFaPrijatyDoklad_id = cDoklad_id;
                else if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.VF))
                    _cTiskLikvDokladu.CFaVydanyDoklad_id = cDoklad_id;
                else if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.SO))
                    _cTiskLikvDokladu.CPlatebniKalendar_id = cDoklad_id;
                else if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.ID))
                    _cTiskLikvDokladu.CUTInterniDoklad_id = cDoklad_id;
                else if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.VPS))
                    _cTiskLikvDokladu.CVPSVydaj_id = cDoklad_id;
                else if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.BV_BV) || TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.BV_VPS))
                    _cTiskLikvDokladu.CBankovniVypisRadek_id = cDoklad_id;
            }
            _cTiskLikvDokladu.ZobrazitPolozkyMajetku = chkZobrazitPolozkyMajetku.Checked;

            _cTiskLikvDokladu.CUtvar_id = ciselnikUtvar.Key;
            _cTiskLikvDokladu.CZamestnanec_id_OdpovOsoba = ciselnikOdpovOsoba.Key;
            _cTiskLikvDokladu.CZamestnanec_id_Prikazce = ciselnikPrikazce.Key;
            _cTiskLikvDokladu.CZamestnanec_id_PrikazceVZO = ciselnikPrikazceVZO.Key;
            _cTiskLikvDokladu.CZamestnanec_id_RealizatorPlatby = ciselnikRealizatorPlatby.Key;
            _cTiskLikvDokladu.CZamestnanec_id_SpravcePolRoz = ciselnikSpravcePolRoz.Key;
            _cTiskLikvDokladu.CZamestnanec_id_SpravceRoz = ciselnikSpravceRoz.Key;
            _cTiskLikvDokladu.CZamestnanec_id_Ucetni = ciselnikUcetni.Key;
            _cTiskLikvDokladu.CastkaTechnickehoMajetku = txtCastkaTechnickehoMajetku.Hodnota;
            _cTiskLikvDokladu.CastkaTechnickehoZhodnoceni = txtCastkaTechnickehoZhodnoceni.Hodnota;
            _cTiskLikvDokladu.InventarniCislo = txtInventarniCislo.Text;
            // Only BV_VPS stores the payment specification and the batch code.
            if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.BV_VPS))
            {
                _cTiskLikvDokladu.VecnaSpecifikacePlatby = txtVecSpec.Text;
                _cTiskLikvDokladu.KodHromadnehoLikvDokladu = _kodHromadnehoLikvDokladu;
            }
        }

        /// <summary>
        /// Metoda edituje Name podle požadavku na Titul vpřed a vzad
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private string formatName(DataRow dr)
        {
            // Joins the optional titles around first name and surname. For example, titulPred "A",
            // jmeno "B", prijmeni "C" and titulZa "D" give "A B C D"; with both titles empty it
            // gives "B C".
            return string.Format("{0}{1}{2}", string.IsNullOrEmpty(dr["titulPred"].ToString()) ? "" : dr["titulPred"].ToString() + " ",
                                              dr["jmeno"] + " " + dr["prijmeni"]
                , string.IsNullOrEmpty(dr["titulZa"].ToString()) ? "" : " " + dr["titulZa"].ToString());
        }
        /// <summary>
        /// metoda plni DataTable daty z parametru formu
        /// </summary>
        private void fillDataTable()
        {
            #region Generovani datove struktury pohledu/reportu z pom. tabulek
            // A new one-row table is built on every call, so an earlier table held by the caller
            // is not changed.
            datAdditionalData = new DataTable("addData");
            datAdditionalData.Columns.AddRange(new DataColumn[]{new DataColumn("DatumOdpovOsoba",typeof(DateTime)),
                                                            new DataColumn("DatumPrikazce",typeof(DateTime)),
                                                            new DataColumn("DatumPrikazceVZO",typeof(DateTime)),
                                                            new DataColumn("DatumRealizatorPlatby",typeof(DateTime)),
                                                            new DataColumn("DatumSpravcePolRoz",typeof(DateTime)),
                                                            new DataColumn("DatumSpravceRoz",typeof(DateTime)),
                                                            new DataColumn("DatumUcetni",typeof(DateTime)),
                                                            new DataColumn("Utvar",typeof(string)),
                                                            new DataColumn("OdpovOsoba",typeof(string)),
                                                            new DataColumn("Prikazce",typeof(string)),
                                                            new DataColumn("PrikazceVZO",typeof(string)),
                                                            new DataColumn("RealizatorPlatby",typeof(string)),
                                                            new DataColumn("SpravcePolRoz",typeof(string)),
                                                            new DataColumn("SpravceRoz",typeof(string)),
                                                            new DataColumn("Ucetni",typeof(string)),
                                                            new DataColumn("Vecnaspecifikaceplatby",typeof(string)),
                                                            new DataColumn("cisloAkceEDS",typeof(string)),
                                                            new DataColumn("zobrazitPolozkyMajetku",typeof(bool)),
                                                            new DataColumn("castkaTechnickehoMajetku", typeof(decimal)),
                                                            new DataColumn("castkaTechnickehoZhodnoceni", typeof(decimal)),
                                                            new DataColumn("inventarniCislo", typeof(string))
            });

            DataRow dr = datAdditionalData.NewRow();
            // An empty date leaves its cell DBNull.
            if (!datOdpovOsoba.Datum.IsNull) dr["DatumOdpovOsoba"] = datOdpovOsoba.Datum.ToDateTime();
            if (!datPrikazce.Datum.IsNull) dr["DatumPrikazce"] = datPrikazce.Datum.ToDateTime();
            if (!datPrikazceVZO.Datum.IsNull) dr["DatumPrikazceVZO"] = datPrikazceVZO.Datum.ToDateTime();
            if (!datRealizatorPlatby.Datum.IsNull) dr["DatumRealizatorPlatby"] = datRealizatorPlatby.Datum.ToDateTime();
            if (!datSpravcePolRoz.Datum.IsNull) dr["DatumSpravcePolRoz"] = datSpravcePolRoz.Datum.ToDateTime();
            if (!datSpravceRoz.Datum.IsNull) dr["DatumSpravceRoz"] = datSpravceRoz.Datum.ToDateTime();
            if (!datUcetni.Datum.IsNull) dr["DatumUcetni"] = datUcetni.Datum.ToDateTime();
            // The department display and its detail are joined with a space even when one of them
            // is empty.
            dr["Utvar"] = ciselnikUtvar.Display + " " + ciselnikUtvar.DisplayDetail;

            // A person with a key is formatted from the picker's CurrentDataRow, which must have
            // the title and name columns. A null key gives "".
            dr["OdpovOsoba"] = ciselnikOdpovOsoba.Key != null ? formatName(ciselnikOdpovOsoba.CurrentDataRow) : "";

            dr["Prikazce"] = ciselnikPrikazce.Key != null ? formatName(ciselnikPrikazce.CurrentDataRow) : "";

            dr["PrikazceVZO"] = ciselnikPrikazceVZO.Key != null ? formatName(ciselnikPrikazceVZO.CurrentDataRow) : "";

            dr["RealizatorPlatby"] = ciselnikRealizatorPlatby.Key != null ? formatName(ciselnikRealizatorPlatby.CurrentDataRow) : "";

            dr["SpravcePolRoz"] = ciselnikSpravcePolRoz.Key != null ? formatName(ciselnikSpravcePolRoz.CurrentDataRow) : "";

            dr["SpravceRoz"] = ciselnikSpravceRoz.Key != null ? formatName(ciselnikSpravceRoz.CurrentDataRow) : "";

            dr["Ucetni"] = ciselnikUcetni.Key != null ? formatName(ciselnikUcetni.CurrentDataRow) : "";

            // The payment specification is set only for BV_VPS and cisloAkceEDS only for PF.
            // Otherwise both stay DBNull.
            if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.BV_VPS))
                dr["Vecnaspecifikaceplatby"] = txtVecSpec.Text;
            //003 modifikace
            if (TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.PF))
                dr["cisloAkceEDS"] = txtCisloAkceEDS.Text;

            dr["zobrazitPolozkyMajetku"] = chkZobrazitPolozkyMajetku.Checked;
            dr["castkaTechnickehoMajetku"] = txtCastkaTechnickehoMajetku.Hodnota.ToDecimal();
            dr["castkaTechnickehoZhodnoceni"] = txtCastkaTechnickehoZhodnoceni.Hodnota.ToDecimal();
            dr["inventarniCislo"] = txtInventarniCislo.Text;
            datAdditionalData.Rows.Add(dr);
            // AcceptChanges leaves the row Unchanged for whatever reads the table.
            datAdditionalData.AcceptChanges();
            #endregion
        }

        /// <summary>
        /// When nothing was loaded it creates a new record for each document id; otherwise it
        /// updates each loaded record. Batch mode saves through saveHromadnyLL, single mode through
        /// ClientSave. An exception stops the loop and is reported, but the option string is still
        /// returned.
        /// </summary>
        public override string SetSaveFilterValues()
        {
            try
            {
                //doklady z multi grid, pokud jsem v grid2gridu, tak si je vyzvednu samostatne z GetSavedFilterValues() kde je naplnen seznam likv.dokladu
                if (_cTiskLikvDokladu_List.Count == 0)
                {
                    foreach (string itemPD in cDoklad_ids)
                    {
                        // Each id gets its own new record, and that record is assigned to
                        // _cTiskLikvDokladu, which fillcTiskLikvDokladu and saveHromadnyLL read.
                        _cTiskLikvDokladu = new UTPodvojneUcetnictvi.cTiskLikvDokladu(Session.Current.ID);
                        fillcTiskLikvDokladu(itemPD);
                        if (_hromadnyLL)
                            saveHromadnyLL();
                        else
                            _cTiskLikvDokladu.ClientSave();

                    }
                }
                else
                {
                    foreach (UTPodvojneUcetnictvi.cTiskLikvDokladu itemPD in _cTiskLikvDokladu_List)
                    {
                        _cTiskLikvDokladu = itemPD;
                        fillcTiskLikvDokladu();
                        if (_hromadnyLL)
                            saveHromadnyLL();
                        else
                            _cTiskLikvDokladu.ClientSave();
                    }
                }
            }
            catch (Exception exc)
            {
                CYVETOErrors.UserErrors(exc, Session.Current.ID, Session.Current.LoginName);
            }

            // Builds "name=value" pairs joined by "|", in the order GetSavedFilterValues reads
            // them by index, 0 to 19. A null key leaves nothing after "=".
            return "cUtvar_id=" + ciselnikUtvar.Key
                + "|cZamestnanec_id_SpravcePolRoz=" + ciselnikSpravcePolRoz.Key
                + "|datumSpravcePolRoz=" + datSpravcePolRoz.Datum.ToString()
                + "|cZamestnanec_id_Prikazce=" + ciselnikPrikazce.Key
                + "|datumPrikazce=" + datPrikazce.Datum.ToString()
                + "|cZamestnanec_id_PrikazceVZO=" + ciselnikPrikazceVZO.Key
                + "|datumPrikazceVZO=" + datPrikazceVZO.Datum.ToString()
                + "|cZamestnanec_id_SpravceRoz=" + ciselnikSpravceRoz.Key
                + "|datumSpravceRoz=" + datSpravceRoz.Datum.ToString()
                + "|cZamestnanec_id_Ucetni=" + ciselnikUcetni.Key
                + "|datumUcetni=" + datUcetni.Datum.ToString()
                + "|cZamestnanec_id_OdpovOsoba=" + ciselnikOdpovOsoba.Key
                + "|datumOdpovOsoba=" + datOdpovOsoba.Datum.ToString()
                + "|cZamestnanec_id_RealizatorPlatby=" + ciselnikRealizatorPlatby.Key
                + "|datumRealizatorPlatby=" + datRealizatorPlatby.Datum.ToString()
                + "|vecnaSpecifikacePlatby=" + txtVecSpec.Text
                //003 modifikace
                + "|zobrazitPolozkyMajetku=" + chkZobrazitPolozkyMajetku.Checked.ToString()
                + "|castkaTechnickehoMajetku=" + txtCastkaTechnickehoMajetku.Hodnota.ToString()
                + "|castkaTechnickehoZhodnoceni=" + txtCastkaTechnickehoZhodnoceni.Hodnota.ToString()
                + "|inventarniCislo=" + txtInventarniCislo.Text;
        }

        /// <summary>
        /// Ulozi doklady vybrane do hromadneho LL
        /// </summary>
        private void saveHromadnyLL()
        {
            // Runs once for each record in the SetSaveFilterValues loop. It recomputes the grid
            // changes each time and sends the record together with the not-in, in and right-side
            // tables to the server proxy.
            DataTable dtOdeslatNotIn = null;
            DataTable dtOdeslatIn = null, dtleftPS = null, dtrightPS = null;
            DataRow[] drs = gridHromadnyLL.RightDataSource.Select(string.Format("id='{0}' and kodHromadnehoLikvDokladu is null", cDoklad_ids[0]));
            if (drs.Length == 1)
                drs[0].SetAdded();
            gridHromadnyLL.PreSave(ref dtOdeslatNotIn, ref dtOdeslatIn, ref dtleftPS, ref dtrightPS);
            datToHromadnyLL = gridHromadnyLL.RightDataSource.Clone();
            if (dtrightPS != null)
                datToHromadnyLL.Merge(dtrightPS);
            if (dtOdeslatNotIn != null)
                datToHromadnyLL.Merge(dtOdeslatNotIn);
            UTPodvojneUcetnictvi.cTiskLikvDokladuSingl_Proxy.SaveHromadnyLL(_cTiskLikvDokladu, dtOdeslatNotIn, dtOdeslatIn, dtrightPS);
        }

        /// <summary>
        /// Designer controls. Their Top and Height values, set in InitializeComponent, are the
        /// starting layout that formatForm and the checkbox handler shift.
        /// </summary>
        private CiselnikUtvar ciselnikUtvar;
        private AvLabel lblUtvar;
        private AvLabel avLabel8;
        private AvLabel avLabel6;
        private AvLabel avLabel5;
        private AvLabel avLabel4;
        private AvLabel avLabel3;
        private SpolCiselniky.RZ.CiselnikZamestnanec ciselnikRealizatorPlatby;
        private SpolCiselniky.RZ.CiselnikZamestnanec ciselnikOdpovOsoba;
        private SpolCiselniky.RZ.CiselnikZamestnanec ciselnikUcetni;
        private SpolCiselniky.RZ.CiselnikZamestnanec ciselnikSpravceRoz;
        private SpolCiselniky.RZ.CiselnikZamestnanec ciselnikPrikazceVZO;
        private AvTextBoxDatum datRealizatorPlatby;
        private AvTextBoxDatum datOdpovOsoba;
        private AvTextBoxDatum datUcetni;
        private AvTextBoxDatum datSpravceRoz;
        private AvTextBoxDatum datPrikazceVZO;
        private AvLabel lblRealizatorPlatby;
        private AvLabel lblOdpovOsoba;
        private AvLabel lblUcetni;
        private AvLabel lblSpravceRoz;
        private AvLabel lblPrikazceVZO;
        private AvPanel pnlPrikazceVZO;
        private AvPanel pnlVPS;
        private AvPanel pnlBezPrikazeVZO;
        private AvPanel pnlObdobi;
        AvLabel lblObdobi;
        private AvComboBox cboObdobiOd;
        private AvComboBox cboObdobiDo;
        private AvPanel pnlUtvar;
        private AvPanel pnlBV_VPS;
        private AvLabel lvlVecSpec;
        private AvTextBox txtVecSpec;
        private AvGroupBox pnlTypLL;
        private AvRadioButton rbZaznamOPrijmu;
        private AvRadioButton rbZaznamOVydaji;
        private AvRadioButton rbZaznamOVratce;
        private AvPanel pnlHromadnyLL;
        private AvPanel pnlCisloAkceEDS;
        private AvTextBox txtCisloAkceEDS;
        private AvLabel lblCisloAkceEDS;
        private AvPanel pnlSpravce;
        private AvLabel lblSpravcePolRoz;
        private AvLabel lblPrikazce;
        private AvTextBoxDatum datSpravcePolRoz;
        private AvTextBoxDatum datPrikazce;
        private AvLabel avLabel7;
        private SpolCiselniky.RZ.CiselnikZamestnanec ciselnikSpravcePolRoz;
        private AvLabel avLabel2;
        private SpolCiselniky.RZ.CiselnikZamestnanec ciselnikPrikazce;
        private AvCheckBox chkZobrazitPolozkyMajetku;
        private AvPanel pnlPolozkyMajetku;
        private AvTextBox txtInventarniCislo;
        private AvLabel lblInventarniCislo;
        private AvTextBoxMoney txtCastkaTechnickehoZhodnoceni;
        private AvLabel lblCastkaTechnickehoZhodnoceni;
        private AvTextBoxMoney txtCastkaTechnickehoMajetku;
        private AvLabel lblCastkaTechnickehoMajetku;

        /// <summary>
        /// Designer layout. The form is 595x409. The panel heights that formatForm subtracts are:
        /// pnlUtvar 31, pnlObdobi 26, pnlSpravce 53, pnlPrikazceVZO 28, pnlBezPrikazeVZO 79,
        /// pnlBV_VPS 57, pnlCisloAkceEDS 28 and pnlPolozkyMajetku 81. The radio UIDs set here feed
        /// reportName.
        /// </summary>
        private void InitializeComponent()
        {
            lblObdobi = new AvLabel();
            ciselnikUtvar = new CiselnikUtvar();
            lblUtvar = new AvLabel();
            lblPrikazceVZO = new AvLabel();
            ciselnikPrikazceVZO = new SpolCiselniky.RZ.CiselnikZamestnanec();
            lblSpravceRoz = new AvLabel();
            ciselnikSpravceRoz = new SpolCiselniky.RZ.CiselnikZamestnanec();
            lblUcetni = new AvLabel();
            ciselnikUcetni = new SpolCiselniky.RZ.CiselnikZamestnanec();
            ciselnikOdpovOsoba = new SpolCiselniky.RZ.CiselnikZamestnanec();
            lblOdpovOsoba = new AvLabel();
            avLabel3 = new AvLabel();
            avLabel4 = new AvLabel();
            avLabel5 = new AvLabel();
            avLabel6 = new AvLabel();
            datPrikazceVZO = new AvTextBoxDatum();
            datSpravceRoz = new AvTextBoxDatum();
            datUcetni = new AvTextBoxDatum();
            datOdpovOsoba = new AvTextBoxDatum();
            lblRealizatorPlatby = new AvLabel();
            datRealizatorPlatby = new AvTextBoxDatum();
            ciselnikRealizatorPlatby = new SpolCiselniky.RZ.CiselnikZamestnanec();
            avLabel8 = new AvLabel();
            pnlPrikazceVZO = new AvPanel();
            pnlBezPrikazeVZO = new AvPanel();
            pnlVPS = new AvPanel();
            cboObdobiDo = new AvComboBox();
            cboObdobiOd = new AvComboBox();
            pnlObdobi = new AvPanel();
            pnlUtvar = new AvPanel();
            lvlVecSpec = new AvLabel();
            pnlBV_VPS = new AvPanel();
            txtVecSpec = new AvTextBox();
            pnlTypLL = new AvGroupBox();
            rbZaznamOPrijmu = new AvRadioButton();
            rbZaznamOVydaji = new AvRadioButton();
            rbZaznamOVratce = new AvRadioButton();
            pnlHromadnyLL = new AvPanel();
            avLabel2 = new AvLabel();
            avLabel7 = new AvLabel();
            datPrikazce = new AvTextBoxDatum();
            datSpravcePolRoz = new AvTextBoxDatum();
            lblPrikazce = new AvLabel();
            lblSpravcePolRoz = new AvLabel();
            pnlSpravce = new AvPanel();
            ciselnikSpravcePolRoz = new SpolCiselniky.RZ.CiselnikZamestnanec();
            ciselnikPrikazce = new SpolCiselniky.RZ.CiselnikZamestnanec();
            pnlCisloAkceEDS = new AvPanel();
            txtCisloAkceEDS = new AvTextBox();
            lblCisloAkceEDS = new AvLabel();
            chkZobrazitPolozkyMajetku = new AvCheckBox();
            pnlPolozkyMajetku = new AvPanel();
            txtInventarniCislo = new AvTextBox();
            lblInventarniCislo = new AvLabel();
            txtCastkaTechnickehoZhodnoceni = new AvTextBoxMoney();
            lblCastkaTechnickehoZhodnoceni = new AvLabel();
            txtCastkaTechnickehoMajetku = new AvTextBoxMoney();
            lblCastkaTechnickehoMajetku = new AvLabel();
            prgPaperOrientation.SuspendLayout();
            DolniPanel.SuspendLayout();
            HorniPanel.SuspendLayout();
            pnlPrikazceVZO.SuspendLayout();
            pnlBezPrikazeVZO.SuspendLayout();
            pnlVPS.SuspendLayout();
            pnlObdobi.SuspendLayout();
            pnlUtvar.SuspendLayout();
            pnlBV_VPS.SuspendLayout();
            pnlTypLL.SuspendLayout();
            pnlSpravce.SuspendLayout();
            pnlCisloAkceEDS.SuspendLayout();
            pnlPolozkyMajetku.SuspendLayout();
            this.SuspendLayout();
            //
            //prgPaperOrientation
            //
            prgPaperOrientation.Location = new Point(-200, 342);
            //
            //btnOK
            //
            btnOK.Location = new Point(220, 9);
            //
            //btnZrus
            //
            btnZrus.Location = new Point(300, 9);
            //
            //DolniPanel
            //
            DolniPanel.Location = new Point(0, 369);
            DolniPanel.Size = new Size(595, 40);
            //
            //HorniPanel
            //
            HorniPanel.Controls.Add(chkZobrazitPolozkyMajetku);
            HorniPanel.Controls.Add(pnlPolozkyMajetku);
            HorniPanel.Controls.Add(pnlCisloAkceEDS);
            HorniPanel.Controls.Add(pnlHromadnyLL);
            HorniPanel.Controls.Add(pnlUtvar);
            HorniPanel.Controls.Add(pnlBV_VPS);
            HorniPanel.Controls.Add(pnlTypLL);
            HorniPanel.Controls.Add(pnlObdobi);
            HorniPanel.Controls.Add(pnlVPS);
            HorniPanel.Controls.Add(pnlBezPrikazeVZO);
            HorniPanel.Controls.Add(pnlSpravce);
            HorniPanel.Controls.Add(pnlPrikazceVZO);

            HorniPanel.Size = new Size(595, 369);
            HorniPanel.Controls.SetChildIndex(this.pnlPrikazceVZO, 0);
            HorniPanel.Controls.SetChildIndex(this.pnlSpravce, 0);
            HorniPanel.Controls.SetChildIndex(this.pnlBezPrikazeVZO, 0);
            HorniPanel.Controls.SetChildIndex(this.pnlVPS, 0);
            HorniPanel.Controls.SetChildIndex(this.pnlObdobi, 0);
            HorniPanel.Controls.SetChildIndex(this.pnlTypLL, 0);
            HorniPanel.Controls.SetChildIndex(this.pnlBV_VPS, 0);
            HorniPanel.Controls.SetChildIndex(this.pnlUtvar, 0);
            HorniPanel.Controls.SetChildIndex(this.pnlHromadnyLL, 0);
            HorniPanel.Controls.SetChildIndex(this.pnlCisloAkceEDS, 0);
            HorniPanel.Controls.SetChildIndex(this.pnlPolozkyMajetku, 0);

            HorniPanel.Controls.SetChildIndex(this.chkZobrazitPolozkyMajetku, 0);
            HorniPanel.Controls.SetChildIndex(prgPaperOrientation, 0);
            //
            //ciselnikUtvar
            //
            ciselnikUtvar.DalsiWhere = null;
            ciselnikUtvar.Display = "";
            ciselnikUtvar.DisplayWidth = 96;
            ciselnikUtvar.FillText = true;
            ciselnikUtvar.JsemVeFiltru = false;
            ciselnikUtvar.Key = null;
            ciselnikUtvar.Location = new Point(147, 4);
            ciselnikUtvar.MaxLength = 32767;
            ciselnikUtvar.MenuAgendy = null;
            ciselnikUtvar.ModAddParams = false;
            ciselnikUtvar.Modul = null;
            ciselnikUtvar.MultiCiselnikVSestave = null;
            ciselnikUtvar.Name = "ciselnikUtvar";
            ciselnikUtvar.NenastavovatNahodnouHodnotu = false;
            ciselnikUtvar.ObjektVyplneneHodnoty = null;
            ciselnikUtvar.OrganizacniStrukturaStav = VyberPodleOrgStrukturaStav.BezStavu;
            ciselnikUtvar.ParametryProAgendu = null;
            ciselnikUtvar.PictureBoxProNevyplneny = null;
            ciselnikUtvar.PolozkaContextMenu = null;
            ciselnikUtvar.SelectionLength = 0;
            ciselnikUtvar.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            ciselnikUtvar.Size = new Size(427, 24);
            ciselnikUtvar.CYVETOWinFormHost = null;
            ciselnikUtvar.TabIndex = 0;
            ciselnikUtvar.VsechnyVyrazy = false;
            ciselnikUtvar.Where = null;
            ciselnikUtvar.WHEre = null;
            //
            //lblUtvar
            //
            lblUtvar.Location = new Point(12, 4);
            lblUtvar.Name = "lblUtvar";
            lblUtvar.Size = new Size(36, 13);
            lblUtvar.TabIndex = 0;
            lblUtvar.Text = "Útvar:";
            //
            //lblPrikazceVZO
            //
            lblPrikazceVZO.Location = new Point(12, 3);
            lblPrikazceVZO.Name = "lblPrikazceVZO";
            lblPrikazceVZO.Size = new Size(129, 13);
            lblPrikazceVZO.TabIndex = 2;
            lblPrikazceVZO.Text = "Příkazce za VZO (FKSP):";
            //
            //ciselnikPrikazceVZO
            //
            ciselnikPrikazceVZO.CVsSklad_id = null;
            ciselnikPrikazceVZO.DalsiWhere = null;
            ciselnikPrikazceVZO.Display = "";
            ciselnikPrikazceVZO.DisplayWidth = 96;
            ciselnikPrikazceVZO.FillText = true;
            ciselnikPrikazceVZO.JsemVeFiltru = false;
            ciselnikPrikazceVZO.Key = null;
            ciselnikPrikazceVZO.Location = new Point(147, 3);
            ciselnikPrikazceVZO.MaxLength = 32767;
            ciselnikPrikazceVZO.MenuAgendy = null;
            ciselnikPrikazceVZO.ModAddParams = false;
            ciselnikPrikazceVZO.Modul = null;
            ciselnikPrikazceVZO.MultiCiselnikVSestave = null;
            ciselnikPrikazceVZO.Name = "ciselnikPrikazceVZO";
            ciselnikPrikazceVZO.NenastavovatNahodnouHodnotu = false;
            ciselnikPrikazceVZO.ObjektVyplneneHodnoty = null;
            ciselnikPrikazceVZO.ParametryProAgendu = null;
            ciselnikPrikazceVZO.PictureBoxProNevyplneny = null;
            ciselnikPrikazceVZO.PolozkaContextMenu = null;
            ciselnikPrikazceVZO.SelectionLength = 0;
            ciselnikPrikazceVZO.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            ciselnikPrikazceVZO.ShowKonto = false;
            ciselnikPrikazceVZO.ShowStredisko = false;
            ciselnikPrikazceVZO.Size = new Size(278, 21);
            ciselnikPrikazceVZO.CYVETOWinFormHost = null;
            ciselnikPrikazceVZO.TabIndex = 0;
            ciselnikPrikazceVZO.VsechnyVyrazy = false;
            ciselnikPrikazceVZO.Where = null;
            ciselnikPrikazceVZO.WHEre = null;
            //
            //lblSpravceRoz
            //
            lblSpravceRoz.Location = new Point(12, 1);
            lblSpravceRoz.Name = "lblSpravceRoz";
            lblSpravceRoz.Size = new Size(132, 13);
            lblSpravceRoz.TabIndex = 6;
            lblSpravceRoz.Text = "Správce rozpočtu / FKSP:";
            //
            //ciselnikSpravceRoz
            //
            ciselnikSpravceRoz.CVsSklad_id = null;
            ciselnikSpravceRoz.DalsiWhere = null;
            ciselnikSpravceRoz.Display = "";
            ciselnikSpravceRoz.DisplayWidth = 96;
            ciselnikSpravceRoz.FillText = true;
            ciselnikSpravceRoz.JsemVeFiltru = false;
            ciselnikSpravceRoz.Key = null;
            ciselnikSpravceRoz.Location = new Point(147, 1);
            ciselnikSpravceRoz.MaxLength = 32767;
            ciselnikSpravceRoz.MenuAgendy = null;
            ciselnikSpravceRoz.ModAddParams = false;
            ciselnikSpravceRoz.Modul = null;
            ciselnikSpravceRoz.MultiCiselnikVSestave = null;
            ciselnikSpravceRoz.Name = "ciselnikSpravceRoz";
            ciselnikSpravceRoz.NenastavovatNahodnouHodnotu = false;
            ciselnikSpravceRoz.ObjektVyplneneHodnoty = null;
            ciselnikSpravceRoz.ParametryProAgendu = null;
            ciselnikSpravceRoz.PictureBoxProNevyplneny = null;
            ciselnikSpravceRoz.PolozkaContextMenu = null;
            ciselnikSpravceRoz.SelectionLength = 0;
            ciselnikSpravceRoz.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            ciselnikSpravceRoz.ShowKonto = false;
            ciselnikSpravceRoz.ShowStredisko = false;
            ciselnikSpravceRoz.Size = new Size(278, 21);
            ciselnikSpravceRoz.CYVETOWinFormHost = null;
            ciselnikSpravceRoz.TabIndex = 0;
            ciselnikSpravceRoz.VsechnyVyrazy = false;
            ciselnikSpravceRoz.Where = null;
            ciselnikSpravceRoz.WHEre = null;
            //
            //lblUcetni
            //
            lblUcetni.Location = new Point(12, 27);
            lblUcetni.Name = "lblUcetni";
            lblUcetni.Size = new Size(76, 13);
            lblUcetni.TabIndex = 7;
            lblUcetni.Text = "Hlavní účetní:";
            //
            //ciselnikUcetni
            //
            ciselnikUcetni.CVsSklad_id = null;
            ciselnikUcetni.DalsiWhere = null;
            ciselnikUcetni.Display = "";
            ciselnikUcetni.DisplayWidth = 96;
            ciselnikUcetni.FillText = true;
            ciselnikUcetni.JsemVeFiltru = false;
            ciselnikUcetni.Key = null;
            ciselnikUcetni.Location = new Point(147, 27);
            ciselnikUcetni.MaxLength = 32767;
            ciselnikUcetni.MenuAgendy = null;
            ciselnikUcetni.ModAddParams = false;
            ciselnikUcetni.Modul = null;
            ciselnikUcetni.MultiCiselnikVSestave = null;
            ciselnikUcetni.Name = "ciselnikUcetni";
            ciselnikUcetni.NenastavovatNahodnouHodnotu = false;
            ciselnikUcetni.ObjektVyplneneHodnoty = null;
            ciselnikUcetni.ParametryProAgendu = null;
            ciselnikUcetni.PictureBoxProNevyplneny = null;
            ciselnikUcetni.PolozkaContextMenu = null;
            ciselnikUcetni.SelectionLength = 0;
            ciselnikUcetni.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            ciselnikUcetni.ShowKonto = false;
            ciselnikUcetni.ShowStredisko = false;
            ciselnikUcetni.Size = new Size(278, 21);
            ciselnikUcetni.CYVETOWinFormHost = null;
            ciselnikUcetni.TabIndex = 1;
            ciselnikUcetni.VsechnyVyrazy = false;
            ciselnikUcetni.Where = null;
            ciselnikUcetni.WHEre = null;
            //
            //ciselnikOdpovOsoba
            //
            ciselnikOdpovOsoba.CVsSklad_id = null;
            ciselnikOdpovOsoba.DalsiWhere = null;
            ciselnikOdpovOsoba.Display = "";
            ciselnikOdpovOsoba.DisplayWidth = 96;
            ciselnikOdpovOsoba.FillText = true;
            ciselnikOdpovOsoba.JsemVeFiltru = false;
            ciselnikOdpovOsoba.Key = null;
            ciselnikOdpovOsoba.Location = new Point(147, 54);
            ciselnikOdpovOsoba.MaxLength = 32767;
            ciselnikOdpovOsoba.MenuAgendy = null;
            ciselnikOdpovOsoba.ModAddParams = false;
            ciselnikOdpovOsoba.Modul = null;
            ciselnikOdpovOsoba.MultiCiselnikVSestave = null;
            ciselnikOdpovOsoba.Name = "ciselnikOdpovOsoba";
            ciselnikOdpovOsoba.NenastavovatNahodnouHodnotu = false;
            ciselnikOdpovOsoba.ObjektVyplneneHodnoty = null;
            ciselnikOdpovOsoba.ParametryProAgendu = null;
            ciselnikOdpovOsoba.PictureBoxProNevyplneny = null;
            ciselnikOdpovOsoba.PolozkaContextMenu = null;
            ciselnikOdpovOsoba.SelectionLength = 0;
            ciselnikOdpovOsoba.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            ciselnikOdpovOsoba.ShowKonto = false;
            ciselnikOdpovOsoba.ShowStredisko = false;
            ciselnikOdpovOsoba.Size = new Size(278, 21);
            ciselnikOdpovOsoba.CYVETOWinFormHost = null;
            ciselnikOdpovOsoba.TabIndex = 2;
            ciselnikOdpovOsoba.VsechnyVyrazy = false;
            ciselnikOdpovOsoba.Where = null;
            ciselnikOdpovOsoba.WHEre = null;
            //
            //lblOdpovOsoba
            //
            lblOdpovOsoba.AutoSize = false;
            lblOdpovOsoba.Location = new Point(12, 54);
            lblOdpovOsoba.Name = "lblOdpovOsoba";
            lblOdpovOsoba.Size = new Size(129, 25);
            lblOdpovOsoba.TabIndex = 8;
            lblOdpovOsoba.Text = "Odpovědná osoba:";
            //
            //avLabel3
            //
            avLabel3.Location = new Point(441, 3);
            avLabel3.Name = "avLabel3";
            avLabel3.Size = new Size(41, 13);
            avLabel3.TabIndex = 3;
            avLabel3.Text = "Datum:";
            //
            //avLabel4
            //
            avLabel4.Location = new Point(440, 1);
            avLabel4.Name = "avLabel4";
            avLabel4.Size = new Size(41, 13);
            avLabel4.TabIndex = 9;
            avLabel4.Text = "Datum:";
            //
            //avLabel5
            //
            avLabel5.Location = new Point(440, 27);
            avLabel5.Name = "avLabel5";
            avLabel5.Size = new Size(41, 13);
            avLabel5.TabIndex = 10;
            avLabel5.Text = "Datum:";
            //
            //avLabel6
            //
            avLabel6.Location = new Point(440, 54);
            avLabel6.Name = "avLabel6";
            avLabel6.Size = new Size(41, 13);
            avLabel6.TabIndex = 11;
            avLabel6.Text = "Datum:";
            //
            //datPrikazceVZO
            //
            datPrikazceVZO.DalsiWhere = null;
            datPrikazceVZO.Location = new Point(487, 3);
            datPrikazceVZO.MenuAgendy = null;
            datPrikazceVZO.ModAddParams = false;
            datPrikazceVZO.Name = "datPrikazceVZO";
            datPrikazceVZO.NenastavovatNahodnouHodnotu = false;
            datPrikazceVZO.ObjektVyplneneHodnoty = null;
            datPrikazceVZO.PictureBoxProNevyplneny = null;
            datPrikazceVZO.ReadOnly = false;
            datPrikazceVZO.SelectionLength = 0;
            datPrikazceVZO.Size = new Size(87, 21);
            datPrikazceVZO.CYVETOWinFormHost = null;
            datPrikazceVZO.TabIndex = 1;
            datPrikazceVZO.VsechnyVyrazy = false;
            //
            //datSpravceRoz
            //
            datSpravceRoz.DalsiWhere = null;
            datSpravceRoz.Location = new Point(487, 1);
            datSpravceRoz.MenuAgendy = null;
            datSpravceRoz.ModAddParams = false;
            datSpravceRoz.Name = "datSpravceRoz";
            datSpravceRoz.NenastavovatNahodnouHodnotu = false;
            datSpravceRoz.ObjektVyplneneHodnoty = null;
            datSpravceRoz.PictureBoxProNevyplneny = null;
            datSpravceRoz.ReadOnly = false;
            datSpravceRoz.SelectionLength = 0;
            datSpravceRoz.Size = new Size(87, 21);
            datSpravceRoz.CYVETOWinFormHost = null;
            datSpravceRoz.TabIndex = 1;
            datSpravceRoz.VsechnyVyrazy = false;
            //
            //datUcetni
            //
            datUcetni.DalsiWhere = null;
            datUcetni.Location = new Point(487, 27);
            datUcetni.MenuAgendy = null;
            datUcetni.ModAddParams = false;
            datUcetni.Name = "datUcetni";
            datUcetni.NenastavovatNahodnouHodnotu = false;
            datUcetni.ObjektVyplneneHodnoty = null;
            datUcetni.PictureBoxProNevyplneny = null;
            datUcetni.ReadOnly = false;
            datUcetni.SelectionLength = 0;
            datUcetni.Size = new Size(87, 21);
            datUcetni.CYVETOWinFormHost = null;
            datUcetni.TabIndex = 3;
            datUcetni.VsechnyVyrazy = false;
            //
            //datOdpovOsoba
            //
            datOdpovOsoba.DalsiWhere = null;
            datOdpovOsoba.Location = new Point(487, 54);
            datOdpovOsoba.MenuAgendy = null;
            datOdpovOsoba.ModAddParams = false;
            datOdpovOsoba.Name = "datOdpovOsoba";
            datOdpovOsoba.NenastavovatNahodnouHodnotu = false;
            datOdpovOsoba.ObjektVyplneneHodnoty = null;
            datOdpovOsoba.PictureBoxProNevyplneny = null;
            datOdpovOsoba.ReadOnly = false;
            datOdpovOsoba.SelectionLength = 0;
            datOdpovOsoba.Size = new Size(87, 21);
            datOdpovOsoba.CYVETOWinFormHost = null;
            datOdpovOsoba.TabIndex = 5;
            datOdpovOsoba.VsechnyVyrazy = false;
            //
            //lblRealizatorPlatby
            //
            lblRealizatorPlatby.AutoSize = false;
            lblRealizatorPlatby.Location = new Point(12, 3);
            lblRealizatorPlatby.Name = "lblRealizatorPlatby";
            lblRealizatorPlatby.Size = new Size(132, 30);
            lblRealizatorPlatby.TabIndex = 2;
            lblRealizatorPlatby.Text = "Realizátor plat. styku:";
            //
            //datRealizatorPlatby
            //
            datRealizatorPlatby.DalsiWhere = null;
            datRealizatorPlatby.Location = new Point(487, 3);
            datRealizatorPlatby.MenuAgendy = null;
            datRealizatorPlatby.ModAddParams = false;
            datRealizatorPlatby.Name = "datRealizatorPlatby";
            datRealizatorPlatby.NenastavovatNahodnouHodnotu = false;
            datRealizatorPlatby.ObjektVyplneneHodnoty = null;
            datRealizatorPlatby.PictureBoxProNevyplneny = null;
            datRealizatorPlatby.ReadOnly = false;
            datRealizatorPlatby.SelectionLength = 0;
            datRealizatorPlatby.Size = new Size(87, 21);
            datRealizatorPlatby.CYVETOWinFormHost = null;
            datRealizatorPlatby.TabIndex = 1;
            datRealizatorPlatby.VsechnyVyrazy = false;
            //
            //ciselnikRealizatorPlatby
            //
            ciselnikRealizatorPlatby.CVsSklad_id = null;
            ciselnikRealizatorPlatby.DalsiWhere = null;
            ciselnikRealizatorPlatby.Display = "";
            ciselnikRealizatorPlatby.DisplayWidth = 96;
            ciselnikRealizatorPlatby.FillText = true;
            ciselnikRealizatorPlatby.JsemVeFiltru = false;
            ciselnikRealizatorPlatby.Key = null;
            ciselnikRealizatorPlatby.Location = new Point(147, 3);
            ciselnikRealizatorPlatby.MaxLength = 32767;
            ciselnikRealizatorPlatby.MenuAgendy = null;
            ciselnikRealizatorPlatby.ModAddParams = false;
            ciselnikRealizatorPlatby.Modul = null;
            ciselnikRealizatorPlatby.MultiCiselnikVSestave = null;
            ciselnikRealizatorPlatby.Name = "ciselnikRealizatorPlatby";
            ciselnikRealizatorPlatby.NenastavovatNahodnouHodnotu = false;
            ciselnikRealizatorPlatby.ObjektVyplneneHodnoty = null;
            ciselnikRealizatorPlatby.ParametryProAgendu = null;
            ciselnikRealizatorPlatby.PictureBoxProNevyplneny = null;
            ciselnikRealizatorPlatby.PolozkaContextMenu = null;
            ciselnikRealizatorPlatby.SelectionLength = 0;
            ciselnikRealizatorPlatby.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            ciselnikRealizatorPlatby.ShowKonto = false;
            ciselnikRealizatorPlatby.ShowStredisko = false;
            ciselnikRealizatorPlatby.Size = new Size(278, 21);
            ciselnikRealizatorPlatby.CYVETOWinFormHost = null;
            ciselnikRealizatorPlatby.TabIndex = 0;
            ciselnikRealizatorPlatby.VsechnyVyrazy = false;
            ciselnikRealizatorPlatby.Where = null;
            ciselnikRealizatorPlatby.WHEre = null;
            //
            //avLabel8
            //
            avLabel8.Location = new Point(440, 3);
            avLabel8.Name = "avLabel8";
            avLabel8.Size = new Size(41, 13);
            avLabel8.TabIndex = 3;
            avLabel8.Text = "Datum:";
            //
            //pnlPrikazceVZO
            //
            pnlPrikazceVZO.BackColor = SystemColors.Control;
            pnlPrikazceVZO.Controls.Add(lblPrikazceVZO);
            pnlPrikazceVZO.Controls.Add(datPrikazceVZO);
            pnlPrikazceVZO.Controls.Add(ciselnikPrikazceVZO);
            pnlPrikazceVZO.Controls.Add(avLabel3);
            pnlPrikazceVZO.ForeColor = SystemColors.ControlText;
            pnlPrikazceVZO.Location = new Point(0, 157);
            pnlPrikazceVZO.Name = "pnlPrikazceVZO";
            pnlPrikazceVZO.Size = new Size(583, 28);
            pnlPrikazceVZO.TabIndex = 3;
            //
            //pnlBezPrikazeVZO
            //
            pnlBezPrikazeVZO.Controls.Add(lblSpravceRoz);
            pnlBezPrikazeVZO.Controls.Add(ciselnikSpravceRoz);
            pnlBezPrikazeVZO.Controls.Add(lblUcetni);
            pnlBezPrikazeVZO.Controls.Add(avLabel4);
            pnlBezPrikazeVZO.Controls.Add(lblOdpovOsoba);
            pnlBezPrikazeVZO.Controls.Add(datSpravceRoz);
            pnlBezPrikazeVZO.Controls.Add(avLabel6);
            pnlBezPrikazeVZO.Controls.Add(avLabel5);
            pnlBezPrikazeVZO.Controls.Add(datUcetni);
            pnlBezPrikazeVZO.Controls.Add(datOdpovOsoba);
            pnlBezPrikazeVZO.Controls.Add(ciselnikUcetni);
            pnlBezPrikazeVZO.Controls.Add(ciselnikOdpovOsoba);
            pnlBezPrikazeVZO.Location = new Point(0, 184);
            pnlBezPrikazeVZO.Name = "pnlBezPrikazeVZO";
            pnlBezPrikazeVZO.Size = new Size(583, 79);
            pnlBezPrikazeVZO.TabIndex = 4;
            //
            //pnlVPS
            //
            pnlVPS.Controls.Add(ciselnikRealizatorPlatby);
            pnlVPS.Controls.Add(datRealizatorPlatby);
            pnlVPS.Controls.Add(lblRealizatorPlatby);
            pnlVPS.Controls.Add(avLabel8);
            pnlVPS.Location = new Point(0, 72);
            pnlVPS.Name = "pnlVPS";
            pnlVPS.Size = new Size(583, 28);
            pnlVPS.TabIndex = 5;
            //
            //cboObdobiDo
            //
            cboObdobiDo.DropDownStyle = ComboBoxStyle.DropDownList;
            cboObdobiDo.Location = new Point(241, 3);
            cboObdobiDo.Name = "cboObdobiDo";
            cboObdobiDo.NenastavovatNahodnouHodnotu = false;
            cboObdobiDo.PictureBoxProNevyplneny = null;
            cboObdobiDo.Size = new Size(75, 21);
            cboObdobiDo.CYVETOWinFormHost = null;
            cboObdobiDo.TabIndex = 1;
            cboObdobiDo.SelectedIndexChanged += new EventHandler(cboObdobiDo_SelectedIndexChanged);
            //
            //cboObdobiOd
            //
            cboObdobiOd.DropDownStyle = ComboBoxStyle.DropDownList;
            cboObdobiOd.Location = new Point(147, 3);
            cboObdobiOd.Name = "cboObdobiOd";
            cboObdobiOd.NenastavovatNahodnouHodnotu = false;
            cboObdobiOd.PictureBoxProNevyplneny = null;
            cboObdobiOd.Size = new Size(75, 21);
            cboObdobiOd.CYVETOWinFormHost = null;
            cboObdobiOd.TabIndex = 0;
            cboObdobiOd.SelectedIndexChanged += new EventHandler(cboObdobiOd_SelectedIndexChanged);
            //
            //pnlObdobi
            //
            pnlObdobi.Controls.Add(lblObdobi);
            pnlObdobi.Controls.Add(cboObdobiOd);
            pnlObdobi.Controls.Add(cboObdobiDo);
            pnlObdobi.Location = new Point(0, 46);
            pnlObdobi.Name = "pnlObdobi";
            pnlObdobi.Size = new Size(583, 26);
            pnlObdobi.TabIndex = 1;
            //
            //lblObdobi
            //
            lblObdobi.Location = new Point(12, 6);
            lblObdobi.Name = "lblObdobi";
            lblObdobi.Size = new Size(86, 13);
            lblObdobi.TabIndex = 2;
            lblObdobi.Text = "Období Od - Do:";
            //
            //pnlUtvar
            //
            pnlUtvar.Controls.Add(lblUtvar);
            pnlUtvar.Controls.Add(ciselnikUtvar);
            pnlUtvar.Location = new Point(0, 12);
            pnlUtvar.Name = "pnlUtvar";
            pnlUtvar.Size = new Size(583, 31);
            pnlUtvar.TabIndex = 0;
            //
            //lvlVecSpec
            //
            lvlVecSpec.Location = new Point(12, 6);
            lvlVecSpec.Name = "lvlVecSpec";
            lvlVecSpec.Size = new Size(129, 13);
            lvlVecSpec.TabIndex = 1;
            lvlVecSpec.Text = "Věcná specifikace platby:";

            //
            //pnlBV_VPS
            //
            pnlBV_VPS.Controls.Add(txtVecSpec);
            pnlBV_VPS.Controls.Add(lvlVecSpec);
            pnlBV_VPS.Location = new Point(0, 264);
            pnlBV_VPS.Name = "pnlBV_VPS";
            pnlBV_VPS.Size = new Size(583, 57);
            pnlBV_VPS.TabIndex = 6;
            //
            //txtVecSpec
            //
            txtVecSpec.AcceptsReturn = true;
            txtVecSpec.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            txtVecSpec.Location = new Point(147, 3);
            txtVecSpec.Multiline = true;
            txtVecSpec.Name = "txtVecSpec";
            txtVecSpec.NenastavovatNahodnouHodnotu = false;
            txtVecSpec.ObjektVyplneneHodnoty = null;
            txtVecSpec.ScrollBars = ScrollBars.Vertical;
            txtVecSpec.Size = new Size(427, 51);
            txtVecSpec.CYVETOWinFormHost = null;
            txtVecSpec.TabIndex = 0;
            //
            //pnlTypLL
            //
            this.pnlTypLL.Controls.Add(this.rbZaznamOPrijmu);
            this.pnlTypLL.Controls.Add(this.rbZaznamOVydaji);
            this.pnlTypLL.Controls.Add(this.rbZaznamOVratce);
            this.pnlTypLL.Location = new System.Drawing.Point(589, 12);
            this.pnlTypLL.Name = "pnlTypLL";
            this.pnlTypLL.Size = new System.Drawing.Size(135, 98);
            this.pnlTypLL.TabIndex = 14;
            this.pnlTypLL.TabStop = false;
            this.pnlTypLL.Text = "Typ likvidačního listu";
            this.pnlTypLL.Visible = false;
            //
            //rbZaznamOPrijmu
            //
            this.rbZaznamOPrijmu.AutoSize = true;
            this.rbZaznamOPrijmu.Location = new System.Drawing.Point(17, 42);
            this.rbZaznamOPrijmu.Name = "rbZaznamOPrijmu";
            this.rbZaznamOPrijmu.Size = new System.Drawing.Size(105, 17);
            this.rbZaznamOPrijmu.TabIndex = 0;
            this.rbZaznamOPrijmu.Text = "Záznam o příjmu";
            this.rbZaznamOPrijmu.UID = "VPS10";
            this.rbZaznamOPrijmu.UseVisualStyleBackColor = true;
            this.rbZaznamOPrijmu.CheckedChanged += new System.EventHandler(this.rbZaznamOVratce_CheckedChanged);
            //
            //rbZaznamOVydaji
            //
            this.rbZaznamOVydaji.AutoSize = true;
            this.rbZaznamOVydaji.Checked = true;
            this.rbZaznamOVydaji.Location = new System.Drawing.Point(17, 19);
            this.rbZaznamOVydaji.Name = "rbZaznamOVydaji";
            this.rbZaznamOVydaji.Size = new System.Drawing.Size(102, 17);
            this.rbZaznamOVydaji.CYVETOChecked = true;
            this.rbZaznamOVydaji.TabIndex = 0;
            this.rbZaznamOVydaji.TabStop = true;
            this.rbZaznamOVydaji.Text = "Záznam o výdaji";
            this.rbZaznamOVydaji.UID = "VPS11";
            this.rbZaznamOVydaji.UseVisualStyleBackColor = true;
            this.rbZaznamOVydaji.CheckedChanged += new System.EventHandler(this.rbZaznamOVratce_CheckedChanged);
            //
            //rbZaznamOVratce
            //
            this.rbZaznamOVratce.AutoSize = true;
            this.rbZaznamOVratce.Location = new System.Drawing.Point(17, 65);
            this.rbZaznamOVratce.Name = "rbZaznamOVratce";
            this.rbZaznamOVratce.Size = new System.Drawing.Size(105, 17);
            this.rbZaznamOVratce.TabIndex = 0;
            this.rbZaznamOVratce.Text = "Záznam o vratce";
            this.rbZaznamOVratce.UID = "VPS12";
            this.rbZaznamOVratce.UseVisualStyleBackColor = true;
            this.rbZaznamOVratce.CheckedChanged += new System.EventHandler(this.rbZaznamOVratce_CheckedChanged);
            //
            //pnlHromadnyLL
            //
            this.pnlHromadnyLL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHromadnyLL.Location = new System.Drawing.Point(0, 345);
            this.pnlHromadnyLL.Name = "pnlHromadnyLL";
            this.pnlHromadnyLL.Size = new System.Drawing.Size(724, 59);
            this.pnlHromadnyLL.TabIndex = 11;
            this.pnlHromadnyLL.Visible = false;
            //
            //avLabel2
            //
            this.avLabel2.Location = new System.Drawing.Point(440, 30);
            this.avLabel2.Name = "avLabel2";
            this.avLabel2.Size = new System.Drawing.Size(41, 13);
            this.avLabel2.TabIndex = 7;
            this.avLabel2.Text = "Datum:";
            //
            //avLabel7
            //
            this.avLabel7.Location = new System.Drawing.Point(440, 3);
            this.avLabel7.Name = "avLabel7";
            this.avLabel7.Size = new System.Drawing.Size(41, 13);
            this.avLabel7.TabIndex = 6;
            this.avLabel7.Text = "Datum:";
            //
            //datPrikazce
            //
            this.datPrikazce.DalsiWhere = null;
            this.datPrikazce.Location = new System.Drawing.Point(487, 30);
            this.datPrikazce.MenuAgendy = null;
            this.datPrikazce.ModAddParams = false;
            this.datPrikazce.Name = "datPrikazce";
            this.datPrikazce.NenastavovatNahodnouHodnotu = false;
            this.datPrikazce.ObjektVyplneneHodnoty = null;
            this.datPrikazce.PictureBoxProNevyplneny = null;
            this.datPrikazce.ReadOnly = false;
            this.datPrikazce.SelectionLength = 0;
            this.datPrikazce.Size = new System.Drawing.Size(87, 21);
            this.datPrikazce.CYVETOWinFormHost = null;
            this.datPrikazce.TabIndex = 3;
            this.datPrikazce.VsechnyVyrazy = false;
            //
            //datSpravcePolRoz
            //
            this.datSpravcePolRoz.DalsiWhere = null;
            this.datSpravcePolRoz.Location = new System.Drawing.Point(487, 3);
            this.datSpravcePolRoz.MenuAgendy = null;
            this.datSpravcePolRoz.ModAddParams = false;
            this.datSpravcePolRoz.Name = "datSpravcePolRoz";
            this.datSpravcePolRoz.NenastavovatNahodnouHodnotu = false;
            this.datSpravcePolRoz.ObjektVyplneneHodnoty = null;
            this.datSpravcePolRoz.PictureBoxProNevyplneny = null;
            this.datSpravcePolRoz.ReadOnly = false;
            this.datSpravcePolRoz.SelectionLength = 0;
            this.datSpravcePolRoz.Size = new System.Drawing.Size(87, 21);
            this.datSpravcePolRoz.CYVETOWinFormHost = null;
            this.datSpravcePolRoz.TabIndex = 1;
            this.datSpravcePolRoz.VsechnyVyrazy = false;
            //
            //lblPrikazce
            //
            this.lblPrikazce.Location = new System.Drawing.Point(12, 30);
            this.lblPrikazce.Name = "lblPrikazce";
            this.lblPrikazce.Size = new System.Drawing.Size(96, 13);
            this.lblPrikazce.TabIndex = 5;
            this.lblPrikazce.Text = "Příkazce operace:";
            //
            //lblSpravcePolRoz
            //
            this.lblSpravcePolRoz.Location = new System.Drawing.Point(12, 3);
            this.lblSpravcePolRoz.Name = "lblSpravcePolRoz";
            this.lblSpravcePolRoz.Size = new System.Drawing.Size(87, 13);
            this.lblSpravcePolRoz.TabIndex = 4;
            this.lblSpravcePolRoz.Text = "Správce pol. roz:";
            //
            //pnlSpravce
            //
            this.pnlSpravce.Controls.Add(this.lblSpravcePolRoz);
            this.pnlSpravce.Controls.Add(this.lblPrikazce);
            this.pnlSpravce.Controls.Add(this.datSpravcePolRoz);
            this.pnlSpravce.Controls.Add(this.datPrikazce);
            this.pnlSpravce.Controls.Add(this.avLabel7);
            this.pnlSpravce.Controls.Add(this.ciselnikSpravcePolRoz);
            this.pnlSpravce.Controls.Add(this.avLabel2);
            this.pnlSpravce.Controls.Add(this.ciselnikPrikazce);
            this.pnlSpravce.Location = new System.Drawing.Point(0, 100);
            this.pnlSpravce.Name = "pnlSpravce";
            this.pnlSpravce.Size = new System.Drawing.Size(583, 53);
            this.pnlSpravce.TabIndex = 2;
            //
            //ciselnikSpravcePolRoz
            //
            this.ciselnikSpravcePolRoz.CVsSklad_id = null;
            this.ciselnikSpravcePolRoz.DalsiWhere = null;
            this.ciselnikSpravcePolRoz.Display = "";
            this.ciselnikSpravcePolRoz.DisplayWidth = 96;
            this.ciselnikSpravcePolRoz.FillText = false;
            this.ciselnikSpravcePolRoz.JsemVeFiltru = false;
            this.ciselnikSpravcePolRoz.Key = null;
            this.ciselnikSpravcePolRoz.Location = new System.Drawing.Point(147, 3);
            this.ciselnikSpravcePolRoz.MaxLength = 32767;
            this.ciselnikSpravcePolRoz.MenuAgendy = null;
            this.ciselnikSpravcePolRoz.ModAddParams = false;
            this.ciselnikSpravcePolRoz.Modul = null;
            this.ciselnikSpravcePolRoz.MultiCiselnikVSestave = null;
            this.ciselnikSpravcePolRoz.Name = "ciselnikSpravcePolRoz";
            this.ciselnikSpravcePolRoz.NenastavovatNahodnouHodnotu = false;
            this.ciselnikSpravcePolRoz.ObjektVyplneneHodnoty = null;
            this.ciselnikSpravcePolRoz.ParametryProAgendu = null;
            this.ciselnikSpravcePolRoz.PictureBoxProNevyplneny = null;
            this.ciselnikSpravcePolRoz.PolozkaContextMenu = null;
            this.ciselnikSpravcePolRoz.SelectionLength = 0;
            this.ciselnikSpravcePolRoz.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.ciselnikSpravcePolRoz.ShowKonto = false;
            this.ciselnikSpravcePolRoz.ShowStredisko = false;
            this.ciselnikSpravcePolRoz.Size = new System.Drawing.Size(278, 21);
            this.ciselnikSpravcePolRoz.CYVETOWinFormHost = null;
            this.ciselnikSpravcePolRoz.TabIndex = 0;
            this.ciselnikSpravcePolRoz.VsechnyVyrazy = false;
            this.ciselnikSpravcePolRoz.Where = null;
            this.ciselnikSpravcePolRoz.WHEre = null;
            //
            //ciselnikPrikazce
            //
            this.ciselnikPrikazce.CVsSklad_id = null;
            this.ciselnikPrikazce.DalsiWhere = null;
            this.ciselnikPrikazce.Display = "";
            this.ciselnikPrikazce.DisplayWidth = 96;
            this.ciselnikPrikazce.FillText = true;
            this.ciselnikPrikazce.JsemVeFiltru = false;
            this.ciselnikPrikazce.Key = null;
            this.ciselnikPrikazce.Location = new System.Drawing.Point(147, 30);
            this.ciselnikPrikazce.MaxLength = 32767;
            this.ciselnikPrikazce.MenuAgendy = null;
            this.ciselnikPrikazce.ModAddParams = false;
            this.ciselnikPrikazce.Modul = null;
            this.ciselnikPrikazce.MultiCiselnikVSestave = null;
            this.ciselnikPrikazce.Name = "ciselnikPrikazce";
            this.ciselnikPrikazce.NenastavovatNahodnouHodnotu = false;
            this.ciselnikPrikazce.ObjektVyplneneHodnoty = null;
            this.ciselnikPrikazce.ParametryProAgendu = null;
            this.ciselnikPrikazce.PictureBoxProNevyplneny = null;
            this.ciselnikPrikazce.PolozkaContextMenu = null;
            this.ciselnikPrikazce.SelectionLength = 0;
            this.ciselnikPrikazce.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.ciselnikPrikazce.ShowKonto = false;
            this.ciselnikPrikazce.ShowStredisko = false;
            this.ciselnikPrikazce.Size = new System.Drawing.Size(278, 21);
            this.ciselnikPrikazce.CYVETOWinFormHost = null;
            this.ciselnikPrikazce.TabIndex = 1;
            this.ciselnikPrikazce.VsechnyVyrazy = false;
            this.ciselnikPrikazce.Where = null;
            this.ciselnikPrikazce.WHEre = null;
            //
            //pnlCisloAkceEDS
            //
            this.pnlCisloAkceEDS.Controls.Add(this.txtCisloAkceEDS);
            this.pnlCisloAkceEDS.Controls.Add(this.lblCisloAkceEDS);
            this.pnlCisloAkceEDS.Location = new System.Drawing.Point(0, 323);
            this.pnlCisloAkceEDS.Name = "pnlCisloAkceEDS";
            this.pnlCisloAkceEDS.Size = new System.Drawing.Size(425, 28);
            this.pnlCisloAkceEDS.TabIndex = 15;
            //
            //txtCisloAkceEDS
            //
            this.txtCisloAkceEDS.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtCisloAkceEDS.Location = new System.Drawing.Point(147, 3);
            this.txtCisloAkceEDS.MaxLength = 40;
            this.txtCisloAkceEDS.Name = "txtCisloAkceEDS";
            this.txtCisloAkceEDS.NenastavovatNahodnouHodnotu = false;
            this.txtCisloAkceEDS.ObjektVyplneneHodnoty = null;
            this.txtCisloAkceEDS.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCisloAkceEDS.Size = new System.Drawing.Size(268, 20);
            this.txtCisloAkceEDS.CYVETOWinFormHost = null;
            this.txtCisloAkceEDS.TabIndex = 0;
            //
            //lblCisloAkceEDS
            //
            this.lblCisloAkceEDS.Location = new System.Drawing.Point(12, 6);
            this.lblCisloAkceEDS.Name = "lblCisloAkceEDS";
            this.lblCisloAkceEDS.Size = new System.Drawing.Size(86, 13);
            this.lblCisloAkceEDS.TabIndex = 1;
            this.lblCisloAkceEDS.Text = "Číslo akce EDS:";
            //
            //chkZobrazitPolozkyMajetku
            //
            this.chkZobrazitPolozkyMajetku.AutoSize = true;
            this.chkZobrazitPolozkyMajetku.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkZobrazitPolozkyMajetku.GuidProText = null;
            this.chkZobrazitPolozkyMajetku.Location = new System.Drawing.Point(428, 328);
            this.chkZobrazitPolozkyMajetku.Name = "chkZobrazitPolozkyMajetku";
            this.chkZobrazitPolozkyMajetku.SelectionLength = 0;
            this.chkZobrazitPolozkyMajetku.Size = new System.Drawing.Size(146, 17);
            this.chkZobrazitPolozkyMajetku.CYVETOWinFormHost = null;
            this.chkZobrazitPolozkyMajetku.TabIndex = 16;
            this.chkZobrazitPolozkyMajetku.Text = "Zobrazit položky majetku:";
            this.chkZobrazitPolozkyMajetku.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkZobrazitPolozkyMajetku.UseVisualStyleBackColor = true;
            this.chkZobrazitPolozkyMajetku.Visible = false;
            this.chkZobrazitPolozkyMajetku.CheckedChanged += new System.EventHandler(this.chkZobrazitPolozkyMajetku_CheckedChanged);
            //
            //pnlPolozkyMajetku
            //
            this.pnlPolozkyMajetku.Controls.Add(this.txtInventarniCislo);
            this.pnlPolozkyMajetku.Controls.Add(this.lblInventarniCislo);
            this.pnlPolozkyMajetku.Controls.Add(this.txtCastkaTechnickehoZhodnoceni);
            this.pnlPolozkyMajetku.Controls.Add(this.lblCastkaTechnickehoZhodnoceni);
            this.pnlPolozkyMajetku.Controls.Add(this.txtCastkaTechnickehoMajetku);
            this.pnlPolozkyMajetku.Controls.Add(this.lblCastkaTechnickehoMajetku);
            this.pnlPolozkyMajetku.Location = new System.Drawing.Point(0, 323);
            this.pnlPolozkyMajetku.Name = "pnlPolozkyMajetku";
            this.pnlPolozkyMajetku.Size = new System.Drawing.Size(425, 81);
            this.pnlPolozkyMajetku.TabIndex = 16;
            this.pnlPolozkyMajetku.Visible = false;
            //
            //txtInventarniCislo
            //
            this.txtInventarniCislo.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtInventarniCislo.Location = new System.Drawing.Point(147, 55);
            this.txtInventarniCislo.MaxLength = 40;
            this.txtInventarniCislo.Name = "txtInventarniCislo";
            this.txtInventarniCislo.NenastavovatNahodnouHodnotu = false;
            this.txtInventarniCislo.ObjektVyplneneHodnoty = null;
            this.txtInventarniCislo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInventarniCislo.Size = new System.Drawing.Size(268, 20);
            this.txtInventarniCislo.CYVETOWinFormHost = null;
            this.txtInventarniCislo.TabIndex = 0;
            //
            //lblInventarniCislo
            //
            this.lblInventarniCislo.Location = new System.Drawing.Point(12, 58);
            this.lblInventarniCislo.Name = "lblInventarniCislo";
            this.lblInventarniCislo.Size = new System.Drawing.Size(85, 13);
            this.lblInventarniCislo.TabIndex = 1;
            this.lblInventarniCislo.Text = "Inventární číslo:";
            //
            //txtCastkaTechnickehoZhodnoceni
            //
            this.txtCastkaTechnickehoZhodnoceni.ErrorMessageProNevyplneny = "Některé povinné položky jsou špatně či neúplně vyplněny.";
            this.txtCastkaTechnickehoZhodnoceni.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Zaporna_Kladna;
            this.txtCastkaTechnickehoZhodnoceni.Location = new System.Drawing.Point(147, 29);
            this.txtCastkaTechnickehoZhodnoceni.MaxLength = 40;
            this.txtCastkaTechnickehoZhodnoceni.Name = "txtCastkaTechnickehoZhodnoceni";
            this.txtCastkaTechnickehoZhodnoceni.NenastavovatNahodnouHodnotu = false;
            this.txtCastkaTechnickehoZhodnoceni.ObjektVyplneneHodnoty = null;
            this.txtCastkaTechnickehoZhodnoceni.OddelovacTisicu = " ";
            this.txtCastkaTechnickehoZhodnoceni.RozsahHodnot = CYVETO.WinControls.Basic.AvTextBoxMoney.KladneZaporneOboji.Zaporne_A_Kladne;
            this.txtCastkaTechnickehoZhodnoceni.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCastkaTechnickehoZhodnoceni.Size = new System.Drawing.Size(268, 20);
            this.txtCastkaTechnickehoZhodnoceni.CYVETOWinFormHost = null;
            this.txtCastkaTechnickehoZhodnoceni.TabIndex = 0;
            this.txtCastkaTechnickehoZhodnoceni.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            //lblCastkaTechnickehoZhodnoceni
            //
            this.lblCastkaTechnickehoZhodnoceni.Location = new System.Drawing.Point(12, 32);
            this.lblCastkaTechnickehoZhodnoceni.Name = "lblCastkaTechnickehoZhodnoceni";
            this.lblCastkaTechnickehoZhodnoceni.Size = new System.Drawing.Size(130, 13);
            this.lblCastkaTechnickehoZhodnoceni.TabIndex = 1;
            this.lblCastkaTechnickehoZhodnoceni.Text = "Částka tech. zhodnocení:";
            //
            //txtCastkaTechnickehoMajetku
            //
            this.txtCastkaTechnickehoMajetku.ErrorMessageProNevyplneny = "Některé povinné položky jsou špatně či neúplně vyplněny.";
            this.txtCastkaTechnickehoMajetku.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Zaporna_Kladna;
            this.txtCastkaTechnickehoMajetku.Location = new System.Drawing.Point(147, 3);
            this.txtCastkaTechnickehoMajetku.MaxLength = 40;
            this.txtCastkaTechnickehoMajetku.Name = "txtCastkaTechnickehoMajetku";
            this.txtCastkaTechnickehoMajetku.NenastavovatNahodnouHodnotu = false;
            this.txtCastkaTechnickehoMajetku.ObjektVyplneneHodnoty = null;
            this.txtCastkaTechnickehoMajetku.OddelovacTisicu = " ";
            this.txtCastkaTechnickehoMajetku.RozsahHodnot = CYVETO.WinControls.Basic.AvTextBoxMoney.KladneZaporneOboji.Zaporne_A_Kladne;
            this.txtCastkaTechnickehoMajetku.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCastkaTechnickehoMajetku.Size = new System.Drawing.Size(268, 20);
            this.txtCastkaTechnickehoMajetku.CYVETOWinFormHost = null;
            this.txtCastkaTechnickehoMajetku.TabIndex = 0;
            this.txtCastkaTechnickehoMajetku.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            //lblCastkaTechnickehoMajetku
            //
            this.lblCastkaTechnickehoMajetku.Location = new System.Drawing.Point(12, 6);
            this.lblCastkaTechnickehoMajetku.Name = "lblCastkaTechnickehoMajetku";
            this.lblCastkaTechnickehoMajetku.Size = new System.Drawing.Size(110, 13);
            this.lblCastkaTechnickehoMajetku.TabIndex = 1;
            this.lblCastkaTechnickehoMajetku.Text = "Částka nového majetku:";
            //
            //frmTiskLikvidacniList
            //
            this.Name = "frmTiskLikvidacniList";
            this.Size = new System.Drawing.Size(595, 409);
            this.prgPaperOrientation.ResumeLayout(false);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.HorniPanel.PerformLayout();
            this.pnlPrikazceVZO.ResumeLayout(false);
            this.pnlPrikazceVZO.PerformLayout();
            this.pnlBezPrikazeVZO.ResumeLayout(false);
            this.pnlBezPrikazeVZO.PerformLayout();
            this.pnlVPS.ResumeLayout(false);
            this.pnlVPS.PerformLayout();
            this.pnlObdobi.ResumeLayout(false);
            this.pnlObdobi.PerformLayout();
            this.pnlUtvar.ResumeLayout(false);
            this.pnlUtvar.PerformLayout();
            this.pnlBV_VPS.ResumeLayout(false);
            this.pnlBV_VPS.PerformLayout();
            this.pnlTypLL.ResumeLayout(false);
            this.pnlTypLL.PerformLayout();
            this.pnlSpravce.ResumeLayout(false);
            this.pnlSpravce.PerformLayout();
            this.pnlCisloAkceEDS.ResumeLayout(false);
            this.pnlCisloAkceEDS.PerformLayout();
            this.pnlPolozkyMajetku.ResumeLayout(false);
            this.pnlPolozkyMajetku.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Limits the Do list to periods not earlier than Od. The Do handler is detached during the
        /// rebuild so the two handlers do not trigger each other. A blank Od becomes "0000", which
        /// keeps every period.
        /// </summary>
        private void cboObdobiOd_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This local holds the Do text from before the rebuild. It hides the field with the
            // same name, which is left unchanged.
            string obdobiDo = cboObdobiDo.Text;
            bool contains = false;
            cboObdobiDo.SelectedIndexChanged -= new EventHandler(cboObdobiDo_SelectedIndexChanged);

            cboObdobiDo.Items.Clear();
            cboObdobiDo.Items.Add(DropDownComboBox.EmptyValue);
            string obdObdobiOd = cboObdobiOd.Text;
            if (obdObdobiOd == null || obdObdobiOd.Trim() == String.Empty) obdObdobiOd = "0000";
            foreach (DataRow r in dtObdobi.Rows)
            {
                // Periods are compared as integers. For example, with periods 2019, 2020 and 2021
                // and Od 2020, the Do list becomes the empty entry, 2020 and 2021.
                if (int.Parse(obdObdobiOd) <= int.Parse(r["obdobi"].ToString()))
                {
                    cboObdobiDo.Items.Add(r["obdobi"].ToString());
                    if (r["obdobi"].ToString().Equals(obdobiDo))
                        contains = true;
                }
            }
            // A previous Do that survived the filter is selected again. One that was filtered out,
            // such as 2019 in that example, leaves no selection.
            if (contains)
                cboObdobiDo.Text = obdobiDo;
            else
                cboObdobiDo.SelectedIndex = -1;
            cboObdobiDo.SelectedIndexChanged += new EventHandler(cboObdobiDo_SelectedIndexChanged);
        }

        /// <summary>
        /// Mirrors the Od handler. The Od list keeps the periods not later than Do, and a blank Do
        /// becomes "9999" so that nothing is excluded.
        /// </summary>
        private void cboObdobiDo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string obdobiOd = cboObdobiOd.Text;
            bool contains = false;
            cboObdobiOd.SelectedIndexChanged -= new EventHandler(cboObdobiOd_SelectedIndexChanged);

            cboObdobiOd.Items.Clear();
            cboObdobiOd.Items.Add(DropDownComboBox.EmptyValue);

            string obdObdobiDo = cboObdobiDo.Text;
            if (obdObdobiDo == null || obdObdobiDo.Trim() == String.Empty) obdObdobiDo = "9999";
            foreach (DataRow r in dtObdobi.Rows)
            {
                if (int.Parse(obdObdobiDo) >= int.Parse(r["obdobi"].ToString()))
                {
                    cboObdobiOd.Items.Add(r["obdobi"].ToString());
                    if (r["obdobi"].ToString().Equals(obdobiOd))
                        contains = true;
                }
            }
            if (contains)
                cboObdobiOd.Text = obdobiOd;
            else
                cboObdobiOd.SelectedIndex = -1;
            cboObdobiOd.SelectedIndexChanged += new EventHandler(cboObdobiOd_SelectedIndexChanged);
        }

        /// <summary>
        /// médoda která patahuje údaj o číslu jednacím ze zakázky servisovaného majetku
        /// </summary>
        /// <returns></returns>
        private string getCisloAkceEDS(string cFaPrijatyDoklad_id)
        {
            // Returns "" unless the stored procedure returns exactly one row.
            string cisloAkcMajet = "";
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cFAPrijatyDoklad_LL_MF_CisloJednaci", CYVETO.MileRio.Session.Current.ID, cFaPrijatyDoklad_id);
            if (dt.Rows.Count == 1)
            {
                cisloAkcMajet = dt.Rows[0]["cisloJednaci"].ToString();
            }
            return cisloAkcMajet;
        }
        /// <summary>
        /// Pokud neni checked - skryvamam panel s textboxy pro castky
        /// </summary>
        private void chkZobrazitPolozkyMajetku_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while Nacti is loading. It applies only to FS with BV_BV, PF, VF or SO. The
            // panel sits under pnlBezPrikazeVZO, and checking the box grows the form by 81 - 17 =
            // 64 pixels. Unchecking shrinks it only when sender is non-null, that is, a user
            // click; formatForm's call passes null and has no earlier growth to undo.
            if (!nacitam)
            {
                if (( TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.BV_BV)
                  || TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.PF) ||
                  TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.VF) ||
                  TypLikvidacnihoListu.Equals(LikvidacniList.TypLikvidacnihoListuEnum.SO))
                && Organizace.Equals(LikvidacniList.OrganizaceEnum.FS))
                {
                    pnlPolozkyMajetku.Top = pnlBezPrikazeVZO.Bounds.Bottom;
                    pnlPolozkyMajetku.Visible = chkZobrazitPolozkyMajetku.Checked;
                    if (chkZobrazitPolozkyMajetku.Checked)
                    {
                        // Resizes the host form when there is one; otherwise resizes this control.
                        if (Thisform != null)
                            Thisform.Height += pnlPolozkyMajetku.Height - chkZobrazitPolozkyMajetku.Height;
                        else
                            this.Height += pnlPolozkyMajetku.Height - chkZobrazitPolozkyMajetku.Height;
                    }
                    else
                    {
                        if (sender != null)
                        {
                            if (Thisform != null)
                                Thisform.Height -= pnlPolozkyMajetku.Height - chkZobrazitPolozkyMajetku.Height;
                            else
                                this.Height -= pnlPolozkyMajetku.Height - chkZobrazitPolozkyMajetku.Height;
                        }
                    }

                }
            }


        }
        #endregion
    }
}
