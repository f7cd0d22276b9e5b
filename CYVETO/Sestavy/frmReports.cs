using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Microsoft.Reporting.WinForms;
using CYVETO.MileRio;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Report;

namespace CYVETO.Sestavy
{
    /// <summary>
    /// Okno sestavy, které otevírá ShowReport: PrepareTabsAndForms převezme definici a data, sestavu vytvoří
    /// AvReportTab_SelectedIndexChanged při výběru záložky sestavy (ShowReport ji volá sám, když definice nemá
    /// záložky třídění a filtru; tak je mají všichni volající v částech, okno proto má jen záložku sestavy).
    /// RDLC sestava vznikne z GeneralReportRdlc generátorem RDL a ReportViewerem, ostatní formáty přes ReturnReport
    /// (Crystal Reports); výsledek (PDF, RTF, HTML) se uloží do dočasného souboru a okno jej ukáže.
    /// </summary>
    public class frmReports : AvForm
    {
        private PraAgenda agenda;
        private DefiniceSestavy definiceSestavy;
        private DataSet dataSource;
        private EventHandler poTisku;
        private CancelEventHandler predTiskem;
        private TabControl AvReportTab;
        private TabPage tabSestava;

        public frmReports(PraAgenda agenda)
        {
            this.agenda = agenda;
            Text = "Sestava";
            Width = 800;
            Height = 600;
            AvReportTab = new TabControl();
            AvReportTab.Dock = DockStyle.Fill;
            tabSestava = new TabPage("Sestava");
            AvReportTab.TabPages.Add(tabSestava);
            AvReportTab.SelectedIndexChanged += new EventHandler(AvReportTab_SelectedIndexChanged);
            Controls.Add(AvReportTab);
        }

        /// <summary>
        /// Převezme definici sestavy, data (null: sestava si je načte podle definice) a obsluhy před tiskem
        /// (Cancel tisk zastaví) a po tisku.
        /// </summary>
        public void PrepareTabsAndForms(ref DefiniceSestavy definiceSestavy, DataSet dataSource, EventHandler poTisku, CancelEventHandler predTiskem, LLReportData llData)
        {
            this.definiceSestavy = definiceSestavy;
            this.dataSource = dataSource;
            this.poTisku = poTisku;
            this.predTiskem = predTiskem;
            if (!string.IsNullOrEmpty(definiceSestavy.Titulek))
                Text = definiceSestavy.Titulek;
            else if (!definiceSestavy.CisloSestavy.IsNull)
                Text = "Sestava " + definiceSestavy.CisloSestavy.ToString();
        }

        /// <summary>
        /// Na záložce sestavy vytvoří sestavu a ukáže ji. Prázdnou sestavu (bez ShowEmptyReport) hlásí EmptyReport.
        /// </summary>
        public void AvReportTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AvReportTab.SelectedTab != tabSestava)
                return;
            if (predTiskem != null)
            {
                CancelEventArgs cancel = new CancelEventArgs();
                predTiskem(this, cancel);
                if (cancel.Cancel)
                    return;
            }

            string pripona;
            byte[] sestava = definiceSestavy.ReportFormat.Equals(ReportUtility.ReportFormats.Rdlc)
                ? vytvorSestavuRdlc(out pripona)
                : vytvorSestavu(out pripona);

            string soubor = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + pripona);
            File.WriteAllBytes(soubor, sestava);
            WebBrowser prohlizec = new WebBrowser();
            prohlizec.Dock = DockStyle.Fill;
            tabSestava.Controls.Clear();
            tabSestava.Controls.Add(prohlizec);
            prohlizec.Navigate(soubor);

            if (poTisku != null)
                poTisku(this, EventArgs.Empty);
        }

        /// <summary>
        /// RDL z GeneralReportRdlc (formulář nebo seznam), vykreslený do PDF lokálním ReportViewerem nad daty
        /// GeneralReportRdlc.ReportSource (jako RDReports/cRDReportDefinitionSingl).
        /// </summary>
        private byte[] vytvorSestavuRdlc(out string pripona)
        {
            GeneralReportRdlc generalReportRdlc = definiceSestavy.GeneralReportRdlc;
            DataSet zdroj = generalReportRdlc.ReportSource;
            if (!definiceSestavy.ShowEmptyReport && (zdroj.Tables.Count == 0 || zdroj.Tables[0].Rows.Count == 0))
                throw new EmptyReport("Sestava " + (generalReportRdlc.JmenoSestavy ?? "") + " neobsahuje žádná data.");

            RdlGenerator rdlGenerator = new RdlGenerator();
            rdlGenerator.GeneralReportRdlc = generalReportRdlc;
            MemoryStream rdl = new MemoryStream();
            if (generalReportRdlc.IsForm)
                rdlGenerator.CreateTemplateReportForm(rdl);
            else
                rdlGenerator.CreateTemplateReportGrid(rdl);
            rdl.Position = 0;

            ReportViewer rv = new ReportViewer();
            rv.ProcessingMode = ProcessingMode.Local;
            rv.LocalReport.DataSources.Add(new ReportDataSource(zdroj.DataSetName, zdroj.Tables[0]));
            rv.LocalReport.LoadReportDefinition(rdl);
            string mimeType, encoding, extension;
            string[] streams;
            Warning[] warnings;
            byte[] pdf = rv.LocalReport.Render("PDF", null, out mimeType, out encoding, out extension, out streams, out warnings);
            pripona = "." + extension;
            return pdf;
        }

        /// <summary>
        /// Sestava Crystal Reports podle definice: vyexportovaný proud (PDF, RTF, HTML), nebo dokument sestavy
        /// (RPT zpracovávaná u klienta), který se k zobrazení vyexportuje do PDF.
        /// </summary>
        private byte[] vytvorSestavu(out string pripona)
        {
            object sestava = new ReturnReport().ReturnReportObject(definiceSestavy, dataSource);
            ReportDocument dokument = sestava as ReportDocument;
            Stream proud;
            if (dokument != null)
            {
                proud = dokument.ExportToStream(ExportFormatType.PortableDocFormat);
                dokument.Close();
                pripona = ".pdf";
            }
            else
            {
                proud = (Stream)sestava;
                pripona = definiceSestavy.ReportFormat.Equals(ReportUtility.ReportFormats.Doc) ? ".rtf"
                    : definiceSestavy.ReportFormat.Equals(ReportUtility.ReportFormats.Html) ? ".html" : ".pdf";
            }
            MemoryStream obsah = new MemoryStream();
            proud.CopyTo(obsah);
            return obsah.ToArray();
        }

        /// <summary>
        /// Nemodální zobrazení okna sestavy v agendě.
        /// </summary>
        public void ShowAsForm(PraAgenda agenda)
        {
            if (this.agenda == null)
                this.agenda = agenda;
            Show();
        }
    }
}
