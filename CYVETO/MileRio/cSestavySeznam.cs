using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using static CYVETO.MileRio.CYVETODataCommunication;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.MileRio
{
    public partial class cSestavySeznam
    {
        #region ** LoadBy **
        /// <summary>
        /// Only the columns listed in propertiesToSet are copied, which allows a partial refresh
        /// from a row that holds fewer columns than a full load needs.
        /// </summary>
        public void SetPropertiesFromDataRow(System.Data.DataRow dr, params Properties[] propertiesToSet)
        {
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        #endregion

        #region ** LoadToList **
        /// <summary>
        /// A null where clause is passed on unchanged. The shared LoadToList decides whether that
        /// means no filter.
        /// </summary>
        public static List<cSestavySeznam> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return new cSestavySeznam(sId).LoadToList<cSestavySeznam>(_where, _addp);
        }

        public static List<cSestavySeznam> LoadToList(DBGuid sId, Expression<Func<cSestavySeznam, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // The expression is turned into SQL text against this session id before any query
            // runs, so only expressions the visitor can translate are usable.
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cSestavySeznam(sId).LoadToList<cSestavySeznam>(where, _addp);
        }
        #endregion

        #region ** GetRecordsCount **
        /// <summary>
        /// Vrátí počet záznamů dle where podmínky
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression">Expression</param>
        /// <param name="parameters">CYVETODataProviderParameters</param>
        /// <returns>Počet řádků dle where podmínky</returns>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cSestavySeznam, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string strWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // This counts through a SELECT COUNT on the table named by SQLObjectName and loads no
            // objects. A throwaway instance is created only to read that name.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cSestavySeznam(sId).SQLObjectName, sId, strWhere, parameters);
        }
        #endregion

        #region ** ExistsRecords **
        /// <summary>
        /// Metoda pro získání informace, zda v DB existuje záznam dle podmínky ve Whereclause.
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression">Expression</param>
        /// <param name="parameters">CYVETODataProviderParameters</param>
        /// <returns>True - když záznam existuje. False v ostatních případech.</returns>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cSestavySeznam, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Any positive count counts as existing, so duplicate matches still give true.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }
        #endregion

        #region ** GetSingleOrNull **
        /// <summary>
        /// Metoda pro načtení prvního záznamu nastavení dle podmínek parametrů. Metoda nahrazuje ObladBySQLCond pro tento objekt
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression">Expression</param>
        /// <param name="parameters">CYVETODataProviderParameters</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Jetliže je více záznamů než jeden a tato texová property je nastavena, bude vypsán text této vlastnosti a metoda nevrací ani jedekn záznam. Jetliže je text vlastnosti null, je vrácen první záznam.</param>
        /// <returns>Pokud je získán jeden záznam, je vrácen. V ostatní případech pak je vrácena null.</returns>
        public static cSestavySeznam GetSingleOrNull(DBGuid sId, Expression<Func<cSestavySeznam, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string strWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // If more than one row matches and the message text is set, the message is shown and
            // null is returned. If the text is null, the first row is returned. If no row matches,
            // the result is null.
            return new cSestavySeznam(sId).GetSingleOrNull<cSestavySeznam>(strWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        #endregion

        #region ** GetOne **
        /// <summary>
        /// Metoda pro načtení prvního záznamu nastavení dle podmínek parametrů. Metoda nahrazuje ObladBySQLCond pro tento objekt
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression">Expression</param>
        /// <param name="parameters">CYVETODataProviderParameters</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Jetliže je více záznamů než jeden a tato texová property je nastavena, bude vypsán text této vlastnosti a metoda nevrací ani jedekn záznam. Jetliže je text vlastnosti null, je vrácen první záznam.</param>
        /// <param name="textProNullOnlyMessageBoxException">Jestliže je text vlastnosti vyplněn, je vypsána zpráva s touto hlavičkou, jetliže dotaz neobsahuje ani jeden záznam.</param>
        /// <returns></returns>
        public static cSestavySeznam GetSingle(DBGuid sId, Expression<Func<cSestavySeznam, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string strWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Unlike GetSingleOrNull, this also takes a text to show when no row matches, so an
            // empty result can be reported to the user instead of only returning null.
            return new cSestavySeznam(sId).GetSingle<cSestavySeznam>(strWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        #endregion
    }
}
