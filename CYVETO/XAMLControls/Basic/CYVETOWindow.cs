using System.Windows;
using CYVETO.Prizpusobeni;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Okno, které ukazuje WPF obsah (Content) jako dialog; vložený prvek do něj před zavřením zapíše výsledek
    /// (CYVETODialogResult), který si volající po ShowDialog přečte.
    /// </summary>
    public class CYVETOWindow : Window
    {
        public CYVETODialogResult CYVETODialogResult { get; set; }
    }
}
