using System.Collections.Generic;
using System.Linq.Expressions;
using CYVETO.MileRio;

namespace CYVETO.Sys.SQLUtils
{
    /// <summary>
    /// Zápis expression.GetSQLWhere(sId, mapování) v P2O třídách: převod podmínky LoadToList na text
    /// SQL where přes CYVETOExpressionVisitorForLoadToList.
    /// </summary>
    public static class CYVETOExpressionExtensions
    {
        public static string GetSQLWhere(this Expression expression, DBGuid sId, Dictionary<string, string> _propertyTrans = null)
        {
            return CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, _propertyTrans);
        }
    }
}
