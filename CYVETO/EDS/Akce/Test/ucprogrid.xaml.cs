/*
 * A user control hosts a grid in a panel, exposing the panel's first child through a property, and
 * the button click calls the grid's method.
 */
using System;

namespace CYVETO.EDS.Akce.Test
{
    public class GridPredek : CYVETO.XAMLControls.Custom.SSWRWGrid2
    {
        public void Neco()
        {
        }
    }

    public class GridAkce : GridPredek
    {
    }

    public partial class ucProGrid : System.Windows.Controls.UserControl
    {
        public ucProGrid()
        {
            InitializeComponent();
        }

        private void ac()
        {
  var xx = new ucProGrid()
  {
      GridNaF = new GridAkce()
  };
            xx.GridNaF.Neco();
        }

        public GridPredek GridNaF
        {
            get { return (GridPredek)pnlProGrid.Children[0]; }
            // The setter appends rather than replaces, so the getter keeps returning the first
            // grid added and fails while the panel is empty.
            set { pnlProGrid.Children.Add(value); }
        }

        private void btnPridat_Click(object sender, EventArgs e)
        {
            GridNaF.Neco();
        }
    }
}
