using System;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using Microsoft.VisualBasic;
using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Custom;
using CYVETO.EDS.Akce.Test;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Interaction logic for frmProjekt
    /// </summary>
    public partial class frmProjekt : CYVETOBaseEditForm, IDetailForm
    {
        #region Private method

        /// <summary>
        /// The XAML defines three tabs: Projekt, Ucastnik and Harmonogram. Here only the first and
        /// third get a panel.
        /// </summary>
        protected override void AdjustControls()
        {
            base.AdjustControls();
            frmProjektTest panel = new frmProjektTest(Agenda);
            // Each content control gets its own frmProjektTest instance, because a control can
            // have only one parent.
            contentProjekt.CYVETOAddControl(panel);
            contentHarmonogram.CYVETOAddControl(new frmProjektTest(Agenda));
			
            ucProGrid grid = new ucProGrid();
            GridPredek panelBylo = new GridPredek();
			throw new Exception("Následující žádek je nutné odkomentovat");
        }
 
        #endregion Private method

        #region IDetailForm Members

        //*******************************************************************************
        /// <summary>
        /// Metoda pro nacteni dat do panelu z datoveho radku
        /// </summary>
        /// <param name="uid">ID radku</param>
        /// <param name="dr">Datovy radek</param>
        //*******************************************************************************
        public void Nacti(string uid, DataRow dr)
        {
        }

        //*******************************************************************************
        /// <summary>
        /// Event handler - Nacita LookUp hodnoty z Textboxu do DataRow
        /// </summary>
        //*******************************************************************************
        public void NactiDoTextBoxuNewBusiness(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        #endregion

        #region Konstruktory

        public frmProjekt(PraAgenda agenda)
            : base(agenda)
        {
            // ReadLookups runs after InitializeComponent, so the named controls from the XAML
            // already exist when it runs.
            InitializeComponent();
            ReadLookups();
        }

        #endregion

        #region Virtualni metody

        protected override void setVisibleButtons()
        {
        }

        protected override void adjustControlsMDA()
        {

        }

        #endregion Virtualni metody
    }
}
