/*
 * Server-side singleton operations for report definitions. They copy report designs, load a design
 * from database objects, export and import definitions, and produce a rendered report file.
 * GetReport picks the session and then chooses a branch. A data-source id leads to Excel XML built
 * straight from the loaded data. A report-definition id loads the definition with its columns and
 * groups and turns them into a GeneralReportRdlc. An IRdlGenerator created by reflection then
 * writes the RDL, and a local ReportViewer renders it in the requested format.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CYVETO.Sestavy;
using CYVETO.MileRio.Attribute;
using System.IO;
using Microsoft.Reporting.WinForms;
using CYVETO.WinControls.Report;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.MileRio.RD;
using System.ServiceModel;

namespace CYVETO.MileRio.RDReports
{
    [ServerSide(ServerMode.SingleOperation)]
    class cRDReportDefinitionSingl : cBaseForSingl
    {
        #region Singleton methody

        [MethodSingl]
        public IReportDesign CopyReportDesign(IReportDesign source, IReportDesign destination)
        {
            // Copy writes the source's settings into destination, which is then returned so the
            // caller receives the filled object.
            source.Copy(destination);
            return destination;
        }

        [MethodSingl]
        public void CopyReportDesignAndSave(IReportDesign source, cRDReportDefinition destination)
        {
            // The copy must happen before ServerSave so the saved record holds the source's
            // design.
            source.Copy(destination);
            destination.ServerSave();
        }

        [MethodSingl]
        public IReportDesign NactiReportDesignZDb(RDReportDefinitionDBObjects source, IReportDesign destination)
        {
            // Assembles a full design from the definition object by attaching the data source and
            // new lists of groups and columns, then copies that whole design into destination.
            IReportDesign tmp = source.RDReportDefinition;
            tmp.RDDatovyZdroj = source.RDDatovyZdroj;
            tmp.Groups = new List<IGroup>(source.RDGroupDefinitions);
            tmp.Columns = new List<IColumn>(source.RDColumnDefinitions);
            tmp.Copy(destination);
            return destination;
        }

        [MethodSingl]
        public string ExportReport(DBGuid sessionId, Guid[] cRDReportDefinitionIDs)
        {
            return RDReportDefinitionExporter.Export(sessionId, cRDReportDefinitionIDs);
        }

        [MethodSingl]
        public RDProtocol ImportReport(DBGuid sessionId, string data)
        {
            return RDReportDefinitionImporter.Import(sessionId, data);
        }

        #endregion

        #region Metody pro generování sestav

        /// <summary>
        /// Vrati report (Excel nebo PDF) na radu a definici. Musi byt vyplnena promena UzivatelId.
        /// </summary>
        [MethodSingl]
        public RDReportAttachment GetReport(RDReportParameter parameter)
        {

            // Starts with the caller's session; it is replaced only when a database server name is
            // supplied.
            DBGuid ad = parameter.SessionId;
            
            var serverName = parameter.DBServerName;
            var dBName = parameter.DBName;

            if (!String.IsNullOrEmpty(serverName))
            {
                // The session returned by AutoLogin.checkRDReport, cast to DBGuid, is used for
                // every load that follows.
                ad = (DBGuid)AutoLogin.checkRDReport(ad, parameter.CUzivatel_id, serverName, dBName);
            }

            // A data-source id takes precedence over a report-definition id. When both are empty,
            // a one-byte attachment is returned with the requested format.
            if (!String.IsNullOrEmpty(parameter.CRDDatovyZdroj_id))
                return getReportFromRDDatovyZdroj(ad, parameter);
            else if (!String.IsNullOrEmpty(parameter.CRDReportDefinition_id))
                return getReportFromRDReportDefinition(ad, parameter);
            else
                return new RDReportAttachment() { Attachment = new byte[] { 65 }, Format = parameter.Format };
        }
        #endregion

        #region Metody získávající data z RDReportDefinition

        /// <summary>
        /// Loads the report definition with its column and group definitions, builds a
        /// GeneralReportRdlc, generates the RDL into a memory stream and renders it with a local
        /// ReportViewer in the format named by the parameter.
        /// </summary>
        private RDReportAttachment getReportFromRDReportDefinition(DBGuid sessionId, RDReportParameter _RDReportParameter)
        {

            RDReportAttachment ra = new RDReportAttachment();
            cRDReportDefinition _cRDReportDefinition = new cRDReportDefinition(sessionId);
            _cRDReportDefinition = (cRDReportDefinition)_cRDReportDefinition.ClientLoad(_RDReportParameter.CRDReportDefinition_id);

            // Doubles apostrophes before the id is embedded in the filter text, so a'b becomes
            // a''b inside the quoted literal.
            string reportDefinitionId = _RDReportParameter.CRDReportDefinition_id.Replace("'", "''");
            
            var _cRDColumnDefinition_List = cRDColumnDefinition.LoadToList(sessionId, String.Format("cRDReportDefinition_id='{0}'", reportDefinitionId));

            var _cRDGroupDefinition_List = cRDGroupDefinition.LoadToList(sessionId, String.Format("cRDReportDefinition_id='{0}'", reportDefinitionId));

            CYVETO.Sestavy.GeneralReportRdlc _generalReportRdlc = fillGeneralReportRdlc(
                _cRDReportDefinition,
                _cRDColumnDefinition_List,
                _cRDGroupDefinition_List,
                _RDReportParameter,
                sessionID: sessionId.ToString());

            // The generator writes the RDL into this stream; rewinding to 0 lets
            // LoadReportDefinition read it from the start.
            MemoryStream ms = new MemoryStream();

            var _rdlGenerator = getReportDesignFromWinControls();
            _rdlGenerator.GeneralReportRdlc = _generalReportRdlc;
            _rdlGenerator.CreateTemplateReportGrid(ms);
            ms.Position = 0;

            ReportViewer rv = new ReportViewer();
            rv.ProcessingMode = ProcessingMode.Local;

            // ReportViewer binds data by matching this name with the dataset in the loaded
            // definition. Only the first table of ReportSource is supplied.
            rv.LocalReport.DataSources.Add(new ReportDataSource(_generalReportRdlc.ReportSource.DataSetName,
                _generalReportRdlc.ReportSource.Tables[0]));

            rv.LocalReport.LoadReportDefinition(ms);
            string extension, encoding, mimeType;
            Warning[] warning;
            string[] stream;
            Byte[] buffer = null;

            // The Format enum member's name is passed as the rendering format. Its names must
            // therefore match formats that LocalReport.Render accepts.
            buffer = rv.LocalReport.Render(_RDReportParameter.Format.ToString(), null, out extension, out encoding, out mimeType, out stream, out warning);

            ra.Format = _RDReportParameter.Format; ;
            ra.Attachment = buffer;
            // The rendered bytes are already in ra, so the viewer can be reset before returning.
            rv.Reset();
            return ra;
        }

        /// <summary>
        /// Ziska instanci WinControl.RdlGenerator
        /// </summary>
        /// <returns></returns>
        private IRdlGenerator getReportDesignFromWinControls()
        {
            var assembly = typeof(IRdlGenerator).Assembly; // WinControls se překládá do téhož assembly
            // If the type is not found, GetType returns null and Activator.CreateInstance throws.
            Type generatorType = assembly.GetType("CYVETO.WinControls.Report.RdlGenerator");

            IRdlGenerator rdlGenerator = (IRdlGenerator)Activator.CreateInstance(generatorType);

            return rdlGenerator;
        }

        ///<summary>
        /// nacte obecne informace o sestave do struktury GeneralReportRdlc 
        ///</summary>
        ///<param name="_cRDReportDefinition">cRDReportDefinition - objekt, ve kterem jsou jeji vlastnosti</param>
        ///<param name="_cRDColumnDefinition_List">List sloupcu, ktere jsou v definici sestavy urceny</param>
        ///<param name="_cRDGroupDefinition_List">List skupin, ktere jsou v definici sestavy urceny</param>
        ///<param name="_RDReportParameter">Sloupce, z kterych vutvorime dotaz</param>
        ///<param name="countOfRecords">pocet vracenych zaznamu, null znamena vsechny zaznamy</param>
        ///<param name="loadDataSource">rozhoduje o tom, jeslti se data maji nacitat, hodi se spis v pripade citelnosti na obrazovce</param>
        ///<returns>Structure with base data about report </returns>
        private CYVETO.Sestavy.GeneralReportRdlc fillGeneralReportRdlc(
            cRDReportDefinition _cRDReportDefinition,
            List<cRDColumnDefinition> _cRDColumnDefinition_List,
            List<cRDGroupDefinition> _cRDGroupDefinition_List,
            RDReportParameter _RDReportParameter,
            bool loadDataSource = true, int? countOfRecords = null, string sessionID = null
            )
        {
            // Reads report-level settings, print header data and the report data. It then turns
            // columns and groups into column, sort and group definitions, and can reduce the data
            // to distinct rows.
            CYVETO.Sestavy.GeneralReportRdlc _generalReportRdlc = new CYVETO.Sestavy.GeneralReportRdlc();

            // A style is applied only when the definition has a non-null style id.
            if (!DBGuid.GetNullValue(_cRDReportDefinition.CRDReportDefinitionStyle_id).IsNull)
                RDUtils.ApplyStyleToGeneralReportRdlc(_generalReportRdlc, _cRDReportDefinition.CRDReportDefinitionStyle_id, sessionID);

            _generalReportRdlc.JmenoSestavy = _cRDReportDefinition.Jmeno.ToString();
            _generalReportRdlc.IsGrid = false;
            _generalReportRdlc.IsTree = false;
            _generalReportRdlc.ReportSections.PageHeader.Nadpis = _cRDReportDefinition.Nadpis.ToString();
            // NaVysku true gives portrait; false gives landscape.
            _generalReportRdlc.ReportPaperOrientation = _cRDReportDefinition.NaVysku.ToBoolean() ? ReportUtility.ReportPaperOrientations.Portrait : ReportUtility.ReportPaperOrientations.Landscape;
            _generalReportRdlc.FixedColumnWidth = true;
            _generalReportRdlc.HideDuplicate = _cRDReportDefinition.PotlacitDuplicity.ToBoolean();
            _generalReportRdlc.OrganizaceVisibleOnReport = _cRDReportDefinition.ZobrazitOrganizaci.ToBoolean();
            _generalReportRdlc.ICVisibleOnReport = _cRDReportDefinition.ZobrazitIC.ToBoolean();
            _generalReportRdlc.DateOfPrintVisibleOnReport = _cRDReportDefinition.ZobrazitDatumTisku.ToBoolean();
            _generalReportRdlc.SortKriteriaVisibleOnReport = _cRDReportDefinition.ZobrazitTridiciKriteria.ToBoolean();
            _generalReportRdlc.FilterKriteriaVisibleOnReport = _cRDReportDefinition.ZobrazitVyberovaKriteria.ToBoolean();
            _generalReportRdlc.UcelVznikuOrganizaceVisibleOnReport = _cRDReportDefinition.ZobrazitUcelVznikuOrganizace.ToBoolean();

            // Only "3" selects A3; "4" and every other value give A4.
            switch (_cRDReportDefinition.VelikostStranky.ToString())
            {
                case "3": _generalReportRdlc.ReportPaperSize = CYVETO.Sestavy.GeneralReportRdlc.PaperSize.A3; break;
                case "4": _generalReportRdlc.ReportPaperSize = CYVETO.Sestavy.GeneralReportRdlc.PaperSize.A4; break;
                default: _generalReportRdlc.ReportPaperSize = CYVETO.Sestavy.GeneralReportRdlc.PaperSize.A4; break;
            }

            // These defaults stay when cRDgetInfoToPrint returns no rows; a null ic or
            // uplnyNazevUtvaru in a returned row becomes an empty string.
            string ic = "????_IC";
            string organizace = "????_ORG";
            var dtResult = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cRDgetInfoToPrint", _cRDReportDefinition.SessionId, _RDReportParameter.CUzivatel_id);
            if (dtResult.Rows.Count > 0)
            {
                ic = dtResult.Rows[0].Field<string>("ic") == null ? "" : dtResult.Rows[0].Field<string>("ic").ToString();
                organizace = dtResult.Rows[0].Field<string>("uplnyNazevUtvaru") == null ? "": dtResult.Rows[0].Field<string>("uplnyNazevUtvaru").ToString();
            }
            _generalReportRdlc.Organizace = organizace;
            _generalReportRdlc.Ic = ic;

            cRDDatovyZdroj _cRDDatovyZdroj = new cRDDatovyZdroj(_cRDReportDefinition.SessionId);
            _cRDDatovyZdroj = (cRDDatovyZdroj)_cRDDatovyZdroj.ClientLoad(_cRDReportDefinition.CRDDatovyZdroj_id.ToString());

            // SelectTop is limited only for a positive count, so null or 0 leaves the data
            // source's own setting and loads all rows it allows.
            if (countOfRecords > 0 && countOfRecords != null)
                _cRDDatovyZdroj.SelectTop = countOfRecords;

            // The column and group loops below read column types from ReportSource.Tables[0], so
            // they depend on the data being loaded here.
            if (loadDataSource){
                _cRDDatovyZdroj.Where = _RDReportParameter.Filtr;
                _generalReportRdlc.ReportSource = _cRDDatovyZdroj.NactiDataZRDDatovyZdroj(false);
            }

            // Sorts the caller's list in place by Poradi, so column definitions are added in that
            // order.
            _cRDColumnDefinition_List.Sort((col1, col2) => col1.Poradi.ToInt32().CompareTo(col2.Poradi.ToInt32()));
            foreach (cRDColumnDefinition _cRDColumnDefinition in _cRDColumnDefinition_List)
            {
                CYVETO.Sestavy.GeneralReportRdlc.ColumnDefinition columnDefinition = new CYVETO.Sestavy.GeneralReportRdlc.ColumnDefinition();
                // Maps the SQL column name to its heading. When Nadpis is null, the SQL name is
                // used as the heading.
                columnDefinition.ColumnMapping.Add(
                    _cRDColumnDefinition.NazevSql.ToString(),
                    _cRDColumnDefinition.Nadpis.IsNull ? _cRDColumnDefinition.NazevSql.ToString() : _cRDColumnDefinition.Nadpis.ToString());
                columnDefinition.Width = _cRDColumnDefinition.Width.ToInt32();
                columnDefinition.CanGrow = true;
                // "C" means Count and "S" means Sum; any other code means no aggregate.
                switch (_cRDColumnDefinition.Agregace.ToString())
                {
                    case "C": columnDefinition.Aggregate = CYVETO.Sestavy.GeneralReportRdlc.Aggregate.Count; break;
                    case "S": columnDefinition.Aggregate = CYVETO.Sestavy.GeneralReportRdlc.Aggregate.Sum; break;
                    default: columnDefinition.Aggregate = CYVETO.Sestavy.GeneralReportRdlc.Aggregate.None; break;
                }
                switch (_cRDColumnDefinition.Razeni.ToString())
                {
                    case "A": columnDefinition.SortDirection = CYVETO.Sestavy.GeneralReportRdlc.SortDirection.Ascending; break;
                    case "D": columnDefinition.SortDirection = CYVETO.Sestavy.GeneralReportRdlc.SortDirection.Descending; break;
                    default: columnDefinition.SortDirection = CYVETO.Sestavy.GeneralReportRdlc.SortDirection.None; break;
                }
                // "D" and any unknown code both give the default alignment.
                switch (_cRDColumnDefinition.Zarovnani.ToString())
                {
                    case "L": columnDefinition.Alignment = CYVETO.Sestavy.GeneralReportRdlc.Alignment.Left; break;
                    case "R": columnDefinition.Alignment = CYVETO.Sestavy.GeneralReportRdlc.Alignment.Right; break;
                    case "C": columnDefinition.Alignment = CYVETO.Sestavy.GeneralReportRdlc.Alignment.Center; break;
                    case "D": columnDefinition.Alignment = CYVETO.Sestavy.GeneralReportRdlc.Alignment.Default; break;
                    default: columnDefinition.Alignment = CYVETO.Sestavy.GeneralReportRdlc.Alignment.Default; break;
                }

                // The column must exist in the loaded table under the same SQL name, or the
                // indexer yields null and reading DataType fails.
                columnDefinition.Type = _generalReportRdlc.ReportSource.Tables[0].Columns[_cRDColumnDefinition.NazevSql.ToString()].DataType;

                _generalReportRdlc.ReportColumnDefinition.Add(_cRDColumnDefinition.NazevSql.ToString(), columnDefinition);
            }

            #region sestaveni sloupcu pro razeni a filtrovani
            _generalReportRdlc.FilterOnReport = _RDReportParameter.FiltrCesky;

            // Takes every column whose Razeni is not "N", ordered by PrioritaRazeni. The caption
            // is reset to an empty string only when such columns exist.
            var tmp2 = _cRDColumnDefinition_List.Where(col => col.Razeni.ToString() != "N").OrderBy(col => col.PrioritaRazeni.ToInt32());
            if (tmp2.Count() > 0)
                _generalReportRdlc.SortKriteriaOnReport = "";
            // Only "A" and "D" add a sort entry and a caption part. For example, Datum (A,
            // priority 1) and Castka (D, priority 2) give "[Datum] Vzestupně,[Castka] Sestupně".
            foreach (var col in tmp2)
            {
                switch (col.Razeni.ToString())
                {
                    case "A":
                        _generalReportRdlc.ColumnsToSort.Add(col.NazevSql.ToString(), CYVETO.Sestavy.GeneralReportRdlc.SortDirection.Ascending);
                        _generalReportRdlc.SortKriteriaOnReport +=
                            (String.IsNullOrWhiteSpace(_generalReportRdlc.SortKriteriaOnReport) ? "[" : ",[") +
                            col.Nadpis.ToString() + "] Vzestupně";
                        break;
                    case "D":
                        _generalReportRdlc.ColumnsToSort.Add(col.NazevSql.ToString(), CYVETO.Sestavy.GeneralReportRdlc.SortDirection.Descending);
                        _generalReportRdlc.SortKriteriaOnReport +=
                            (String.IsNullOrWhiteSpace(_generalReportRdlc.SortKriteriaOnReport) ? "[" : ",[") +
                            col.Nadpis.ToString() + "] Sestupně";
                        break;
                    default: break;
                }
            }
            #endregion sestaveni sloupcu pro razeni a filtrovani

            // Each group, in Poradi order, is added as a column definition keyed by NazevDb. A
            // group definition is then built from that column's aggregate and sort direction.
            _cRDGroupDefinition_List.Sort((col1, col2) => col1.Poradi.ToInt32().CompareTo(col2.Poradi.ToInt32()));
            foreach (cRDGroupDefinition col in _cRDGroupDefinition_List)
            {
                CYVETO.Sestavy.GeneralReportRdlc.ColumnDefinition columnDefinition = new CYVETO.Sestavy.GeneralReportRdlc.ColumnDefinition();
                columnDefinition.ColumnMapping.Add(
                    col.NazevDb.ToString(),
                    col.Nadpis.IsNull ? col.NazevDb.ToString() : col.Nadpis.ToString());
                columnDefinition.Type = _generalReportRdlc.ReportSource.Tables[0].Columns[col.NazevDb.ToString()].DataType;
                switch (col.Razeni.ToString())
                {
                    case "A": columnDefinition.SortDirection = CYVETO.Sestavy.GeneralReportRdlc.SortDirection.Ascending; break;
                    case "D": columnDefinition.SortDirection = CYVETO.Sestavy.GeneralReportRdlc.SortDirection.Descending; break;
                    default: columnDefinition.SortDirection = CYVETO.Sestavy.GeneralReportRdlc.SortDirection.None; break;
                }
                switch (col.Agregace.ToString())
                {
                    case "C": columnDefinition.Aggregate = CYVETO.Sestavy.GeneralReportRdlc.Aggregate.Count; break;
                    case "S": columnDefinition.Aggregate = CYVETO.Sestavy.GeneralReportRdlc.Aggregate.Sum; break;
                    default: columnDefinition.Aggregate = CYVETO.Sestavy.GeneralReportRdlc.Aggregate.None; break;
                }
                _generalReportRdlc.ReportColumnDefinition.Add(col.NazevDb.ToString(), columnDefinition);

                // Reads back the definition just added under the same key, so the group shares its
                // aggregate and sort direction.
                CYVETO.Sestavy.GeneralReportRdlc.ColumnDefinition tmp = _generalReportRdlc.ReportColumnDefinition[col.NazevDb.ToString()];

                _generalReportRdlc.ReportGroupDefinition.Add(
                        col.NazevDb.ToString(),
                        new CYVETO.Sestavy.GeneralReportRdlc.GroupDefinition(
                            new CYVETO.Sestavy.GeneralReportRdlc.SectionGroupFooter(),
                            new CYVETO.Sestavy.GeneralReportRdlc.SectionGroupHeader(),
                            tmp.Aggregate,
                            tmp.SortDirection, null, true));
            }

            // Keeps only columns with ShowInReport true and HideByShrinkReport false.
            // DataView.ToTable(true, ...) then collapses rows that are identical across those
            // columns into one.
            if (_generalReportRdlc.HideDuplicate)
            {
                List<string> _colNames = new List<string>();
                foreach (string s in _generalReportRdlc.ReportColumnDefinition.Keys)
                {
                    CYVETO.Sestavy.GeneralReportRdlc.ColumnDefinition _columnDefinition = _generalReportRdlc.ReportColumnDefinition[s];
                    if (_columnDefinition.ShowInReport == true && _columnDefinition.HideByShrinkReport == false)
                        _colNames.Add(s);
                }
                System.Data.DataTable distDataSouce = _generalReportRdlc.ReportSource.Tables[0].DefaultView.ToTable(true, _colNames.ToArray());
                // The distinct table replaces the original. When the set held only that table, the
                // new one becomes Tables[0], which the render step reads.
                _generalReportRdlc.ReportSource.Tables.Remove(_generalReportRdlc.ReportSource.Tables[0]);
                _generalReportRdlc.ReportSource.Tables.Add(distDataSouce);
            }


            return _generalReportRdlc;
        }
        #endregion                
        #region Metody nacitajuci data z RDDatovyZdroj

        /// <summary>
        /// Loads the data source with ServerLoad, reads its data and converts the DataSet to Excel
        /// XML encoded as UTF-8. The format is always Excel, whatever the parameter requests.
        /// </summary>
        private RDReportAttachment getReportFromRDDatovyZdroj(DBGuid sId, RDReportParameter _parameter)
        {
            RDReportAttachment a = new RDReportAttachment();
            cRDDatovyZdroj _cRDDatovyZdroj = new cRDDatovyZdroj(sId);
            _cRDDatovyZdroj.ServerLoad(_parameter.CRDDatovyZdroj_id);
            DataSet _ds = _cRDDatovyZdroj.NactiDataZRDDatovyZdroj(false);
            a.Format = cRDTimer.FormatSestavyEnum.Excel;
            var xml = CYVETO.MileRio.Excel.CYVETOExcelTool.ConvertToExcelXmlFrom(_ds);
            a.Attachment = Encoding.UTF8.GetBytes(xml);

            return a;
        }

        #endregion
    }
}
