using System.Windows.Forms;
using CYVETO.CYVETOSharedClasses;
using System.Windows.Controls;
using System.Windows.Interop;


namespace CYVETO.AvisME.Framework {
    /// <summary>
    /// Trida zobrazi obrazovku na nastaveni sestavy před jejím tisknutím.
    /// </summary>
    public class cSestavySeznam {

        /// <summary>
        /// Constructor takes no arguments and sets no state; the object carries nothing else.
        /// </summary>
        public cSestavySeznam() {


        }


    }

}
