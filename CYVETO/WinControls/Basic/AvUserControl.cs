using System.Collections;
using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Základ složených prvků (filtrové prvky, formuláře z UserControlu).
    /// ModAddParams: prvek filtru nedává výraz do WHERE, ale parametry procedury (PridejAddParams).
    /// </summary>
    public class AvUserControl : UserControl
    {
        private bool modAddParams;
        private bool vsechnyVyrazy;
        private bool zobrazitOperatorVycet = true;
        private string dalsiWhere;

        public virtual bool ModAddParams
        {
            get { return modAddParams; }
            set { modAddParams = value; }
        }

        public bool VsechnyVyrazy
        {
            get { return vsechnyVyrazy; }
            set { vsechnyVyrazy = value; }
        }

        /// <summary>
        /// Další podmínka, kterou prvek filtru dostane k výběru svých hodnot.
        /// </summary>
        public string DalsiWhere
        {
            get { return dalsiWhere; }
            set { dalsiWhere = value; }
        }

        public virtual bool ZobrazitOperatorVycet
        {
            get { return zobrazitOperatorVycet; }
            set { zobrazitOperatorVycet = value; }
        }

        /// <summary>
        /// Přidá do addp parametry procedury, které prvek dává; vrací jejich popis (česky nebo jako výraz).
        /// </summary>
        public virtual string PridejAddParams(ref Hashtable addp, bool cesky)
        {
            return "";
        }
    }
}
