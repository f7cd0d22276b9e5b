using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Base of the P2O query objects: a P2O describes its select (columns, from and joins, where
    /// parameters, fixed condition, order) and reads its rows through the data store object named by
    /// ProcedureName; each row becomes one T, its properties filled from the columns of the same name.
    /// </summary>
    [Serializable]
    public class Base4P2O<T, TBase> : SmallBaseObject
        where T : Base4P2O<T, TBase>, new()
        where TBase : SmallBaseObject
    {
        public enum CYVETOOrderByAscDescEnum
        {
            Ascending,
            Descending,
            ASC = Ascending,
            DESC = Descending
        }

        /// <summary>The where parameters of a P2O (its CYVETOWhereParamsDef derives from this).</summary>
        [Serializable]
        public class SSWSQLWhereParamsBase : CYVETO.MileRio.SSWSQLWhereParamsBase
        {
        }

        protected DBGuid sessionId;
        protected string whereFromExpression;
        protected CYVETO.MileRio.SSWSQLWhereParamsBase cyvetoWhereParams;
        private Dictionary<string, object> additionalParams = new Dictionary<string, object>();
        [NonSerialized]
        private List<T> list = new List<T>();

        /// <summary>A where condition the caller gives as text.</summary>
        public string Where { get; set; }

        /// <summary>Name of the data store object (view or procedure) the rows come from.</summary>
        protected virtual string ProcedureName { get { return null; } }

        public virtual bool GetCYVETOUseUcetniRok() { return false; }
        public virtual bool GetCYVETOUseSelectDistinct() { return false; }
        public virtual string GetCYVETOFixedWhereCondition() { return null; }
        protected virtual string GetOrderByString() { return null; }
        public virtual SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins() { return null; }
        public virtual List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns() { return null; }
        /// <summary>A complete select given by the P2O itself; blank when the select is composed.</summary>
        protected virtual string GetCompleteSelectString { get { return null; } }

        /// <summary>Raised when GetOrderByString builds an order (order, join).</summary>
        public event Action<string, string> CYVETOOrderByChanged;

        protected void raiseCYVETOOrderByChanged(string orderBy, string join)
        {
            if (CYVETOOrderByChanged != null)
                CYVETOOrderByChanged(orderBy, join);
        }

        public void SetAdditionalParam(string nazev, object hodnota)
        {
            additionalParams[nazev] = hodnota;
        }

        public object GetAdditionalParam(string nazev)
        {
            object hodnota;
            return additionalParams.TryGetValue(nazev, out hodnota) ? hodnota : null;
        }

        /// <summary>The rows of the last LoadDataFromDataStore.</summary>
        public List<T> GetList()
        {
            return list ?? new List<T>();
        }

        /// <summary>
        /// Reads the rows: the additional parameters (with orderby when the P2O gives an order and the
        /// caller did not) go to the data store object ProcedureName, this object gives the composed
        /// select (IDirectSQL.KompletniDotaz); the count of rows is checked as loadToListDefinition says.
        /// </summary>
        public void LoadDataFromDataStore(DBGuid sId, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            sessionId = sId;
            CYVETODataCommunication.CYVETODataProviderParameters parametry = new CYVETODataCommunication.CYVETODataProviderParameters();
            foreach (KeyValuePair<string, object> kvp in additionalParams)
                parametry.Add(kvp.Key, kvp.Value);
            string orderBy = GetOrderByString();
            if (!string.IsNullOrWhiteSpace(orderBy) && !parametry.ContainsKey("orderby"))
                parametry.Add("orderby", orderBy);
            parametry.ObjektProSQL = this;

            DataTable tabulka = CYVETODataCommunication.GetDataTableFromDataStore(ProcedureName, sId, null, GetComposedWhere(), parametry);
            SmallBaseObjectUtils.CheckSingleOrSingleOrNull(tabulka, ProcedureName, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            list = new List<T>();
            if (tabulka != null)
                foreach (DataRow radek in tabulka.Rows)
                    list.Add(NaplnZRadku(radek, sId));
        }

        /// <summary>One T from a row: each column goes to the writable property of the same name (case ignored).</summary>
        internal static T NaplnZRadku(DataRow radek, DBGuid sId)
        {
            T polozka = new T();
            polozka.sessionId = sId;
            foreach (DataColumn sloupec in radek.Table.Columns)
            {
                PropertyInfo pi = typeof(T).GetProperty(sloupec.ColumnName, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
                if (pi != null && pi.CanWrite && pi.GetIndexParameters().Length == 0)
                    pi.SetValue(polozka, UserFunction.ConvertCustomDataTypes(radek[sloupec], pi.PropertyType), null);
            }
            return polozka;
        }

        /// <summary>The where of the query: the expression, the caller's where, the where parameters and the fixed condition, each in parentheses, joined by and.</summary>
        public string GetComposedWhere()
        {
            List<string> casti = new List<string> { whereFromExpression, Where, cyvetoWhereParams == null ? null : cyvetoWhereParams.GetComposedWhere(), GetCYVETOFixedWhereCondition() };
            casti = casti.Where(c => !string.IsNullOrWhiteSpace(c)).ToList();
            return casti.Count == 0 ? null : string.Join(" and ", casti.Select(c => "(" + c + ")"));
        }

        /// <summary>
        /// The select the P2O describes: the complete select it gives, or (when it gives select columns)
        /// declarations of the where parameters, select [distinct] columns, from and joins (with the
        /// visibility join when the parameters declare it), where and order by; null when it gives neither.
        /// </summary>
        public override string KompletniDotaz
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(GetCompleteSelectString))
                    return GetCompleteSelectString;
                List<SSWSQLSelectColumnDetails> sloupce = GetSSWSQLSelectColumns();
                SSWSQLFromAndJoinsDetails from = GetSSWSQLFromAndJoins();
                if (sloupce == null || sloupce.Count == 0 || from == null)
                    return null;

                StringBuilder sql = new StringBuilder();
                string viditelnost = null;
                if (cyvetoWhereParams != null)
                {
                    cyvetoWhereParams.SessionId = sessionId;
                    viditelnost = cyvetoWhereParams.GetViditelnostDeclaration();
                    sql.Append(viditelnost);
                    if (GetCYVETOUseUcetniRok())
                        sql.Append(cyvetoWhereParams.GetUcetniRokDeklarace());
                }
                sql.Append("select ").Append(GetCYVETOUseSelectDistinct() ? "distinct " : "");
                sql.Append(string.Join(", ", sloupce.Select(s => s.ColumnExpression + " as [" + (s.ColumnAlias ?? s.ColumnName) + "]")));
                sql.Append("\r\nfrom ").Append(from.FromDetails.TableName).Append(" ").Append(from.FromDetails.Alias);
                foreach (SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails join in from.JoinsDetails.Values)
                    sql.Append("\r\n").Append(join.IsLeftJoin ? "left join " : "inner join ").Append(join.TableName).Append(" ").Append(join.Alias).Append(" on (").Append(join.Conditions).Append(")");
                if (!string.IsNullOrEmpty(viditelnost))
                    sql.Append("\r\n").Append(cyvetoWhereParams.GetViditelnostJoin());
                string where = GetComposedWhere();
                if (where != null)
                    sql.Append("\r\nwhere ").Append(where);
                string orderBy = GetOrderByString();
                if (!string.IsNullOrWhiteSpace(orderBy))
                    sql.Append("\r\norder by ").Append(orderBy);
                return sql.ToString();
            }
        }

        /// <summary>"column direction, ..." from column names (the ColumnName of a select column) and asc/desc.</summary>
        protected string getOrderByString(Dictionary<string, string> sloupceASmery)
        {
            if (sloupceASmery == null)
                return null;
            return string.Join(", ", sloupceASmery.Select(kvp => GetOrderByStringItem(kvp.Key, " " + kvp.Value.Trim())));
        }

        protected string getOrderByString(Dictionary<string, CYVETOOrderByAscDescEnum> sloupceASmery)
        {
            if (sloupceASmery == null)
                return null;
            return getOrderByString(sloupceASmery.ToDictionary(k => k.Key, v => getAscDescOrderBy(v.Value)));
        }

        protected string getAscDescOrderBy(CYVETOOrderByAscDescEnum smer)
        {
            return smer == CYVETOOrderByAscDescEnum.Descending ? "desc" : "asc";
        }

        /// <summary>One item of an order by: the result column in brackets and the direction (" ASC", " desc", ...).</summary>
        public static string GetOrderByStringItem(string sloupec, string smer)
        {
            return "[" + sloupec + "]" + smer;
        }

        /// <summary>Property name -> SQL expression of the properties marked MDASQLSelectColumnMapping (the expression visitor translates a lambda with it).</summary>
        public static Dictionary<string, string> GetMDASQLSelectColumnMapping(Type typ)
        {
            Dictionary<string, string> mapping = new Dictionary<string, string>();
            foreach (PropertyInfo pi in typ.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                MDASQLSelectColumnMappingAttribute atribut = (MDASQLSelectColumnMappingAttribute)System.Attribute.GetCustomAttribute(pi, typeof(MDASQLSelectColumnMappingAttribute));
                if (atribut != null && !mapping.ContainsKey(pi.Name))
                    mapping.Add(pi.Name, atribut.SQLExpression);
            }
            return mapping;
        }
    }
}
