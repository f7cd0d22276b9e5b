/*
 * Builds the SQL text for a database view from a business object's source table, joins, column
 * lists and where condition, and writes that view to the database. The constructor first validates
 * the custom columns, then prepares two statements: a conditional drop and a create wrapped in
 * exec. WriteToDB begins a transaction and runs the drop and then the create through a server-side
 * data provider, changing the text that KompletniDotaz returns before each call. It commits at the
 * end, or rolls back and rethrows on any exception. The class is its own IDirectSQL object, so the
 * provider is given this instance as its SQL object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.MileRio.CYVETODataProviders;
using static CYVETO.MileRio.CYVETODataCommunication;
using CYVETO.MileRio.Interfaces;
using System.Data.SqlClient;
using System.Data;

namespace CYVETO.MileRio.RD
{
    internal class RDViewUpdater : IDirectSQL
    {
        string dropStatement;
        string createStatement;
        /// <summary>
        /// Holds the statement about to run. WriteToDB sets it and KompletniDotaz returns it; it
        /// stays null until WriteToDB is called.
        /// </summary>
        private string kompletniDotaz;

        public RDViewUpdater(IProcObjectBusiness procObject)
        {
            // Runs before any SQL is generated, so each custom column's expression is checked by
            // ProcObjectBusiness first.
            validate(procObject);

            dropStatement = generateDrop(procObject);
            createStatement = generateCreate(procObject);
        }

        private void validate(IProcObjectBusiness procObject)
        {
            foreach (IRDDataSourceColumn column in procObject.CustomSelectColumns)
            {
                ProcObjectBusiness.CheckPropertyExpression(procObject, column);
            } 
        }

        /// <summary>
        /// Metoda pro ulozeni SQL view
        /// </summary>
        public void WriteToDB(string sessionId)
        {
            cRDDatovyZdroj backend = new cRDDatovyZdroj(sessionId);

            backend.BeginTransaction();

            try
            {
                var dataProvider = new CYVETODataProviderServerOnly(sessionId, false);
                CYVETODataProviderParameters dataProviderParams = new CYVETODataProviderParameters();
                dataProviderParams.ObjektProSQL = this;

                // The drop must run before the create, because create view fails while a view of
                // that name exists. The parameters object sees the new text because it holds this
                // instance rather than a copy of the string.
                kompletniDotaz = dropStatement;
                dataProvider.LoadDataSet("IDirectSQL -> RDViewUpdater", null, "IDirectSQL -> RDViewUpdater", null, null, dataProviderParams);

                kompletniDotaz = createStatement;
                dataProvider.LoadDataSet("IDirectSQL -> RDViewUpdater", null, "IDirectSQL -> RDViewUpdater", null, null, dataProviderParams);

                backend.CommitTransaction();
            }
            catch
            {
                // A failure in either statement rolls the transaction back, and the original
                // exception is rethrown unchanged.
                backend.RollbackTransaction();
                throw;
            }
        }        

        private string generateDrop(IProcObjectBusiness procObject)
        {
            // The template drops only when OBJECT_ID finds an existing view, so the first write of
            // a new view does not fail.
            return dropStatementTemplate.Replace("#viewName#", procObject.SqlName);
        }
        private static string createStatementTemplate = 
@"
/*
POZOR, GENEROVANÉ #date#
Toto view je generováno agendou RD Datový zdroj. Jakékoliv změny ve view budou při příští regeneraci přemazány.
*/
create view dbo.#viewName#
as
    select 
        #select#
    from #from#
    #where#
";

        private static string dropStatementTemplate =
