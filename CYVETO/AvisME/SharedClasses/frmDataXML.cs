/*
 * Edit form that hosts an XML text view for an agenda: the constructor builds the controls and
 * reads lookups, the save button keeps only plain save, and the caption above the form is fixed.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.MileRio;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.AvisME.SharedClasses
{
    public partial class frmDataXML : CYVETOBaseEditForm
    {
        public frmDataXML(PraAgenda agenda)
            : base(agenda)
        {
            InitializeComponent();
            ReadLookups();
        }

        #region funkce
        /// <summary>
        /// Show or hide buttons on form
        /// </summary>
        protected override void setVisibleButtons()
        {
            // The split button menu is refreshed right after the change so it reflects the hidden
            // save-and-add item.
            base.btnUloz.ItemUlozAPridej.Visible = false;
            ((CYVETOSplitButton)base.btnUloz).RefreshMenu();
        }

        /// <summary>
        /// Adjust button, form caption on MDA
        /// </summary>
        protected override void adjustControlsMDA()
        {
            base.NadpisNadForm = "Data xml";
        }
        #endregion
    }
}
