/*
 * Fills the project panel's text boxes, code-list pickers and checkbox from a
 * control-documentation identification record, and handles several field events of the same panel.
 * The guard on the project-type link picker asks a server proxy whether the project may be
 * invalidated before the link can move to an N1 or N2 type. The street box is checked for length
 * when focus leaves it. Leaving the chapter picker copies its key into the purpose-transfer
 * picker. Dispose releases the designer component container before the base panel.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using CYVETO.EDS.Ciselniky;
using CYVETO.Framework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.EDS.Base;
using System.Windows.Forms;
using CYVETO.WinControls.Ciselniky;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    public partial class ProjektPanel : EDSFormPanel
    {                

        /// <summary>
        /// Plain fields are copied straight through ToString. Code-list pickers are set through
        /// Display only when the record value is not null, so a null leaves the picker showing
        /// whatever it had before. Each picker value is trimmed of surrounding whitespace first.
        /// </summary>
        public void DR_NactiForm(cRidiciDokumentaceIdentifikace _cRidiciDokumentaceIdentifikace)
        {
            txtIdentCisloEds.Text = _cRidiciDokumentaceIdentifikace.IdentifikacniCisloEDS.ToString();
            txtIdentCisloSf.Text = _cRidiciDokumentaceIdentifikace.IdentifikacniCisloSF.ToString();

            if (!_cRidiciDokumentaceIdentifikace.Kapitola.IsNull)
                cisKapitola.Display = _cRidiciDokumentaceIdentifikace.Kapitola.ToString().Trim();

            if (!_cRidiciDokumentaceIdentifikace.VykonovaStruktura.IsNull)
                cisVykonovaStruktura.Display = _cRidiciDokumentaceIdentifikace.VykonovaStruktura.ToString().Trim();

            txtNazev.Text = _cRidiciDokumentaceIdentifikace.NazevProjektu.ToString();

            if (!_cRidiciDokumentaceIdentifikace.Stredisko.IsNull)
                cisCiselnikStredisek.Display = _cRidiciDokumentaceIdentifikace.Stredisko.ToString().Trim();

            if (!_cRidiciDokumentaceIdentifikace.KodPriorityProjektu.IsNull)
                cisKodPriority.Display = _cRidiciDokumentaceIdentifikace.KodPriorityProjektu.ToString().Trim();

            txtPrioritaSpravce.Text = _cRidiciDokumentaceIdentifikace.PrioritaSpravceI.ToString();
            txtPrioritaSpravce2.Text = _cRidiciDokumentaceIdentifikace.PrioritaSpravceII.ToString();
            txtCisloEvidencni.Text = _cRidiciDokumentaceIdentifikace.RealizaceCisEvid.ToString();
            txtCisloOrientacni.Text = _cRidiciDokumentaceIdentifikace.RealizaceCisOri.ToString();
            txtCisloPopisne.Text = _cRidiciDokumentaceIdentifikace.RealizaceCisPopis.ToString();

            if (!_cRidiciDokumentaceIdentifikace.RealizacePSC.IsNull)
                ciselnikPsc.Display = _cRidiciDokumentaceIdentifikace.RealizacePSC.ToString().Trim();

            txtObec.Text = _cRidiciDokumentaceIdentifikace.RealizaceObec.ToString();
            txtDorucovaciPosta.Text = _cRidiciDokumentaceIdentifikace.RealizaceDorucPosta.ToString();
            txtUlice.Text = _cRidiciDokumentaceIdentifikace.RealizaceUlice.ToString();

            if (!_cRidiciDokumentaceIdentifikace.AlokaceOkresLau.IsNull)
                cisOkres.Display = _cRidiciDokumentaceIdentifikace.AlokaceOkresLau.ToString().Trim();

            if (!_cRidiciDokumentaceIdentifikace.RealizaceStat.IsNull)
                cisStat.Display = _cRidiciDokumentaceIdentifikace.RealizaceStat.ToString().Trim();

            if (!_cRidiciDokumentaceIdentifikace.Ksd.IsNull)
                cisKsd.Display = _cRidiciDokumentaceIdentifikace.Ksd.ToString().Trim();

            if (!_cRidiciDokumentaceIdentifikace.Paragraf.IsNull)
                cisRSPKodyZaznamovaJednotka.Display = _cRidiciDokumentaceIdentifikace.Paragraf.ToString().Trim();

            // The checkbox is ticked only when the text equals "Ano" exactly; any other text
            // leaves it unchecked.
            chbLiniovaStavba.Checked = _cRidiciDokumentaceIdentifikace.RealizaceLinie.ToString() == "Ano";
        }

        /// <summary>
        /// Returning false cancels the key change. The check runs only when a key is already set.
        /// Example: the current display is "U" and the new key's row has kodTypProjektu "N1", so
        /// the proxy is asked; a non-empty answer is shown and the change is refused. Switching
        /// between N1 and N2 skips the check.
        /// </summary>
        private bool cisKodyTypyProjektuVazba_BeforeKeyChangeEvent(object sender, string newKey)
        {
            bool pokracovat = true;
            //Kontrolovat u ústředního projektu, zda není navázaný záznam
            if (cisKodyTypyProjektuVazba.Key != null)
            {
                DataView dv = cisKodyTypyProjektuVazba.DataProCiselnik;
                // FindRows searches on the sort column, so the view has to be sorted by id before
                // the lookup; the check goes on only when exactly one row matches.
                dv.Sort = "id";
                DataRowView[] results = dv.FindRows(newKey);
                if (results.Length == 1 && //Pokud se opravuje existující záznam, tak 
                    cisKodyTypyProjektuVazba.Display.CompareTo("N1") != 0 && //  nechci porovnávat u všech N1 a N2 
                    cisKodyTypyProjektuVazba.Display.CompareTo("N2") != 0)   //  vzájemně     
                    if (results[0]["kodTypProjektu"].ToString().CompareTo("N1") == 0 ||
                        results[0]["kodTypProjektu"].ToString().CompareTo("N2") == 0)
                    {
                        try
                        {
                            // An empty or null message means the project may be invalidated. Any
                            // exception from the proxy is shown to the user and also refuses the
                            // change.
                            String ch_zprava = cProjektSingle_Proxy.MohuZneplatnit(Session.Current.ID, ObjDataZalozek.eProjektID);
                            if (!String.IsNullOrEmpty(ch_zprava))
                            {
                                AvMessageBox.Show(ch_zprava, "Chyba");
                                pokracovat = false;
                            }
                        }
                        catch (Exception exc)
                        {
                            AvMessageBox.Show(exc.Message, "Chyba");
                            pokracovat = false;
                        }
                    }
            }
            return pokracovat;
        }

        private void txtUlice_Leave(object sender, EventArgs e)
        {
            // When focus is moving to the cancel button, validation is skipped so the user can
            // cancel without being sent back to the street box.
            if (ActiveControl != null && ActiveControl.Name.Equals("btnZrus"))
                return; 

            // Whitespace-only text is cleared. Non-empty text is measured untrimmed, so " a" has
            // length 2 and passes, while "a" fails and focus returns to the box.
            if (!String.IsNullOrEmpty(txtUlice.Text.Trim()))
            {
                if (txtUlice.Text.Length < 2)
                {
                    AvMessageBox.Show("Neúplně vyplněná položka Ulice.\n\rMusí obsahovat minimálně dva znaky.", "Zadání položky Ulice", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtUlice.CYVETOFocus();
                }
            }
            else
                txtUlice.Text = String.Empty;
        }

        private void lblParagrafOdvetvovehoTrideni_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A visible purpose-transfer picker that already has a key keeps it. Otherwise it takes
        /// the chapter key, even when that key is empty.
        /// </summary>
        private void cisKapitola_Leave(object sender, EventArgs e)
        {
            //Zkopíruj kapitolu do ÚPP, pokud je prázdný nebo skrytý
            if (String.IsNullOrEmpty(cisUcelovyPrevodProstredku.Key) ||
                !cisUcelovyPrevodProstredku.Visible)
                cisUcelovyPrevodProstredku.Key = cisKapitola.Key;
        }

        /// <summary>
        /// The designer component container is disposed only on an explicit dispose, and the base
        /// panel is disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
