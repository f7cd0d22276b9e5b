using System;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Agendy 
{
    /// <summary>
    /// Flags enum: MELDARA (3) equals Urad | Reditelstvi, so that combined value reads as
    /// MELDARA.
    /// </summary>
    [Flags]
    public enum DatabaseTypeAccess
    {
        Urad = 1,
        Reditelstvi = 2,
        MELDARA = 3,
        RENNONIX=4,
        All=8,
        GRC=16
    }

}
