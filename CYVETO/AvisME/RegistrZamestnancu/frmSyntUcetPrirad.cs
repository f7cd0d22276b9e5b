/*
 * Edits one assignment of a synthetic account and an accounting year to the bank account of the
 * owning PodAgendaBankovniUcetUcet. The constructor takes the bank account id from that agenda,
 * limits the year lookup to years in state N or A and the account lookup to isAnal = 0, and wires
 * the save buttons. Nacti either loads an existing record by id or starts a new one, then copies
 * it into the lookups. Saving goes the other way, through nactiObjektZTextBoxu and ClientSave, and
 * then refreshes the saved row in the list. Each time the year changes, the save button is enabled
 * again or disabled.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using CYVETO.Prizpusobeni;
using CYVETO.MileRio;
using CYVETO.WinControls;

namespace CYVETO.AvisME.RegistrZamestnancu
{
	public class frmSyntUcetPrirad : CYVETO.WinControls.BasicForms.frmUlozAPridej, CYVETO.WinControls.Interfaces.IDetailForm
	{
        private CYVETO.WinControls.Ciselniky.CiselnikUcetniRok ciselnikUcetniRok1;
        private CYVETO.WinControls.Ciselniky.CiselnikUcet ciselnikUcet1;
        private CYVETO.WinControls.Basic.AvLabel avLabel1;
        private CYVETO.WinControls.Basic.AvLabel avLabel2;
		private System.ComponentModel.Container components = null;
		private PraAgenda agenda = null;
        private string cBankovniUcet_id;
        private cBankovniUcetUcet _cBankovniUcetUcet = null;

		public frmSyntUcetPrirad(PraAgenda Agenda)
		{
            agenda = Agenda;
            // Throws InvalidCastException unless the agenda passed in is a
            // PodAgendaBankovniUcetUcet.
            cBankovniUcet_id = ((AvisME.Obecne.PodAgendy.PodAgendaBankovniUcetUcet)agenda).CBankovniUcet_id;

            InitializeComponent();

            _cBankovniUcetUcet = new cBankovniUcetUcet(Session.Current.ID);

            btnUloz.ItemUloz.Click += new EventHandler(btnUloz_Clik);
            btnUloz.ItemUlozAPridej.Click += new EventHandler(btnUlozAPridej_Clik);

            ciselnikUcetniRok1.WHEre = " stav = 'N' OR stav = 'A' ";
            ciselnikUcet1.WHEre = " isAnal = 0 ";

            // Save-and-add is disabled here, and no code in this class enables it again.
            btnUloz.ItemUlozAPridej.Enabled = false;

            ReadLookups();
		}

		public void Nacti(string id, DataRow dr)
		{
            if (id != null)
            {
                // ClientLoad returns an object that replaces the working one; the cast throws if
                // it is of another type.
                _cBankovniUcetUcet = (cBankovniUcetUcet)_cBankovniUcetUcet.ClientLoad(id);
                this.NadpisNadForm = "Oprava";
            }
            else
            {
                _cBankovniUcetUcet = new cBankovniUcetUcet(Session.Current.ID);
                this.NadpisNadForm = "Přidání nového";
            }
            nactiObjektDoTextBoxu();
		}

        #region Nacitani_ukladani_validace_objektu

        private void nactiObjektDoTextBoxu()
        {
            ciselnikUcet1.Key = _cBankovniUcetUcet.CUcet_id.ToString();
            ciselnikUcetniRok1.Key = _cBankovniUcetUcet.CUcetniRok_id.ToString();
            // The year can be picked only for a new record (ID null); an existing assignment keeps
            // its year.
            ciselnikUcetniRok1.Enabled = _cBankovniUcetUcet.ID == null;
        }

        private void nactiObjektZTextBoxu()
        {
            // The DBGuid casts turn the lookup keys and the stored id into the record's key
            // fields; the bank account always comes from the agenda, never from the form.
            _cBankovniUcetUcet.CUcet_id = (DBGuid)ciselnikUcet1.Key;
            _cBankovniUcetUcet.CUcetniRok_id = (DBGuid)ciselnikUcetniRok1.Key;
            _cBankovniUcetUcet.CBankovniUcet_id = (DBGuid)cBankovniUcet_id;
        }


        /// <summary>
        /// Metoda nacita objekt z textboxu a provadi zaznamenani objektu do databaze
        /// </summary>
        /// <returns>True pokud se zaznam ulozil. False pokud se objekt nepovedl ulozit</returns>
        private bool ulozObjekt()
        {
            bool vracim = false;
            // CheckControl runs first, so when validation fails the object is left untouched and
            // nothing is saved.
            if (CheckControl())
            {
                nactiObjektZTextBoxu();
                try
                {
                    // The id returned by ClientSave is stored back, so the list row can be
                    // refreshed by it and the object counts as existing (ID not null) afterwards.
                    _cBankovniUcetUcet.ID = _cBankovniUcetUcet.ClientSave();
                    vracim = true;
                    ((IDataGridProAgendu)RefreshObject).RefreshRow(_cBankovniUcetUcet.ID);
                }
                catch (Exception exc)
                {
                    // Errors are reported to the user; the method returns false only if the save
                    // itself failed, because vracim is already true when only the refresh throws.
                    CYVETOErrors.UserErrors(exc, Session.Current.ID, Session.Current.LoginName, agenda);
                }
            }
            return vracim;
        }

        #endregion

        #region Udalosti_buttonu
        /// <summary>
        /// Uzavira formular pokud se povedlo zaznam ulozit
        /// </summary>
        private void btnUloz_Clik(object sender, EventArgs e)
        {
            if (ulozObjekt())
                Thisform.Close();
        }

        /// <summary>
        /// Pokud se zaznam ulozi nacte novy objekt
        /// </summary>
        private void btnUlozAPridej_Clik(object sender, EventArgs e)
        {
            // After a successful save a blank record is loaded and focus moves to the year lookup
            // for the next entry.
            if (ulozObjekt())
            {
                this.Nacti(null, null);
                ciselnikUcetniRok1.CYVETOFocus();
            }
        }

        #endregion
		#region Uvolneni_zdroju
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );

		}
		#endregion


        #region Komponenta navrhare
        private void InitializeComponent()
        {
            this.ciselnikUcetniRok1 = new CYVETO.WinControls.Ciselniky.CiselnikUcetniRok();
            this.ciselnikUcet1 = new CYVETO.WinControls.Ciselniky.CiselnikUcet();
            this.avLabel1 = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel2 = new CYVETO.WinControls.Basic.AvLabel();
            this.HorniPanel.SuspendLayout();
            // 
            // btnUloz
            // 
            this.btnUloz.Location = new System.Drawing.Point(140, 9);
            this.btnUloz.Name = "btnUloz";
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(265, 9);
            this.btnZrus.Name = "btnZrus";
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 88);
            this.DolniPanel.Name = "DolniPanel";
            this.DolniPanel.Size = new System.Drawing.Size(480, 40);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.avLabel2);
            this.HorniPanel.Controls.Add(this.avLabel1);
            this.HorniPanel.Controls.Add(this.ciselnikUcet1);
            this.HorniPanel.Controls.Add(this.ciselnikUcetniRok1);
            this.HorniPanel.Name = "HorniPanel";
            this.HorniPanel.Size = new System.Drawing.Size(480, 88);
            this.HorniPanel.TabIndex = 0;
            // 
            // ciselnikUcetniRok1
            // 
            this.ciselnikUcetniRok1.Display = null;
            this.ciselnikUcetniRok1.FillText = true;
            this.ciselnikUcetniRok1.Location = new System.Drawing.Point(104, 16);
            this.ciselnikUcetniRok1.Name = "ciselnikUcetniRok1";
            this.ciselnikUcetniRok1.PolozkaContextMenu = null;
            this.ciselnikUcetniRok1.Povinne = true;
            this.ciselnikUcetniRok1.Size = new System.Drawing.Size(344, 21);
            this.ciselnikUcetniRok1.TabIndex = 0;
            this.ciselnikUcetniRok1.WHEre = null;
            this.ciselnikUcetniRok1.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(ciselnikUcetniRok1_AfterKeyChangeEvent);
            // 
            // ciselnikUcet1
            // 
            this.ciselnikUcet1.Display = null;
            this.ciselnikUcet1.DisplayWidth = 96;
            this.ciselnikUcet1.FillText = true;
            this.ciselnikUcet1.Location = new System.Drawing.Point(104, 40);
            this.ciselnikUcet1.Name = "ciselnikUcet1";
            this.ciselnikUcet1.PolozkaContextMenu = null;
            this.ciselnikUcet1.Povinne = true;
            this.ciselnikUcet1.Size = new System.Drawing.Size(344, 21);
            this.ciselnikUcet1.TabIndex = 1;
            this.ciselnikUcet1.WHEre = null;
            // 
            // avLabel1
            // 
            this.avLabel1.Location = new System.Drawing.Point(16, 18);
            this.avLabel1.Name = "avLabel1";
            this.avLabel1.Size = new System.Drawing.Size(58, 16);
            this.avLabel1.TabIndex = 2;
            this.avLabel1.Text = "Účetní rok:";
            // 
            // avLabel2
            // 
            this.avLabel2.Location = new System.Drawing.Point(16, 42);
            this.avLabel2.Name = "avLabel2";
            this.avLabel2.Size = new System.Drawing.Size(83, 16);
            this.avLabel2.TabIndex = 3;
            this.avLabel2.Text = "Syntetický účet:";
            // 
            // frmSyntUcetPrirad
            // 
            this.Name = "frmSyntUcetPrirad";
            this.Size = new System.Drawing.Size(480, 128);
            this.HorniPanel.ResumeLayout(false);

        }
        #endregion

        #region Kologue
        /// <summary>
        /// Example: if the chosen key equals the id of the first year in state A, and ucetUcetniRok
        /// finds no row for this bank account and year, Save is enabled. Picking a year in any
        /// other state disables it, even when editing.
        /// </summary>
        private void ciselnikUcetniRok1_AfterKeyChangeEvent(object sender, string newKey)
        {
            string ucetniRokVytvoreni = ciselnikUcetniRok1.Key;
            if ((ucetniRokVytvoreni == ucetniRokA() || ucetniRokVytvoreni == ucetniRokN()) &&
                  (ucetUcetniRok() || _cBankovniUcetUcet.ID != null))
                btnUloz.Enabled = true;
            else
                btnUloz.Enabled = false;
        }

        private string ucetniRokA()
        {
            // When no year has this state, the method returns this one-space string instead of an
            // id.
            string id = " ";
            DataTable dataA = cBaseDataCommunication.VratTabulkuZSQL("cUcetniRok",
                                                Session.Current.ID, "stav = 'A'", null);
            if (dataA.Rows.Count > 0)
                id = dataA.Rows[0]["id"].ToString();
            return id;
        }

        private string ucetniRokN()
        {
            string id = " ";
            DataTable dataN = cBaseDataCommunication.VratTabulkuZSQL("cUcetniRok",
                                                Session.Current.ID, "stav = 'N'", null);
            if (dataN.Rows.Count > 0)
                id = dataN.Rows[0]["id"].ToString();
            return id;
        }

        
        /// <summary>
        /// Returns true only when the cBankovniUcetUcetExist query finds no row for this bank
        /// account and the selected year, that is, when the pair is not assigned yet.
        /// </summary>
        private bool ucetUcetniRok()
        {
            string String = null;
            bool vracim = false;
            string ucetniRok = ciselnikUcetniRok1.Key;
            // Single quotes are doubled because both ids are placed inside quoted literals of the
            // filter text.
            string bankovniUcet = this.cBankovniUcet_id == null ? null : this.cBankovniUcet_id.Replace("'", "''");
            if (ucetniRok != null)
                ucetniRok = ucetniRok.Replace("'", "''");

            DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("cBankovniUcetUcetExist",
                    Session.Current.ID, " cBankovniUcet_id = '" + bankovniUcet + "' and cUcetniRok_id = '" + ucetniRok + "'",
                  null);
            // Only the first row is read, and any row found makes the result false.
            if (dt.Rows.Count > 0)
                String = dt.Rows[0]["cUcetniRok"].ToString();
            if (String == null)
                vracim = true;
            return vracim;
        }

        #endregion
	}
}
