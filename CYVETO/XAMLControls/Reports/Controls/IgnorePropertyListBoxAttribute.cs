using System;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// The property list box leaves the property out.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IgnorePropertyListBoxAttribute : Attribute
    {
    }
}
