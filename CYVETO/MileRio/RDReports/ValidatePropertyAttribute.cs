using System;

namespace CYVETO.MileRio.RDReports
{
    /// <summary>
    /// Attribute for properties used in the report definition
    /// Use it for validation of all properties in report definition.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
    public class ValidatePropertyAttribute : System.Attribute
    {
        #region Declared things

        public enum ValidateCondition
        {
            /// <summary>
            /// None is the enum's zero value, so a field of this type holds it until something is
            /// assigned.
            /// </summary>
            None,
            HaveToBeFilled,
            NotNegativeNumber,
            MoreThenZeroNumber,
            IsNumber,
            Custom,
            NotNullOrEmpty
        };
        /// <summary>
        /// Signature for the named custom check: it takes no arguments and returns a boolean
        /// result.
        /// </summary>
        public delegate bool CustomConditionDelegate();
        private string _message;
        private ValidateCondition _condition;
        /// <summary>
        /// The check is stored as a name because attribute arguments must be compile-time
        /// constants, so a delegate cannot be passed directly.
        /// </summary>
        private string _customConditionDelegateName;
        #endregion

        #region Properties

        public string CustomConditionDelegateName
        {
            get { return _customConditionDelegateName; }
            set { _customConditionDelegateName = value; }
        }

        /// <summary>
        /// Error message
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Condition for checking
        /// </summary>
        public ValidateCondition Condition
        {
            get { return _condition; }
            set { _condition = value; }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor for custom check condition
        /// In condition - call delegate method (with specified name)
        /// </summary>
        /// <param name="customConditionDelegateName">Name of custom delegete method</param>
        /// <param name="message">Error message</param>
        public ValidatePropertyAttribute(string customConditionDelegateName, string message)
        {
            // Condition is always Custom here; the stored name identifies the check.
            Condition = ValidateCondition.Custom;
            CustomConditionDelegateName = customConditionDelegateName;
            Message = message;
        }
        /// <summary>
        /// Constructor for condition and custom error message
        /// </summary>
        public ValidatePropertyAttribute(ValidateCondition condition, string message)
        {
            // Passing Custom through this constructor leaves CustomConditionDelegateName null.
            Condition = condition;
            Message = message;
        }
        /// <summary>
        /// Constructor for condition and default error message for any selected condition
        /// </summary>
        public ValidatePropertyAttribute(ValidateCondition condition) : this(condition, null) { }

        #endregion
    }
}
