using System;
using System.Windows.Forms.Integration;
using System.Windows.Controls;
using CYVETO.WinControls.Interfaces;
using CYVETO.MileRio;

namespace CYVETO.Sys.XamlPrizpusobeni
{
    /// <summary>
    /// Host that places a WPF filter control in a form and forwards every IWhereAbleControl member
    /// to it.
    /// </summary>
    public class CYVETOCiselnikWhereHost : CYVETOElementHost, IWhereAbleControl
    {
        private IWhereAbleControl mainWhereableControl;

        public IWhereAbleControl MainWhereableControl
        {
            get { return mainWhereableControl; }
            private set { mainWhereableControl = value; }
        }

        /// <summary>
        /// The passed control is both the forwarding target and the hosted child, so it must be a
        /// UIElement or the host shows nothing.
        /// </summary>
        public CYVETOCiselnikWhereHost(IWhereAbleControl mainWhereableControl)
        {
            // Fixed size in pixels that matches one filter row.
            Height = 24;
            Width = 478;

            MainWhereableControl = mainWhereableControl;
            Child = MainWhereableControl as System.Windows.UIElement;
        }

        /// <summary>
        /// The reference is cleared after base disposal. Any member used after that throws
        /// NullReferenceException.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            MainWhereableControl = null;
        }

        #region IWhereAbleControl Members

        /// <summary>
        /// Nastavuje a vrací unikátní identifikator komponenty
        /// </summary>
        public string UID
        {
            get
            {
                return MainWhereableControl.UID;
            }
            set
            {
                MainWhereableControl.UID = value;
            }
        }


        /// <summary>
        /// Pokud je true, pak max se modifikuje přidáním, pokud false pak se celu hodota nahradi stejnojmennym where. Defaultni hodota je false.
        /// </summary>
        public bool ModAddParams
        {
            get
            {
                return MainWhereableControl.ModAddParams;
            }
            set
            {
                MainWhereableControl.ModAddParams = value;
            }
        }

        /// <summary>
        /// Pokud máme filter vyjadřený jako CbWhere klauzule, pak jej vkládáme sem, které je vždy přidáno na konec vygenerovaného where
        /// </summary>
        public string DalsiWhere
        {
            get
            {
                return MainWhereableControl.DalsiWhere;
            }
            set
            {
                MainWhereableControl.DalsiWhere = value;
            }
        }

        /// <summary>
        /// Přidá adresovaní z aktuálního controlu do hashtable s addparry. 
        /// </summary>
        /// <param name="cesky">pokud je cesky, pak ho pridá jako cesky where</param>
        /// <returns></returns>
        public string PridejAddParams(ref System.Collections.Hashtable addp, bool cesky)
        {
            return MainWhereableControl.PridejAddParams(ref addp, cesky);
        }

        /// <summary>
        /// Událost je vyvolána pokaždé po nastavení hodnoty. 
        /// Pokud se do eventu zaháčkuje grid, hned se vyvolá načtení dat. Pokud k tomu dojde uvnitř, pak se přeskočí onToRefresh.
        /// </summary>
        public event System.EventHandler AfterValueChange
        {
            // Handlers are attached to the inner control, so the sender they receive is that
            // control, not this host.
            add
            {
                MainWhereableControl.AfterValueChange += value;
            }
            remove
            {
                MainWhereableControl.AfterValueChange -= value;
            }
        }

        /// <summary>
        /// Pokud true, pak se při vygenerování filtru použijí všechny výrazy (self  and selfVyraz1 or selfVyraz2 ..) . Pokud false, tak jak je naplněno v selftable
        /// </summary>
        public bool VsechnyVyrazy
        {
            get
            {
                return MainWhereableControl.VsechnyVyrazy;
            }
            set
            {
                MainWhereableControl.VsechnyVyrazy = value;
            }
        }

        /// <summary>
        /// Vrací hodnotu celého where
        /// </summary>
        public string VratVyrazWhere(bool cesky)
        {
            return MainWhereableControl.VratVyrazWhere(cesky);
        }

        /// <summary>
        /// Rozebere vstupní filtr. 
        /// </summary>
        /// <param name="vyraz"></param>
        public void RozeberVyraz(string vyraz)
        {
            MainWhereableControl.RozeberVyraz(vyraz);
        }

        /// <summary>
        /// Smaže se
        /// </summary>
        public void Smaz()
        {
            MainWhereableControl.Smaz();
        }

        /// <summary>
        /// Určuje režim zobrazení uživatele
        /// </summary>
        public CYVETO.WinControls.CiselnikyWhere.FilterRezim Rezim
        {
            get
            {
                return MainWhereableControl.Rezim;
            }
            set
            {
                MainWhereableControl.Rezim = value;
            }
        }

        /// <summary>
        /// Top prvku v režimu simple
        /// </summary>
        public int TopProSimple
        {
            get
            {
                return MainWhereableControl.TopProSimple;
            }
            set
            {
                MainWhereableControl.TopProSimple = value;
            }
        }

        /// <summary>
        /// TabIndex prvku v režimu simple
        /// </summary>
        public int TabIndexProSimple
        {
            get
            {
                return MainWhereableControl.TabIndexProSimple;
            }
            set
            {
                MainWhereableControl.TabIndexProSimple = value;
            }
        }

        /// <summary>
        /// Top prvku v režimu detail
        /// </summary>
        public int TopProDetail
        {
            get
            {
                return MainWhereableControl.TopProDetail;
            }
            set
            {
                MainWhereableControl.TopProDetail = value;
            }
        }

        /// <summary>
        /// TabIndex prvku v režimu detail
        /// </summary>
        public int TabIndexProDetail
        {
            get
            {
                return MainWhereableControl.TabIndexProDetail;
            }
            set
            {
                MainWhereableControl.TabIndexProDetail  = value;
            }
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones the inner control, not the host, so the result is not a CYVETOCiselnikWhereHost.
        /// </summary>
        public object Clone()
        {
            return MainWhereableControl.Clone();
        }

        #endregion
    }
}
