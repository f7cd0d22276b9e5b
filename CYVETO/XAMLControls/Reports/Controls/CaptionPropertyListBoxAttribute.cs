using System;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// Caption of a property (or of an enum value) in the property list box (and in the validation messages) instead of its
    /// name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class CaptionPropertyListBoxAttribute : Attribute
    {
        public CaptionPropertyListBoxAttribute(string caption)
        {
            Caption = caption;
        }

        public string Caption { get; private set; }
    }
}
