using System;
using System.Windows.Forms;
using CYVETO.MileRio;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.BasicForms
{
    /// <summary>
    /// Detail záznamu agendy s tlačítkem Uložit (s nabídkou Uložit a přidat, ...) místo OK a s tlačítkem Zrušit.
    /// Co položky Uložit dělají, připojí potomek; CheckControl najde nevyplněná povinná pole a ukáže je.
    /// </summary>
    public class frmUlozAPridej : frmOkZrus
    {
        protected AvButtonUloz btnUloz;
        private PraAgenda agenda;
        private bool readOnly;

        public frmUlozAPridej()
        {
            btnOK.Visible = false;
            btnUloz = new AvButtonUloz();
            btnUloz.Name = "btnUloz";
            btnUloz.Size = new System.Drawing.Size(110, btnOK.Height);
            btnUloz.Location = new System.Drawing.Point(btnZrus.Left - btnUloz.Width - 8, btnOK.Top);
            btnUloz.Anchor = btnOK.Anchor;
            DolniPanel.Controls.Add(btnUloz);
        }

        public frmUlozAPridej(PraAgenda agenda) : this()
        {
            this.agenda = agenda;
        }

        /// <summary>
        /// Enter nezavírá detail (skryté OK), ukládá se tlačítkem Uložit.
        /// </summary>
        protected override AvForm sestavForm()
        {
            AvForm f = base.sestavForm();
            f.AcceptButton = null;
            return f;
        }

        public PraAgenda Agenda
        {
            get { return agenda; }
            set { agenda = value; }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                btnUloz.Enabled = !readOnly;
            }
        }

        /// <summary>
        /// Objekt agendy, který se po uložení obnoví (seznam ISeznamProMenu).
        /// </summary>
        public object RefreshObject { get; set; }

        public CYVETO.XAMLControls.Agendy.MenuItemType ItemType { get; set; }

        public string UID_fieldName { get; set; }

        /// <summary>
        /// Detail jen ke čtení: Uložit je vypnuté.
        /// </summary>
        public void SetReadOnly()
        {
            SetReadOnly(true);
        }

        public virtual void SetReadOnly(bool readOnly)
        {
            ReadOnly = readOnly;
        }

        /// <summary>
        /// Naplní pole nového záznamu; potomci ji přepisují.
        /// </summary>
        public virtual void NactiDoTextBoxuNewBusiness(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Nemodální zobrazení v agendě (oproti ShowAsDialog); detail bez agendy převezme tuto.
        /// </summary>
        public virtual void ShowAsForm(PraAgenda agenda)
        {
            if (this.agenda == null)
                this.agenda = agenda;
            ShowNemodalne();
        }

        /// <summary>
        /// Načte data všech číselníků formuláře (načítá je hned, takže se na dokončení vždy čeká).
        /// </summary>
        public virtual void ReadLookups(bool cekatNaDobehnuti)
        {
            NactiCiselniky(this);
        }

        private static void NactiCiselniky(Control rodic)
        {
            foreach (Control c in rodic.Controls)
            {
                CYVETO.Sys.XamlPrizpusobeni.ICiselnik ciselnik = c as CYVETO.Sys.XamlPrizpusobeni.ICiselnik;
                if (ciselnik != null)
                    ciselnik.NactiRucneData();
                else
                    NactiCiselniky(c);
            }
        }

        public void ReadLookups()
        {
            ReadLookups(true);
        }

        /// <summary>
        /// Zkontroluje povinná pole (ICheckable) ve všech vnořených prvcích; nevyplněná vypíše.
        /// </summary>
        public virtual bool CheckControl()
        {
            System.Text.StringBuilder chyby = new System.Text.StringBuilder();
            ZkontrolujPrvky(this, chyby);
            if (chyby.Length == 0)
                return true;
            AvMessageBox.Show(chyby.ToString(), NadpisNadForm, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        private static void ZkontrolujPrvky(Control rodic, System.Text.StringBuilder chyby)
        {
            foreach (Control c in rodic.Controls)
            {
                ICheckable ch = c as ICheckable;
                if (ch != null && c.Visible && c.Enabled && !ch.IsValid())
                    chyby.AppendLine(string.IsNullOrEmpty(ch.ErrorMessageProNevyplneny) ? "Nevyplněné povinné pole " + c.Name : ch.ErrorMessageProNevyplneny);
                ZkontrolujPrvky(c, chyby);
            }
        }

        /// <summary>
        /// Promítne práva do prvků, které je nesou (ISecurityWinControl).
        /// </summary>
        public void CheckSecurity()
        {
            ObnovPrava(this);
        }

        private static void ObnovPrava(Control rodic)
        {
            foreach (Control c in rodic.Controls)
            {
                ISecurityWinControl s = c as ISecurityWinControl;
                if (s != null)
                    s.RefreshSecurityStatus();
                ObnovPrava(c);
            }
        }

        /// <summary>
        /// Uvolní, co formulář drží (potomci přidávají své).
        /// </summary>
        public virtual void OdstranSiObjekty()
        {
        }

        /// <summary>
        /// Zavře okno s OK, jsou-li vyplněna povinná pole.
        /// </summary>
        protected override void btnOK_Click(object sender, EventArgs e)
        {
            if (readOnly || !CheckControl())
                return;
            base.btnOK_Click(sender, e);
        }
    }
}
