using System;
using System.Windows.Forms;
using CYVETO.MileRio;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.BasicForms
{
    /// <summary>
    /// Detail záznamu agendy s tlačítky Uložit a Zrušit. Uložit zavře okno jen tehdy, když CheckControl
    /// najde vyplněná všechna povinná pole; jinak ukáže, která chybí.
    /// </summary>
    public class frmUlozAPridej : frmOkZrus
    {
        private PraAgenda agenda;
        private bool readOnly;

        public frmUlozAPridej()
        {
            btnOK.Text = "Uložit";
            btnOK.Name = "btnUloz";
        }

        protected AvButton btnUloz
        {
            get { return btnOK; }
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
                btnOK.Enabled = !readOnly;
            }
        }

        /// <summary>
        /// Načte číselníky formuláře; potomci načítají své.
        /// </summary>
        public virtual void ReadLookups(bool cekatNaDobehnuti)
        {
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

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            if (readOnly || !CheckControl())
                return;
            base.btnOK_Click(sender, e);
        }
    }
}
