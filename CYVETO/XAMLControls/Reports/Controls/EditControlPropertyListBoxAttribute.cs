using System;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// Control type the property list box edits the property with.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class EditControlPropertyListBoxAttribute : Attribute
    {
        public EditControlPropertyListBoxAttribute(Type editControl)
        {
            EditControl = editControl;
        }

        public Type EditControl { get; private set; }
    }
}
