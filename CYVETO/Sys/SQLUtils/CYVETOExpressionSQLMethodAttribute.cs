using System;

namespace CYVETO.Sys.SQLUtils
{
    /// <summary>
    /// Označuje metodu objektu, kterou CYVETOExpressionVisitorForLoadToList v podmínce LoadToList
    /// převádí na SQL (např. CYVETOExpressionIsAktual), místo aby ji volal.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class CYVETOExpressionSQLMethodAttribute : Attribute
    {
    }
}
