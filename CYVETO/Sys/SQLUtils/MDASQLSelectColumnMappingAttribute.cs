using System;

namespace CYVETO.Sys.SQLUtils
{
    /// <summary>
    /// Atribut pre vlastnost pre mapovanie na SELECT clausu
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class MDASQLSelectColumnMappingAttribute : System.Attribute
    {
        #region private
        /// <summary>
        /// Holds the raw SQL text placed in the SELECT clause; it is stored as given, with no
        /// quoting or checking.
        /// </summary>
        string _sqlExpression;
        #endregion

        /// <summary>
        /// vytvori atribut pre mapovanie na SELECT clausu
        /// </summary>
        /// <param name="_sqlExpression"></param>
        public MDASQLSelectColumnMappingAttribute(string _sqlExpression)
        {
            // The constructor goes through the property setter, so a setter that validates or
            // transforms also applies to values given in the attribute declaration.
            this.SQLExpression = _sqlExpression;
        }

        /// <summary>
        /// vyraz, ktore bude v select clause
        /// </summary>
        public string SQLExpression
        {
            get { return _sqlExpression; }
            set { _sqlExpression = value; }
        }
    }
}
