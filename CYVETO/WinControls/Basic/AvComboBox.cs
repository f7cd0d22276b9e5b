/*
 * Combo box that can pick a random item for itself and stores a no-random flag, a placeholder
 * object and a host reference without reading the last two.
 */
using System.Windows.Forms;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Basic
{
    public class AvComboBox : ComboBox, IAutofillControl
    {
        private bool nenastavovatNahodnouHodnotu;
        private object pictureBoxProNevyplneny;
        private ISSWWinFormsHost cyvetoWinFormHost;

        public bool NenastavovatNahodnouHodnotu
        {
            get { return nenastavovatNahodnouHodnotu; }
            set { nenastavovatNahodnouHodnotu = value; }
        }

        public object PictureBoxProNevyplneny
        {
            get { return pictureBoxProNevyplneny; }
            set { pictureBoxProNevyplneny = value; }
        }

        public ISSWWinFormsHost CYVETOWinFormHost
        {
            get { return cyvetoWinFormHost; }
            set { cyvetoWinFormHost = value; }
        }

        /// <summary>
        /// Returns false and leaves the selection alone when the flag is set, the box is disabled
        /// or it has no items. Otherwise it picks an index from 0 up to Items.Count minus one. With
        /// 3 items, Next(3) gives 0, 1 or 2, that index becomes SelectedIndex, and the method
        /// returns true.
        /// </summary>
        public bool NastavSiNahodnouHodnotu()
        {
            if (NenastavovatNahodnouHodnotu || !Enabled || Items.Count == 0)
                return false;
            SelectedIndex = new System.Random().Next(Items.Count);
            return true;
        }
    }
}
