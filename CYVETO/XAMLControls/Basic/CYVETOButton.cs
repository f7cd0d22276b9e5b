using System;
using System.Windows;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Button whose Click is a plain EventHandler, as the WinForms buttons have (in XAML too).
    /// </summary>
    public class CYVETOButton : Button
    {
        public new event EventHandler Click;

        protected override void OnClick()
        {
            base.OnClick();
            if (Click != null)
                Click(this, EventArgs.Empty);
        }

        public bool Enabled
        {
            get { return IsEnabled; }
            set { IsEnabled = value; }
        }
    }
}
