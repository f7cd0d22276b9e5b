/*
 * Checks three MileRio parts that need no server. The first is the mapping of ISDS data box state
 * codes. The second is RDL generation for a grid report over a DataSet. The third is the word
 * check for computed SQL columns. The RDL generator is created by reflection from the assembly
 * that defines IRdlGenerator, and its output is parsed back with LINQ to XML in the RDL 2008
 * namespace.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.MileRio.ISDS;
using CYVETO.MileRio.RD;
using CYVETO.Sestavy;
using Xunit;

namespace EDSformular.Tests
{
    public class MileRioSubfoldersTests
    {
        [Fact]
        public void DataBoxStateCodeMapsToTheStateTheRegistryExportSwitchesOn()
        {
            // CheckAnyDataBoxAvailability maps the ISDS dbState code; the contract-registry export sends only to "pristupna".
            Assert.Equal(SSWISDSDataBoxStateEnum.pristupna, SSWISDSUtils.StateIntToEnum(1));
            Assert.Equal(SSWISDSDataBoxStateEnum.smazana, SSWISDSUtils.StateIntToEnum(5));
            // A code with no mapping, such as 9, gives unknow instead of an exception.
            Assert.Equal(SSWISDSDataBoxStateEnum.unknow, SSWISDSUtils.StateIntToEnum(9));
        }

        [Fact]
        public void GridReportOfADataSetIsAnRdl2008TablixOverItsColumns()
        {
            // The list print (ShowReport.ReportGrid, cRDReportDefinitionSingl.GetReport) writes the RDL through the
            // WinControls RdlGenerator, which the report server loads by name.
            var generator = (IRdlGenerator)Activator.CreateInstance(typeof(IRdlGenerator).Assembly.GetType("CYVETO.WinControls.Report.RdlGenerator"), true);
            var data = new DataSet("Data");
            DataTable table = data.Tables.Add("Projekty");
            table.Columns.Add("nazev", typeof(string));
            table.Columns.Add("castka", typeof(decimal));
            table.Rows.Add("Most", 10m);
            var report = new GeneralReportRdlc { ReportSource = data };
            // One definition per table column: width 30, and a header map from the column name to
            // its upper-case form. The tablix is then expected to hold the header NAZEV.
            foreach (DataColumn column in table.Columns)
                report.ReportColumnDefinition.Add(column.ColumnName, new GeneralReportRdlc.ColumnDefinition(30, new Dictionary<string, string> { { column.ColumnName, column.ColumnName.ToUpper() } }, true, GeneralReportRdlc.Aggregate.None, GeneralReportRdlc.SortDirection.None, column.DataType, true, GeneralReportRdlc.Alignment.Default));
            generator.GeneralReportRdlc = report;

            var rdl = new MemoryStream();
            generator.CreateTemplateReportGrid(rdl);

            XNamespace ns = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition";
            // The bytes are copied into a new stream because the written stream is left positioned
            // at its end.
            XDocument doc = XDocument.Load(new MemoryStream(rdl.ToArray()));
            Assert.Equal(ns + "Report", doc.Root.Name);
            // Fields come out in the DataTable's column order.
            Assert.Equal(new[] { "nazev", "castka" }, doc.Descendants(ns + "Field").Select(f => (string)f.Attribute("Name")).ToArray());
            XElement tablix = doc.Descendants(ns + "Tablix").Single();
            Assert.Equal(2, tablix.Descendants(ns + "TablixColumn").Count());
            Assert.Contains(tablix.Descendants(ns + "Value"), v => v.Value == "NAZEV");
        }

        [Fact]
        public void ComputedColumnOfADataSourceMayUseOnlyItsTablesColumnsAndSqlFunctions()
        {
            // ProcObjectBusiness.CheckPropertyExpression rejects a computed column whose SQL holds other words.
            var validator = new SQLExpressionValidator();
            string[] allowed = { "P", "cena", "mnozstvi" };
            // Allowed are the alias P, the listed columns, SQL functions and literals. A statement
            // separator followed by another statement is rejected, and so is a subquery over
            // another table.
            Assert.True(validator.ValidAllowedWords("isnull(P.cena, 0) * P.mnozstvi + 'Kč'", allowed));
            Assert.False(validator.ValidAllowedWords("P.cena; drop table cUzivatel", allowed));
            Assert.False(validator.ValidAllowedWords("(select top 1 heslo from cUzivatel)", allowed));
        }
    }
}
