// Stand-in for the Xceed WPF themes library (Xceed.Wpf.Themes.Office2007), which is not served here:
// the Office 2007 blue theme dictionary, empty.
namespace Xceed.Wpf.Themes.Office2007
{
    public class Office2007BlueResourceDictionary : Xceed.Wpf.Themes.ThemeResourceDictionary
    {
    }
}
