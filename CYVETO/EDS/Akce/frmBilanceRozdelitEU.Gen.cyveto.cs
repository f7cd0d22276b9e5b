/*
 * Drives a dialog that splits EU expenditure into an eligible part and a retroactively
 * unrecognised part. Editing the unrecognised amount recalculates the eligible one, so the sum of
 * the first values set is kept. Save closes the dialog with Uloz.
 */
using System;
using CYVETO.MileRio;
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.BasicForms;

namespace CYVETO.EDS.Akce
{
	/// <summary>
	/// Interaction logic for frmBilanceRozdelitEU.xaml
	/// </summary>
	public partial class frmBilanceRozdelitEU : CYVETOBaseEditForm
	{
		public DBDecimal Uznatelny
		{
			get
			{
				return txtVydajUznatelnyEU.Hodnota;
			}
			set
			{
				// Only the first non-null value set is kept as the origin; later sets change only
				// the control.
				if (uznatelnyOrigin.IsNull)
					uznatelnyOrigin = value;

				txtVydajUznatelnyEU.Hodnota = value;
			}
		}
		public DBDecimal Neuznany
		{
			get
			{
				return txtZpetneNeuznanyEU.Hodnota;
			}
			set
			{
				if (neuznanyOrigin.IsNull)
					neuznanyOrigin = value;

				txtZpetneNeuznanyEU.Hodnota = value;
			}
		}
		/// <summary>
		/// Both start as a null cast from a string, so the IsNull check in each setter records the
		/// first value assigned.
		/// </summary>
		private DBDecimal uznatelnyOrigin = (string)null;
		private DBDecimal neuznanyOrigin = (string)null;

		public frmBilanceRozdelitEU(PraAgenda agenda) : base(agenda)
		{
            InitializeComponent();
			ReadLookups();
        }

        protected override void setVisibleButtons()
		{
			btnUloz.ItemUlozAPridej.Visible = false;
			btnUloz.RefreshMenu();
		}

		protected override void adjustControlsMDA()
		{
			NadpisNadForm = "Rozdělení výdajů EU";
		}
		protected override void AdjustControls()
		{
			base.AdjustControls();
			txtCisloRadkuBilance.Enabled = false;
			txtVydajUznatelnyEU.Enabled = false;
		}
		protected override void AddEventsToControls()
		{
			base.AddEventsToControls();
			
			txtZpetneNeuznanyEU.CYVETOTextChanged += new CYVETOTextChangedEventHandler(txtZpetneNeuznanyEU_CYVETOTextChanged);
			btnUloz.ItemUloz.Click += new System.EventHandler(Ulozit_Click);
		}
		protected void txtZpetneNeuznanyEU_CYVETOTextChanged(object sender, CYVETOTextChangedEventArgs e)
		{
			// Worked example: origins of 100 and 20 give a sum of 120, and typing 50 sets the
			// eligible amount to 70.
			txtVydajUznatelnyEU.Hodnota = uznatelnyOrigin + neuznanyOrigin - txtZpetneNeuznanyEU.Hodnota;
		}
		private void Ulozit_Click(object sender, System.EventArgs e)
		{			
			CYVETODialogResult = CYVETODialogResult.Uloz;
			CloseWithDialogResult(CYVETODialogResult.Uloz);
		}
	}
}
