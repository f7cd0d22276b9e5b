namespace CYVETO.EDS.Akce
{
    partial class GridBilanceSoucetDisp
    {
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.IsMultiSelect = true;
            this.Name = "GridBilanceSoucetDisp";
            this.ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code
    }
}
