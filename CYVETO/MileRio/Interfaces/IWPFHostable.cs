using System;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.MileRio.Interfaces
{
    public interface IWPFHostable
    {
        event EventHandler FocusChanged;

        /// <summary>
        /// Both CYVETOFocus and Focus report their outcome to callers as bool.
        /// </summary>
        bool CYVETOFocus();
        bool Focus();
        int SelectionLength { get; set; }
        ISSWWinFormsHost CYVETOWinFormHost { get; set; }
    }
}
