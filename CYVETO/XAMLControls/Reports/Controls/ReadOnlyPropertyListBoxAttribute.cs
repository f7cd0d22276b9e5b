using System;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// The property list box shows the property read-only; with a property name, only while that bool
    /// property of the object is true.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ReadOnlyPropertyListBoxAttribute : Attribute
    {
        public ReadOnlyPropertyListBoxAttribute()
        {
        }

        public ReadOnlyPropertyListBoxAttribute(string podminkaPropertyName)
        {
            PodminkaPropertyName = podminkaPropertyName;
        }

        public string PodminkaPropertyName { get; private set; }
    }
}
