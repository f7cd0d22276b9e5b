/*
 * Check box that only stores and returns extra values: two string keys that start empty, a
 * selection length and a host reference. TextAlignCYVETO reads and writes the base TextAlign
 * directly, so the two always match. Nothing in this class reads the stored values, so changing
 * them does not alter how the check box looks or behaves.
 */
using System.Drawing;
using System.Windows.Forms;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Basic
{
    public class AvCheckBox : CheckBox
    {
        private string guidProText = "";
        private string guidProPravo = "";
        private int selectionLength;
        private ISSWWinFormsHost cyvetoWinFormHost;

        public string GuidProText
        {
            get { return guidProText; }
            set { guidProText = value; }
        }

        public string GuidProPravo
        {
            get { return guidProPravo; }
            set { guidProPravo = value; }
        }

        /// <summary>
        /// Nastavuje designer u všech vstupních prvků; zaškrtávátko nemá co vybírat.
        /// </summary>
        public int SelectionLength
        {
            get { return selectionLength; }
            set { selectionLength = value; }
        }

        public ContentAlignment TextAlignCYVETO
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }

        public ISSWWinFormsHost CYVETOWinFormHost
        {
            get { return cyvetoWinFormHost; }
            set { cyvetoWinFormHost = value; }
        }
    }
}
