/*
 * Checks an object's public properties against ValidatePropertyAttribute rules found by reflection
 * and turns each failure into a Czech user message. ValidateProperty throws a
 * PropertyValidationException at the first rule that fails. ValidateAllProperties catches those
 * per property and joins their messages into one text. It also recurses into the items of
 * collections marked with ValidateCollectionAttribute, and each item is checked by a new validator
 * that takes its caption settings from that attribute. Attribute lookups are cached in a static
 * dictionary shared by all instances, and one set of written message keys is passed down the
 * recursion so each object-and-property pair is reported once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;

namespace CYVETO.MileRio.RDReports
{
    public class PropertiesValidator
    {

        /// <summary>
        /// Shared by every validator in the process and keyed by the type's full name plus the
        /// property name (see createKey). A null entry records a property with no validation
        /// attributes, so that property is not looked up again.
        /// </summary>
        static Dictionary<string, ValidatePropertyAttribute[]> attributesCache = new Dictionary<string, ValidatePropertyAttribute[]>();

        #region fields

        object validatedObject = null;
        Type validatedObjectType = null;
        string objectCaptionPropertyName = null;
        PropertyInfo objectCaptionPropertyInfo = null;
        /// <summary>
        /// Default caption word placed before the object name in messages. A nested validator
        /// replaces it with the collection attribute's ObjectCaption, even when that value is null.
        /// </summary>
        string objectCaption = "objektu";

        #endregion

        #region konstruktor

        /// <summary>
        /// The object must not be null, because its runtime type is read here and used for every
        /// later reflection lookup.
        /// </summary>
        public PropertiesValidator(object validatedObject)
        {
            this.validatedObject = validatedObject;
            this.validatedObjectType = validatedObject.GetType();
        }

        #endregion

        #region public methods

        /// <summary>
        /// Returns normally if every rule passes or the property has no rules, and throws
        /// PropertyValidationException at the first rule that fails. The name must be a public
        /// property of the object's runtime type; otherwise pi is null and the attribute lookup
        /// fails.
        /// </summary>
        public void ValidateProperty(string propertyName) {
            PropertyInfo pi = validatedObjectType.GetProperty(propertyName);

            ValidatePropertyAttribute[] valAttributes = getAttributes(propertyName, pi);

            if (valAttributes != null)
                validate(pi, valAttributes, pi.GetValue(validatedObject, null));
        }

        public string ValidateAllProperties()
        {
            return this.validateAllProperties(new Dictionary<string, object>());
        }

        /// <summary>
        /// writenMessages is shared with every nested call, so a message key written at one level
        /// is not repeated at another. Only its keys are used; the values stay null.
        /// </summary>
        string validateAllProperties(Dictionary<string,object> writenMessages)
        {
            // SelectMany yields one entry per matching attribute, so a property with two rules
            // appears twice here. Both runs throw under the same key, and the dictionary keeps the
            // second message out.
            IEnumerable<PropertyInfo> properties = validatedObjectType.GetProperties()
                .SelectMany(pi => pi.GetCustomAttributes(true), (pi, attr) => new { pi = pi, attr = attr })
                .Where(a => a.attr is ValidatePropertyAttribute)
                .Select(a => a.pi);
            StringBuilder sb = new StringBuilder();
            foreach (PropertyInfo p in properties)
                try
                {
                    ValidateProperty(p.Name);
                }
                catch (PropertyValidationException ex)
                {
                    // The key uses the displayed object name. For example, two collection items
                    // whose caption property both return "A" and that both fail on Name produce
                    // only one message, under the key "A:Name".
                    string key = this.getObjectName() + ":" + p.Name;
                    if (!writenMessages.ContainsKey(key))
                    {
                        writenMessages.Add(key, null);
                        sb.AppendLine(ex.Message);
                    }
                }

            var collPropertyAttributes = validatedObjectType.GetProperties()
                .SelectMany(pi => pi.GetCustomAttributes(true), (pi, attr) => new { pi = pi, attr = attr })
                .Where(a => a.attr is ValidateCollectionAttribute)
                .Select(a => new { Pi = a.pi, Attr = a.attr as ValidateCollectionAttribute });
            foreach (var pv in collPropertyAttributes)
            {
                // The value is read as a non-generic ICollection; a null value or one that is not
                // a collection is skipped.
                var coll = pv.Pi.GetValue(validatedObject, null) as System.Collections.ICollection;
                if (coll == null)
                    continue;
                foreach (var item in coll)
                {
                    // The ObjectCaptionPropertyName setter resolves the name against the item's
                    // own type, which the constructor has already set before the initializer runs.
                    PropertiesValidator pv2 = new PropertiesValidator(item) { 
                        ObjectCaption = pv.Attr.ObjectCaption,
                        ObjectCaptionPropertyName = pv.Attr.ObjectCaptionPropertyName,
                    };
                    sb.Append(pv2.validateAllProperties(writenMessages));
                }
            }
            return sb.ToString();
        }

        private ValidatePropertyAttribute[] getAttributes(string propertyName, PropertyInfo pi)
        {
            ValidatePropertyAttribute[] valAttributes = null;
            string key = createKey(propertyName);

            if (!attributesCache.ContainsKey(key))
            {
                IEnumerable<object> attribs = pi.GetCustomAttributes(true)
                    .Where(attr => attr is ValidatePropertyAttribute);

                // When no attribute matches, valAttributes stays null and that null is cached,
                // which ValidateProperty treats as nothing to check.
                if (attribs.Any())
                    valAttributes = attribs.Cast<ValidatePropertyAttribute>().ToArray();

                attributesCache.Add(key, valAttributes);
            }
            else
                valAttributes = attributesCache[key];
            return valAttributes;
        }

        private string createKey(string propertyName)
        {
            return validatedObjectType.FullName + "." + propertyName;
        }

        private void validate(PropertyInfo pi, ValidatePropertyAttribute[] attributes, object value)
        {
            // Attributes are checked in the order reflection returns them, and the first failure
            // throws, so later rules on the same property are not evaluated.
            foreach (ValidatePropertyAttribute attribute in attributes)
            {
                if (attribute.Condition == ValidatePropertyAttribute.ValidateCondition.HaveToBeFilled)
                {                    
                    if (value == null)
                        throw new PropertyValidationException(ValidatePropertyAttribute.ValidateCondition.HaveToBeFilled, this.createMessage(attribute,pi));
                    // HaveToBeFilled also rejects strings made only of whitespace, while
                    // NotNullOrEmpty below rejects only null and "" and so accepts "  ".
                    if (value is string && String.IsNullOrWhiteSpace(value as string))
                        throw new PropertyValidationException(ValidatePropertyAttribute.ValidateCondition.HaveToBeFilled, this.createMessage(attribute, pi));
                }

                if (attribute.Condition == ValidatePropertyAttribute.ValidateCondition.NotNullOrEmpty
                    && (value == null || (value is string && ((string)value).Length == 0)))
                    throw new PropertyValidationException(ValidatePropertyAttribute.ValidateCondition.NotNullOrEmpty, this.createMessage(attribute, pi));

                if (attribute.Condition == ValidatePropertyAttribute.ValidateCondition.NotNegativeNumber)
                {
                    // Only a boxed int passes. A null, long or decimal value fails with the
                    // IsNumber condition, although the message text still comes from the
                    // NotNegativeNumber attribute.
                    if (!(value is int))
                        throw new PropertyValidationException(ValidatePropertyAttribute.ValidateCondition.IsNumber, this.createMessage(attribute, pi));

                    if ((int)value < 0)
                        throw new PropertyValidationException(ValidatePropertyAttribute.ValidateCondition.NotNegativeNumber, this.createMessage(attribute, pi));
                }

                if (attribute.Condition == ValidatePropertyAttribute.ValidateCondition.Custom) {
                    // The named method is looked up as a public member of the object's type and
                    // invoked with no arguments. Its result is cast to bool, and true means valid.
                    MethodInfo mi = validatedObjectType.GetMethod(attribute.CustomConditionDelegateName);
                    bool valid = (bool)mi.Invoke(validatedObject, null);
                    if (!valid)
                        throw new PropertyValidationException(ValidatePropertyAttribute.ValidateCondition.Custom, this.createMessage(attribute, pi));
                }
            }
        }

        private string createMessage(ValidatePropertyAttribute attribute, PropertyInfo pi)
        {
            string message = attribute.Message;

            // A supplied Message is returned unchanged, except for Custom rules, where it is
            // appended to the generated prefix instead. Example: a Name property with no caption
            // attribute on an Order, using the default caption, gives: Vlastnost "Name" objektu
            // "Order" musí být vyplněna.
            if (message == null || attribute.Condition == ValidatePropertyAttribute.ValidateCondition.Custom)
            {
                string objectName = getObjectName();
                string propertyName = pi.Name;

                // A CaptionPropertyListBoxAttribute on the property supplies the user-facing
                // property name in place of the code name.
                object[] attri = pi.GetCustomAttributes(typeof(CYVETO.XAMLControls.Reports.Controls.CaptionPropertyListBoxAttribute), true);
                if (attri.Length > 0)
                {
                    CYVETO.XAMLControls.Reports.Controls.CaptionPropertyListBoxAttribute captionAttr = attri[0] as CYVETO.XAMLControls.Reports.Controls.CaptionPropertyListBoxAttribute;
                    propertyName = captionAttr.Caption;
                }

                message = "Vlastnost \"" + propertyName + "\" " + objectCaption + " \"" + objectName + "\" ";
                if (attribute.Condition == ValidatePropertyAttribute.ValidateCondition.HaveToBeFilled
                    || attribute.Condition == ValidatePropertyAttribute.ValidateCondition.NotNullOrEmpty)
                    message += "musí být vyplněna.";

                if (attribute.Condition == ValidatePropertyAttribute.ValidateCondition.NotNegativeNumber)
                    message += "smí být vyplněna pouze nezáporným číslem.";

                if (attribute.Condition == ValidatePropertyAttribute.ValidateCondition.Custom)
                    message += attribute.Message;
            }

            return message;
        }

        private string getObjectName()
        {
            // Without a caption property, the type's short name is used. With one, its value is
            // used when it is a string and becomes null otherwise.
            string objectName = objectCaptionPropertyInfo == null ? validatedObjectType.Name : objectCaptionPropertyInfo.GetValue(validatedObject, null) as string;
            return objectName;
        }

        #endregion

        #region Properties

        public string ObjectCaptionPropertyName
        {
            get { return objectCaptionPropertyName; }
            set
            {
                this.objectCaptionPropertyName = value;
                // The property is resolved at once on the validated type. A name that matches no
                // public property leaves the info null, so getObjectName falls back to the type
                // name.
                objectCaptionPropertyInfo = value == null ? null : validatedObjectType.GetProperty(value);
            }
        }

        public string ObjectCaption
        {
            get { return objectCaption; }
            set { objectCaption = value; }
        }

        #endregion
    }

    /// <summary>
    /// Carries the condition that failed alongside the message. For a non-int value under
    /// NotNegativeNumber, that condition is IsNumber.
    /// </summary>
    public class PropertyValidationException:Exception
    {
        ValidatePropertyAttribute.ValidateCondition condition;
        public PropertyValidationException(ValidatePropertyAttribute.ValidateCondition condition, string message):base(message)
        {
            this.condition = condition;
        }

        public ValidatePropertyAttribute.ValidateCondition Condition
        {
            get { return condition; }
        }
    }

    /// <summary>
    /// Use reflexion to call nested objects in to validation
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class ValidateCollectionAttribute : System.Attribute
    {

        #region fields

        /// <summary>
        /// Both values are copied onto each item's validator. ObjectCaption replaces the default
        /// caption word, and ObjectCaptionPropertyName names the item property whose string value
        /// identifies the item in messages.
        /// </summary>
        string objectCaption;
        string objectCaptionPropertyName;

        #endregion

        #region Properties

        public string ObjectCaption
        {
            get { return objectCaption; }
            set { objectCaption = value; }
        }
        public string ObjectCaptionPropertyName
        {
            get { return objectCaptionPropertyName; }
            set { objectCaptionPropertyName = value; }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Rozšiřující konstruktor
        /// </summary>
        /// <param name="objectCaption">Výstižný název instance objektu zobrazávaný uživateli</param>
        /// <param name="objectCaptionPropertyName">Název vlastnosti, která vrací výstižný název instance objektu zobrazávaný uživateli</param>
        public ValidateCollectionAttribute(string objectCaption, string objectCaptionPropertyName)
        {
            ObjectCaption = objectCaption;
            ObjectCaptionPropertyName = objectCaptionPropertyName;
        }

        /// <summary>
        /// Defaultní konstruktor
        /// </summary>
        public ValidateCollectionAttribute() : this(null, null)
        {
        }

        #endregion

    }
}
