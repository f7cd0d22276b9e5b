using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.Filter;
using CYVETO.WinControls.Interfaces;
namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Zpusob nastaveni where klauzule pro utvary
    /// </summary>
    public class CiselnikUtvaruWhere : UserControl
    {
        /// <summary>
        /// This control holds only an operator combo and builds no condition of its own.
        /// </summary>
        private cmdWhereOperators cmdWhereOperators;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


        public CiselnikUtvaruWhere()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // The operator list is filled once, right after InitializeComponent creates the combo.
            // Before that call the field is still null.
            cmdWhereOperators.SestavComboBox();
        }
       

       /// <summary>
        /// Clean up any resources being used.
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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdWhereOperators = new CYVETO.WinControls.Filter.cmdWhereOperators();
            this.SuspendLayout();
            // 
            // cmdWhereOperators
            // 
            this.cmdWhereOperators.BackColor = System.Drawing.SystemColors.Window;
            this.cmdWhereOperators.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdWhereOperators.DropDownWidth = 120;
            this.cmdWhereOperators.Name = "cmdWhereOperators";
            this.cmdWhereOperators.Size = new System.Drawing.Size(80, 21);
            this.cmdWhereOperators.TabIndex = 3;
            // 
            // CiselnikUtvaruWhere
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.cmdWhereOperators});
            this.Name = "CiselnikUtvaruWhere";
            this.Size = new System.Drawing.Size(344, 21);
            this.ResumeLayout(false);

        }
        #endregion
        
    }
}
