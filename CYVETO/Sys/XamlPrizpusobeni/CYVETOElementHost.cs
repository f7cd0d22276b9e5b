using System.Windows.Forms.Integration;
using System.Windows.Controls;
using CYVETO.WinControls.Interfaces;
using CYVETO.MileRio;

namespace CYVETO.Sys.XamlPrizpusobeni
{
    /// <summary>
    /// ElementHost that lets its child release nested Windows Forms hosts when disposed.
    /// </summary>
    public class CYVETOElementHost : System.Windows.Forms.Integration.ElementHost
    {
        protected override void  Dispose(bool disposing)
        {
            // Child is released before base disposal, and only from Dispose(), not from the finalizer.
            if (disposing)
                this.NullAndDisposeChild();
 	        base.Dispose(disposing);
        }

        /// <summary>
        /// Tato metoda uvolní child a zavolá metodu DisposeWindowsFormHosts, která by pod ním sila uvolnit další child.
        /// </summary>
        public void NullAndDisposeChild()
        {
            NullAndDisposeChild(this);
        }

        /// <summary>
        /// Tato metoda uvolní child a zavolá metodu DisposeWindowsFormHosts, která by pod ním sila uvolnit další child.
        /// </summary>
        public static void NullAndDisposeChild(ElementHost elementHost)
        {
            // Children that do not implement the interface are left untouched.
            if (elementHost.Child is IDisposeWindowsFormHosts)
            {
                System.Windows.UIElement control = elementHost.Child;
                (control as IDisposeWindowsFormHosts).DisposeWindowsFormHosts();
            }
        }

    }
}
