// Stand-in for the Xceed WPF themes library (Xceed.Wpf.Themes), which is not served here:
// an empty resource dictionary that carries the licence key ThemeSettings sets; it adds no styles.
namespace Xceed.Wpf.Themes
{
    public class ThemeResourceDictionary : System.Windows.ResourceDictionary
    {
        public string LicenseKey { get; set; }
    }
}