@"
if OBJECT_ID('dbo.#viewName#','V') is not null
    drop view dbo.#viewName#";

        private string generateCreate(IProcObjectBusiness procObject)
        {
            string from = procObject.SourceTableName + " " + procObject.SourceTableAlias;

            // Base-table columns and custom columns are combined first, and both are rendered with
            // the source table alias.
            var columns = procObject.ColumnsToSelect.Concat(procObject.CustomSelectColumns);

            var select = columns.Select(column => new OrderedColumn
            {
                Order = column.Order, 
                ColumnString = columnToSelectColumnString(procObject.SourceTableAlias, column)
            });

            foreach (IJoinObjectBusiness joinObject in procObject.JoinedTables)
            {
                from += Environment.NewLine;
                from += "    " + (joinObject.JoinType == CYVETODiagramFramework.Primitives.DiagramJoinTypeEnum.Inner ? "inner " : "left ");
                from += "join " + joinObject.SqlName + " " + joinObject.TableAlias + " on " + joinObject.JoinCondition;

                // Each join appends its own columns under its own alias. ToArray materialises the
                // sequence built so far at every step.
                select = select.Concat(joinObject.ColumnsToSelect.Select(column => new OrderedColumn
                {
                    Order = column.Order,
                    ColumnString = columnToSelectColumnString(joinObject.TableAlias, column)
                })).ToArray();
            }
            
            // Columns from all tables are sorted by Order, so the select order does not follow
            // table order. For example, a base column with Order 2 and a joined column with Order
            // 1 puts the joined column first.
            var selectString = select.OrderBy(pair => pair, 
                                              new LambdaOrderComparer<OrderedColumn>((pairA, pairB) => pairA.Order - pairB.Order))
                                    .Select(pair => pair.ColumnString)
                                    .ToArray();

            // Every single quote in the finished text, including those in conditions and
            // expressions, is doubled, and the whole text is wrapped in exec('...'). This lets
            // create view run as its own batch, which SQL Server requires.
            string createText = "exec('" + createStatementTemplate
                .Replace("#viewName#", procObject.SqlName)
                .Replace("#date#", Enviroment.ServerInfo.Now.ToString("dd.MM.yyyy hh.mm.ss"))
                .Replace("#select#", string.Join("," + Environment.NewLine + "        ", selectString))
                .Replace("#from#", from)
                .Replace("#where#", string.IsNullOrWhiteSpace(procObject.WhereCondition)
                                        ? "" 
                                        : "where " + procObject.WhereCondition)
                .Replace("'", "''")
            + "')";

            return createText;
        }

        private string columnToSelectColumnString(string tableAlias, IRDDataSourceColumn column)
        {
            // Example with alias t and SqlName Cena: Alias Cena gives t.Cena, Alias Price gives
            // t.Cena as Price, and an empty Alias falls back to NazevSql. A non-blank Expression
            // is emitted as Expression as Alias instead.
            string pom = string.IsNullOrWhiteSpace(column.Expression)
                ?   tableAlias + "." + column.SqlName + (column.Alias == column.SqlName ? "" :
                    " as " + (string.IsNullOrEmpty(column.Alias) ? column.NazevSql : column.Alias))
                :   column.Expression + " as " + column.Alias;

            // When both code-table fields are set, an extra column is added. It passes the raw
            // column value to dbo.fnc_nazevZkratky and is named with PrevodniTabulkaPrefix plus
            // the alias.
            if (!string.IsNullOrWhiteSpace(column.CodeTableColumn) && !string.IsNullOrWhiteSpace(column.CodeTableObject))
            {
                pom += ", dbo.fnc_nazevZkratky('"
                        + column.CodeTableObject + "','"
                        + column.CodeTableColumn
                        + "', " + tableAlias + "." + column.SqlName + ") as "
                        + ProcObjectBusiness.PrevodniTabulkaPrefix + column.Alias;
            }

            return pom;
        }

        struct OrderedColumn
        {
            public int Order;
            public string ColumnString;
        }

        #region IDirectSQL Members
        public string KompletniDotaz
        {
            get { return kompletniDotaz; }
        }

        /// <summary>
        /// Always true, which marks this object for execution as direct SQL; the members below it
        /// all return null.
        /// </summary>
        public bool UkladatPrimoPresSQL
        {
            get { return true; }
        }

        public string SQLObjectName
        {
            get { return null; }
        }

        public string ID
        {
            get { return null; }
        }

        public string ModulProViditelnost
        {
            get { return null; }
        }

        public string NazevPropertyProViditelnost
        {
            get { return null; }
        }

        public Dictionary<string, string> InsertValuesSQL
        {
            get { return null; }
        }

        public List<string> OnlySelectColumns
        {
            get { return null; }
        }
        #endregion
    } 
}
