using System;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// One choice of a CYVETOSplitButton; a hidden item is not offered after RefreshMenu.
    /// </summary>
    public class CYVETOSplitButtonItem
    {
        public CYVETOSplitButtonItem(string text)
        {
            Text = text;
            Visible = true;
        }

        public string Text { get; set; }

        public bool Visible { get; set; }

        public event EventHandler Click;

        public void PerformClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }
    }
}
