/*
 * Obsolete Windows Forms wrapper that hosts a new CiselnikTypUcDokladu WPF picker, passed to the
 * base host at construction; it hides Child from designers and exposes the hosted picker through
 * the typed, read-only ChildElement.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Integration;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Hostitel WPF číselníku typů účetních dokladů pro Windows Forms.
    /// </summary>
    [Obsolete]
    public class CiselnikTypUcDokladuWin : CYVETOCiselnikElementHost
    {
        public CiselnikTypUcDokladuWin()
            : base(new CYVETO.SpolCiselniky.PU.CiselnikTypUcDokladu())
        {
        }

        /// <summary>
        /// Hides the inherited Child: reads give null and writes are ignored, and the attributes
        /// keep it out of the property grid and designer serialization.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DefaultValue((string)null)]
        public new System.Windows.UIElement Child
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        [DefaultValue((string)null)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CYVETO.SpolCiselniky.PU.CiselnikTypUcDokladu ChildElement
        {
            get
            {
                // Casting to ElementHost reaches the real hosted element past the hiding property;
                // as yields null if that element is not a CiselnikTypUcDokladu.
                return ((ElementHost)this).Child as CYVETO.SpolCiselniky.PU.CiselnikTypUcDokladu;
            }
        }
    }
}
