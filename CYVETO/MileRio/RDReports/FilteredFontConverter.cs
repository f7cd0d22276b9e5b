/*
 * A FontConverter that trims and relabels the sub-properties shown when a Font is expanded in a
 * property grid. GetProperties takes the base collection, drops five entries, and replaces four
 * others with copies carrying Czech display names through LocalizeProperty. GetPropertiesSupported
 * returns true so the grid offers the expandable node. PageFields.Font selects this converter
 * through its TypeConverter attribute.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;


namespace CYVETO.MileRio.RDReports
{
    public class FilteredFontConverter :	FontConverter
    {

        // Filter GDI-specific Font properties.
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, System.Attribute[] attributes)
        {

            // Find is called with ignoreCase true, and each removal is guarded, so a name missing
            // from the collection is simply skipped.
            PropertyDescriptorCollection props = base.GetProperties(context, value, attributes);
            PropertyDescriptor prop;

            // Remove GDI-specific properties.
            prop = props.Find("GdiCharSet", true);
            if (prop != null)
                props.Remove(prop);

            prop = props.Find("GdiVerticalFont", true);
            if (prop != null)
                props.Remove(prop);

            prop = props.Find("Strikeout", true);
            if (prop != null)
                props.Remove(prop);

            prop = props.Find("Underline", true);
            if (prop != null)
                props.Remove(prop);

            prop = props.Find("Unit", true);
            if (prop != null)
                props.Remove(prop);

            // Localize the Font sub-properties
            LocalizeProperty(props, "Name", "Jméno");
            // Only the display label changes. The underlying property names stay Name, Italic,
            // Bold and Size, so the Font values that get set are unaffected.
            LocalizeProperty(props, "Italic", "Šikmé");
            LocalizeProperty(props, "Bold", "Tučné");
            LocalizeProperty(props, "Size", "Velikost");

            return props;
        }


        // Helper method to localize properties
        protected virtual void LocalizeProperty(PropertyDescriptorCollection properties, string propertyName, string displayName)
        {

            // If the property is absent, the collection is left unchanged.
            PropertyDescriptor original = properties[propertyName];

            if (original != null)
            {
                // We cannot count on the outer property descriptor (which is
                // TypeConverter.FontConverter.FontPropertyDescriptor) being able to accept our
                // DisplayNameAttribute and refreshing the property grid so create
                // our own descriptor using TypeDescriptor.CreateProperty.
                properties.Remove(original);
                // The copy keeps the original's behaviour and adds the DisplayNameAttribute.
                // Because Add appends, renamed entries move to the end of the collection in the
                // order they are localized.
                PropertyDescriptor newProp = TypeDescriptor.CreateProperty(typeof(Font), original, new DisplayNameAttribute(displayName));
                properties.Add(newProp);
            }
        }

        public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Reporting support for sub-properties makes the property grid call GetProperties and
            // show Font as an expandable item.
            return true;
        }
    }
}
