using CYVETO.WinControls.Basic;
namespace CYVETO.WinControls.Ciselniky
{
    partial class CiselnikUtvaruKod
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private CiselnikUtvaru uCiselnikUtvaru;
        private AvTextBox txtKod;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CiselnikUtvaruKod));
            this.uCiselnikUtvaru = new CYVETO.WinControls.Ciselniky.CiselnikUtvaru();
            this.txtKod = new CYVETO.WinControls.Basic.AvTextBox();
            this.SuspendLayout();
            // 
            // uCiselnikUtvaru
            // 
            this.uCiselnikUtvaru.Location = new System.Drawing.Point(64, 0);
            this.uCiselnikUtvaru.Name = "uCiselnikUtvaru";
            this.uCiselnikUtvaru.Size = new System.Drawing.Size(208, 20);
            this.uCiselnikUtvaru.TabIndex = 0;
            // 
            // txtKod
            // 
            this.txtKod.Name = "txtKod";
            this.txtKod.Size = new System.Drawing.Size(56, 20);
            this.txtKod.TabIndex = 1;
            // 
            // CiselnikUtvaruKod
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.txtKod, this.uCiselnikUtvaru });
            this.Name = "CiselnikUtvaruKod";
            this.Size = new System.Drawing.Size(272, 24);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
