
/*
 * Subclasses SmallHistoricItem, passing the id and SQL object name unchanged to the base
 * constructor.
 */
namespace CYVETO.MileRio
{
    public class cParametrHistoricItem : SmallHistoricItem
    {
        public cParametrHistoricItem(DBGuid sId, string sQLObjectName): base(sId, sQLObjectName)
        {
        }

        /// <summary>
        /// Appends TableName with no separator, so a base value "A" and a table "B" give "AB".
        /// </summary>
        public override string ObjectNameProCacheDatasetu => base.ObjectNameProCacheDatasetu + this.TableName;
    }
}
