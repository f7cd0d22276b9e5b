/*
 * Switches the application-wide WPF look by loading resource dictionaries and merging them into
 * Application.Current.Resources. Most of these come from XAML in the XAMLControls assembly. Static
 * fields keep the instances that were merged, so RemoveThemeFromApplication can later take out
 * those same objects. To change the theme, remove the current one before adding the next, because
 * adding never removes anything. Base and Additional are loaded and merged for every theme that is
 * handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Xceed.Wpf.Themes.Office2007;
using Xceed.Wpf.Themes;

namespace CYVETO.XAMLControls.Utils
{
    public class ThemeSettings
    {
        /// <summary>
        /// Dark has no branch in either switch, so adding or removing it changes nothing.
        /// </summary>
        public enum GlobalTheme
        {
            OldSchool,
            EDS,
            MTZ,
            Dark
        }

        // declare resource dictionaries
        private static ResourceDictionary dictBase = null;
        /// <summary>
        /// Each field holds the instance last loaded for its theme. Every Add call overwrites it,
        /// and a Remove call takes out only that last instance.
        /// </summary>
        private static ResourceDictionary dictOldSchool = null;
        private static ResourceDictionary dictEds = null;
        private static ResourceDictionary dictCYVETOOfficeSilver = null;
        private static ResourceDictionary dictOffice2007BlueResource = null;

        /// <summary>
        /// Merged last for every theme. In WPF a later merged dictionary wins on duplicate keys, so
        /// Additional overrides both the theme and Base.
        /// </summary>
        private static ResourceDictionary dictAdditional = null;

        /// <summary>
        /// Merge order is Base, then the theme dictionary, then Additional. Later entries override
        /// earlier ones for the same key.
        /// </summary>
        public static void AddThemeToApplication(GlobalTheme ourTheme)
        {

            // apply new theme to application
            switch (ourTheme)
            {
                // Reloads Base and Additional even if another theme loaded them before, which
                // replaces the instances held in the static fields.
                case GlobalTheme.OldSchool:
                   // load resource dictionaries
                    dictBase = (ResourceDictionary)Application.LoadComponent(new Uri("/XAMLControls;component/Themes/Base.xaml", UriKind.Relative));
                    dictOldSchool = (ResourceDictionary)Application.LoadComponent(new Uri("/XAMLControls;component/Themes/OldSchool.xaml", UriKind.Relative));
                    dictAdditional = (ResourceDictionary)Application.LoadComponent(new Uri("/XAMLControls;component/Themes/Additional.xaml", UriKind.Relative));
                    // add both to current resource dictionary
                    if (!Application.Current.Resources.MergedDictionaries.Contains(dictBase))
                        Application.Current.Resources.MergedDictionaries.Add(dictBase);
                    // Contains compares object instances, so the check only skips an instance that
                    // is already merged, not a dictionary with the same content.
                    if (!Application.Current.Resources.MergedDictionaries.Contains(dictOldSchool))
                        Application.Current.Resources.MergedDictionaries.Add(dictOldSchool);
                    if (!Application.Current.Resources.MergedDictionaries.Contains(dictAdditional))
                        Application.Current.Resources.MergedDictionaries.Add(dictAdditional);
                    break;
                // Same steps as OldSchool, with EDS.xaml in place of OldSchool.xaml.
                case GlobalTheme.EDS:
                    // load resource dictionaries
                    dictBase = (ResourceDictionary)Application.LoadComponent(new Uri("/XAMLControls;component/Themes/Base.xaml", UriKind.Relative));
                    dictEds = (ResourceDictionary)Application.LoadComponent(new Uri("/XAMLControls;component/Themes/EDS.xaml", UriKind.Relative));
                    dictAdditional = (ResourceDictionary)Application.LoadComponent(new Uri("/XAMLControls;component/Themes/Additional.xaml", UriKind.Relative));
                    // add both to current resource dictionary
                    if (!Application.Current.Resources.MergedDictionaries.Contains(dictBase))
                        Application.Current.Resources.MergedDictionaries.Add(dictBase);
                    if (!Application.Current.Resources.MergedDictionaries.Contains(dictEds))
                        Application.Current.Resources.MergedDictionaries.Add(dictEds);
                    if (!Application.Current.Resources.MergedDictionaries.Contains(dictAdditional))
                        Application.Current.Resources.MergedDictionaries.Add(dictAdditional);
                    break;
                // MTZ builds part of its dictionaries in code, so it has its own method.
                case GlobalTheme.MTZ:
                    nastavMTZVzhledy();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Loads Base, XCeedOfficeSilver and Additional from XAML, and creates the Xceed Office2007
        /// blue dictionary as an object.
        /// </summary>
        private static void nastavMTZVzhledy()
        {
            // load resource dictionaries
            dictBase = (ResourceDictionary)Application.LoadComponent(new Uri("/XAMLControls;component/Themes/Base.xaml", UriKind.Relative));
            dictCYVETOOfficeSilver = (ResourceDictionary)Application.LoadComponent(new Uri("/XAMLControls;component/Themes/XCeedOfficeSilver.xaml", UriKind.Relative));
            // Created in code rather than loaded from XAML. Its LicenseKey is set on the next
            // line, before it is merged.
            dictOffice2007BlueResource = new Office2007BlueResourceDictionary();
            (dictOffice2007BlueResource as ThemeResourceDictionary).LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";
            dictAdditional = (ResourceDictionary)Application.LoadComponent(new Uri("/XAMLControls;component/Themes/Additional.xaml", UriKind.Relative));
            // add both to current resource dictionary
            if (!Application.Current.Resources.MergedDictionaries.Contains(dictBase))
                Application.Current.Resources.MergedDictionaries.Add(dictBase);
            // Merged between Base and Additional, so its keys override Base and are overridden by
            // Additional.
            if (!Application.Current.Resources.MergedDictionaries.Contains(dictOffice2007BlueResource))
                Application.Current.Resources.MergedDictionaries.Add(dictOffice2007BlueResource);
            if (!Application.Current.Resources.MergedDictionaries.Contains(dictAdditional))
                Application.Current.Resources.MergedDictionaries.Add(dictAdditional);
        }

        /// <summary>
        /// Removes in the reverse of the adding order: Additional, then the theme dictionary, then
        /// Base. Pass the same theme that was added, or its own dictionary stays merged.
        /// </summary>
        public static void RemoveThemeFromApplication(GlobalTheme ourTheme)
        {
            switch (ourTheme)
            {
                case GlobalTheme.OldSchool:
                    // A null field means that dictionary was never loaded. Removing an instance
                    // that is not in the list does nothing.
                    if (dictAdditional != null)
                        Application.Current.Resources.MergedDictionaries.Remove(dictAdditional);
                    if (dictOldSchool != null)
                        Application.Current.Resources.MergedDictionaries.Remove(dictOldSchool);
                    if (dictBase != null)
                        Application.Current.Resources.MergedDictionaries.Remove(dictBase);
                    break;
                case GlobalTheme.EDS:
                    if (dictAdditional != null)
                        Application.Current.Resources.MergedDictionaries.Remove(dictAdditional);
                    if (dictEds != null)
                        Application.Current.Resources.MergedDictionaries.Remove(dictEds);
                    if (dictBase != null)
                        Application.Current.Resources.MergedDictionaries.Remove(dictBase);
                    break;
                // MTZ has extra dictionaries, so its removal has its own method.
                case GlobalTheme.MTZ:
                    odstranMTZ();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Removes Additional, the two MTZ-specific dictionaries and Base, each only if its field
        /// was set by an earlier load.
        /// </summary>
        private static void odstranMTZ()
        {
            if (dictAdditional != null)
                Application.Current.Resources.MergedDictionaries.Remove(dictAdditional);
            if (dictCYVETOOfficeSilver != null)
                Application.Current.Resources.MergedDictionaries.Remove(dictCYVETOOfficeSilver);
            if (dictOffice2007BlueResource != null)
                Application.Current.Resources.MergedDictionaries.Remove(dictOffice2007BlueResource);
            if (dictBase != null)
                Application.Current.Resources.MergedDictionaries.Remove(dictBase);
        }
    }
}
