/*
 * Provides a settings form for printing barcode labels, where the user picks fonts and sizes for a
 * title, a Code 128 barcode and its readable text, and also a printer, paper size, margins and
 * orientation, with a preview. Typed get/set helpers store the settings per user under one config
 * path. They are loaded when the form is built and written back on Save. ApplyPrinterSettings
 * copies the control values into the shared PrintDocument, and its PrintPage handler draws the
 * label from the idKTisku and nadpisKTisku fields. The preview fills those fields with a random
 * sample, while Print(id, title) fills them with real data. PrintPage reads the combo boxes at
 * print time, so a printed label follows whatever the controls currently hold.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Security.Cryptography;

using CYVETO.MileRio;
using CYVETO.MileRio.TransparentProxy;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Basic;

namespace CYVETO.DMS {
    public class frmDokumentyEloPrinterSettings : frmUlozAPridej {
        /// <summary>
        /// Value encoded in the barcode and printed as readable text. While it is null, PrintPage
        /// draws nothing.
        /// </summary>
        private string idKTisku;
        /// <summary>
        /// Title text drawn at the top of the label when chkNadpis is checked.
        /// </summary>
        private string nadpisKTisku;

        private AvLabel lblBarcodeFont;
        private CheckBox chkCode;
        private ComboBox comboCodeFont;
        private CheckBox chkReadable;
        private CheckBox chkNadpis;
        private PrintDocument printDocument;
        private ComboBox comboReadableFontSize;
        private ComboBox comboCodeFontSize;
        private ComboBox comboNadpisFontSize;
        private ComboBox comboReadableFont;
        private ComboBox comboNadpisFont;
        private AvTextBoxInt txtMarginRight;
        private AvTextBoxInt txtMarginTop;
        private AvTextBoxInt txtMarginLeft;
        private AvTextBoxInt txtMarginBottom;
        private RadioButton radioVertical;
        private RadioButton radioLandscape;
        private ComboBox ddPrinter;
        private AvButton btnPreview;
        private PrintPreviewControl printPreviewControl;
        private ComboBox ddPaperSizes;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Font sizes offered in all three size combos. Each combo is editable, so other values can
        /// still be typed in.
        /// </summary>
        private static string[] velikosti = new string[] { "8", "9", "10", "11", "12", "14", "16", "18", "20", "22", "24", "26", "28", "36", "48", "72" };
        /// <summary>
        /// Shared generator used only to make the random sample ID shown in the preview.
        /// </summary>
        private static RandomNumberGenerator random = RandomNumberGenerator.Create();

        #region Constructors
        /// <summary>
        /// Hides the "save and add" menu item so the save button only saves and closes. Settings,
        /// printers and the preview load only outside the designer, which keeps the designer from
        /// reading user config or installed printers.
        /// </summary>
        public frmDokumentyEloPrinterSettings() {
            InitializeComponent();

            btnUloz.ItemUlozAPridej.Visible = false;
            btnUloz.ItemUloz.Click += new EventHandler(ItemUloz_Click);
            
            if (Sys.SharedFramework.NotDesignMode) {
                InitVzhled();
                InitPrinterSettings();
                RefreshPreview();
            }
        }

        #endregion

        #region Methods for display settings

        /// <summary>
        /// Fills the font and size combos and restores the saved choices. A font family is selected
        /// only if its name matches the stored name exactly (case-sensitive). If nothing matches,
        /// the combo stays unselected and PrintPage falls back to the generic sans-serif family.
        /// </summary>
        private void InitVzhled()
        {
            FontFamily defaultFontFamily = FontFamily.GenericSansSerif;
            string defaultFontFamilyName = defaultFontFamily.Name;
            string nadpisFontFamilyName = Nastaveni_GetString("nadpisFontName", defaultFontFamilyName);
            string readableFontFamilyName = Nastaveni_GetString("readableFontName", defaultFontFamilyName);
            
            // BeginUpdate/EndUpdate pause redrawing while every installed font family is added.
            comboNadpisFont.BeginUpdate();
            comboCodeFont.BeginUpdate();
            comboReadableFont.BeginUpdate();
            comboNadpisFontSize.BeginUpdate();
            comboCodeFontSize.BeginUpdate();
            comboReadableFontSize.BeginUpdate();

            comboNadpisFont.Items.Clear();
            comboCodeFont.Items.Clear();
            comboReadableFont.Items.Clear();
            comboNadpisFontSize.Items.Clear();
            comboCodeFontSize.Items.Clear();
            comboReadableFontSize.Items.Clear();

            foreach (FontFamily family in FontFamily.Families)
            {
                comboNadpisFont.Items.Add(family);
                if (nadpisFontFamilyName.Equals(family.Name))
                {
                    comboNadpisFont.SelectedItem = family;
                }
                comboReadableFont.Items.Add(family);
                if (readableFontFamilyName.Equals(family.Name))
                {
                    comboReadableFont.SelectedItem = family;
                }
            }
            // The barcode font is fixed. The combo is disabled in the designer and shows just this
            // one entry.
            comboCodeFont.Items.Add("Code 128");
            comboCodeFont.SelectedItem = "Code 128";

            foreach (string velikost in velikosti)
            {
                comboNadpisFontSize.Items.Add(velikost);
                comboCodeFontSize.Items.Add(velikost);
                comboReadableFontSize.Items.Add(velikost);
            }
            // Setting Text rather than SelectedItem lets a stored size outside velikosti still
            // appear. Sizes are saved as strings but read back as integers, so a stored "10.5"
            // fails to parse and reads back as the default 12.
            comboNadpisFontSize.Text = Nastaveni_GetInt32("NadpisFontSize", 12).ToString();
            comboCodeFontSize.Text = Nastaveni_GetInt32("CodeFontSize", 18).ToString();
            comboReadableFontSize.Text = Nastaveni_GetInt32("ReadableFontSize", 8).ToString();
            
            comboNadpisFont.EndUpdate();
            comboCodeFont.EndUpdate();
            comboReadableFont.EndUpdate();
            comboNadpisFontSize.EndUpdate();
            comboCodeFontSize.EndUpdate();
            comboReadableFontSize.EndUpdate();

            // The designer's Checked state (true) serves as the default when no value has been
            // stored.
            chkNadpis.Checked = Nastaveni_GetBoolean("nadpisChecked", chkNadpis.Checked);
            chkReadable.Checked = Nastaveni_GetBoolean("readableChecked", chkReadable.Checked);
        }
        #endregion

        #region Methods for printers
        /// <summary>
        /// Restores the printer, margins and orientation. Setting ddPrinter.SelectedItem raises
        /// ddPrinter_SelectedIndexChanged, which fills the paper size list. That is why the paper
        /// sizes need no separate loading step.
        /// </summary>
        private void InitPrinterSettings()
        {
            string defaultPrinterName = new PrinterSettings().PrinterName;
            string printerName = Nastaveni_GetString("printerName", defaultPrinterName);

            ddPrinter.Items.Clear();

            foreach (string printerInstalledName in PrinterSettings.InstalledPrinters)
            {
                ddPrinter.Items.Add(printerInstalledName);
                // Printer names are matched case-insensitively, so a stored name that differs only
                // in case still selects the installed printer.
                if (string.Compare(printerName, printerInstalledName, true) == 0)
                {
                    ddPrinter.SelectedItem = printerInstalledName;
                }
            }
            // If the stored printer is no longer installed, the form falls back to the system
            // default printer.
            if (ddPrinter.SelectedItem == null)
            {
                ddPrinter.SelectedItem = defaultPrinterName;
            }

            // Margin defaults are 10 on three sides and 40 at the bottom. They are passed straight
            // to PageSettings.Margins, which is measured in hundredths of an inch.
            txtMarginLeft.Hodnota = Nastaveni_GetInt32("marginLeft", 10);
            txtMarginRight.Hodnota = Nastaveni_GetInt32("marginRight", 10);
            txtMarginTop.Hodnota = Nastaveni_GetInt32("marginTop", 10);
            txtMarginBottom.Hodnota = Nastaveni_GetInt32("marginBottom", 40);

            if (Nastaveni_GetBoolean("isLandscape", true))
            {
                radioLandscape.Checked = true;
            }
            else
            {
                radioVertical.Checked = true;
            }
        }
        
        /// <summary>
        /// Writes every control value back under the same keys that InitVzhled and
        /// InitPrinterSettings read. The paper size is stored as its name together with its width
        /// and height, and only when one is selected.
        /// </summary>
        private void UlozNastaveni()
        {
            Nastaveni_SetInt32("marginLeft", txtMarginLeft.Hodnota.ToInt32());
            Nastaveni_SetInt32("marginRight", txtMarginRight.Hodnota.ToInt32());
            Nastaveni_SetInt32("marginTop", txtMarginTop.Hodnota.ToInt32());
            Nastaveni_SetInt32("marginBottom", txtMarginBottom.Hodnota.ToInt32());
            Nastaveni_SetBoolean("isLandscape", radioLandscape.Checked);
            Nastaveni_SetString("printerName", ddPrinter.Text);
            Nastaveni_SetString("nadpisFontName", comboNadpisFont.Text);
            Nastaveni_SetString("readableFontName", comboReadableFont.Text);
            Nastaveni_SetString("NadpisFontSize", comboNadpisFontSize.Text);
            Nastaveni_SetString("CodeFontSize", comboCodeFontSize.Text);
            Nastaveni_SetString("ReadableFontSize", comboReadableFontSize.Text);
            Nastaveni_SetBoolean("nadpisChecked", chkNadpis.Checked);
            Nastaveni_SetBoolean("readableChecked", chkReadable.Checked);

            PaperSize paperSize = ddPaperSizes.SelectedItem as PaperSize;
            if (paperSize != null)
            {
                Nastaveni_SetString("paperSizeName", paperSize.PaperName);
                Nastaveni_SetInt32("paperSizeWidth", paperSize.Width);
                Nastaveni_SetInt32("paperSizeHeight", paperSize.Height);
            }
        }

        /// <summary>
        /// Builds fresh PrinterSettings from the current controls and attaches them to the shared
        /// PrintDocument. Both Print and RefreshPreview call it, so the preview and the printout
        /// use the same page setup.
        /// </summary>
        private void ApplyPrinterSettings()
        {
            PrinterSettings settings = new PrinterSettings();
            settings.FromPage = 0;
            settings.ToPage = 1;
            settings.PrinterName = ddPrinter.Text;

            // The page settings come from the chosen printer's defaults, so any value not
            // overridden here keeps the printer's own setting.
            PageSettings pageSettings = settings.DefaultPageSettings;
            pageSettings.Margins.Left = txtMarginLeft.Hodnota.ToInt32();
            pageSettings.Margins.Right = txtMarginRight.Hodnota.ToInt32();
            pageSettings.Margins.Top = txtMarginTop.Hodnota.ToInt32();
            pageSettings.Margins.Bottom = txtMarginBottom.Hodnota.ToInt32();
            pageSettings.Landscape = radioLandscape.Checked;
            PaperSize paperSize = ddPaperSizes.SelectedItem as PaperSize;
            if (paperSize != null)
            {
                pageSettings.PaperSize = paperSize;
            }

            printDocument.PrinterSettings = settings;
            printDocument.DefaultPageSettings = pageSettings;
        }

        /// <summary>
        /// Rebuilds the paper size list for the newly chosen printer. A size is selected only when
        /// its name (case-insensitive), width and height all match the stored ones. For example, a
        /// stored "A4" that is 827×1169 does not match a driver entry "A4" that is 826×1169.
        /// </summary>
        private void ddPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            PrinterSettings settings = new PrinterSettings();
            settings.PrinterName = ddPrinter.Text;

            PaperSize defaultPaperSize = settings.DefaultPageSettings.PaperSize;

            string paperSizeName = Nastaveni_GetString("paperSizeName", defaultPaperSize.PaperName);
            int paperSizeWidth = Nastaveni_GetInt32("paperSizeWidth", defaultPaperSize.Width);
            int paperSizeHeight = Nastaveni_GetInt32("paperSizeHeight", defaultPaperSize.Height);

            ddPaperSizes.Items.Clear();
            foreach (PaperSize p in settings.PaperSizes)
            {
                ddPaperSizes.Items.Add(p);
                if (string.Compare(p.PaperName, paperSizeName, true) == 0
                    && p.Height == paperSizeHeight
                    && p.Width == paperSizeWidth)
                {
                    ddPaperSizes.SelectedItem = p;
                }
            }
            // When no stored size matches, the printer's default paper size is used instead.
            if (ddPaperSizes.SelectedItem == null)
            {
                ddPaperSizes.SelectedItem = defaultPaperSize;
            }
        }



        #endregion

        #region Methods for reading settings
        /// <summary>
        /// Every key is stored under the "DMS\NastaveniTiskuStitku\" prefix in the user config, so
        /// the get and set helpers must share this exact path.
        /// </summary>
        private static void Nastaveni_SetString(string nazev, string hodnota) {
            AvClientUserConfigSingl.SetProperty("DMS\\NastaveniTiskuStitku\\" + nazev, hodnota);
        }

        private static string Nastaveni_GetString(string nazev, string defaultHodnota) {
            return AvClientUserConfigSingl.GetProperty("DMS\\NastaveniTiskuStitku\\" + nazev, defaultHodnota);
        }

        private static void Nastaveni_SetInt32(string nazev, int hodnota) {
            AvClientUserConfigSingl.SetProperty("DMS\\NastaveniTiskuStitku\\" + nazev, hodnota.ToString());
        }
        /// <summary>
        /// Returns the default both when the key is missing and when the stored text is not a valid
        /// Int32.
        /// </summary>
        private static int Nastaveni_GetInt32(string nazev, int defaultHodnota) {
            string str = AvClientUserConfigSingl.GetProperty("DMS\\NastaveniTiskuStitku\\" + nazev, defaultHodnota.ToString());
            int hodnotaInt;
            if (Int32.TryParse(str, out hodnotaInt)) {
                return hodnotaInt;
            } else {
                return defaultHodnota;
            }
        }

        private static void Nastaveni_SetBoolean(string nazev, bool hodnota) {
            AvClientUserConfigSingl.SetProperty("DMS\\NastaveniTiskuStitku\\" + nazev, Convert.ToString(hodnota));
        }
        /// <summary>
        /// Convert.ToString gives "True" or "False", and bool.TryParse accepts those in any letter
        /// case. Any other stored text yields the default.
        /// </summary>
        private static bool Nastaveni_GetBoolean(string nazev, bool defaultHodnota) {
            string str = AvClientUserConfigSingl.GetProperty("DMS\\NastaveniTiskuStitku\\" + nazev, Convert.ToString(defaultHodnota) );
            bool hodnotaBool;
            if (bool.TryParse(str, out hodnotaBool)) {
                return hodnotaBool;
            } else {
                return defaultHodnota;
            }
        }
        #endregion

        #region Methods for buttons, events
        /// <summary>
        /// Checks that the three size texts parse as numbers before saving or previewing. Later
        /// code calls float.Parse on these texts and would throw on non-numeric input. Only the
        /// first failing field is reported.
        /// </summary>
        private bool Validate() {
            float temp;

            if (!float.TryParse(comboCodeFontSize.Text, out temp)) {
                AvMessageBox.Show("Velikost fontu čárového kódu musí být číslo");
                return false;
            }
            if (!float.TryParse(comboReadableFontSize.Text, out temp)) {
                AvMessageBox.Show("Velikost fontu kódu čitelně musí být číslo");
                return false;
            }
            if (!float.TryParse(comboNadpisFontSize.Text, out temp)) {
                AvMessageBox.Show("Velikost fontu nadpisu kódu musí být číslo");
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// The cancel button reloads the saved settings into the controls, which discards unsaved
        /// edits. It does not close the form.
        /// </summary>
        private void btnZrus_Click(object sender, EventArgs e)
        {
            InitVzhled();
            InitPrinterSettings();
        }
        #endregion
        
        /// <summary>
        /// The form saves and closes only when validation passes. On failure it stays open, with
        /// the message already shown.
        /// </summary>
        void ItemUloz_Click(object sender, EventArgs e)
        {
            if (this.Validate())
            {
                this.UlozNastaveni();
                this.Thisform.Close();
            }
        }

        #region Methods for testvisual buttons et.
        /// <summary>
        /// A left click zooms the preview in by 0.1. A right click zooms out only while zoom
        /// exceeds 0.1, which keeps it positive.
        /// </summary>
        private void printPreviewControl_Click(object sender, EventArgs e)
        {
            MouseEventArgs mouseEvent = e as MouseEventArgs;
            if (mouseEvent.Button == MouseButtons.Left)
            {
                printPreviewControl.Zoom += 0.1;
            }
            else if (mouseEvent.Button == MouseButtons.Right && printPreviewControl.Zoom > 0.1)
            {
                printPreviewControl.Zoom -= 0.1;
            }
        }

        private void btnPreview_Click(object sender, EventArgs e) {
            if (this.Validate())
            {
                RefreshPreview();
            }
        }

        /// <summary>
        /// Generates a random sample ID and a fixed sample title, applies the current page setup,
        /// and asks the preview to re-render. The re-render runs printDocument_PrintPage again. The
        /// 8 random bytes become an unsigned 64-bit number, shown as up to 20 decimal digits.
        /// </summary>
        private void RefreshPreview()
        {
            byte[] randomness = new byte[8];
            random.GetBytes(randomness);
            ulong number = BitConverter.ToUInt64(randomness, 0);

            idKTisku = number.ToString();
            nadpisKTisku = "Název dokumentu - vzor";

            ApplyPrinterSettings();
            printPreviewControl.InvalidatePreview();
        }

        /// <summary>
        /// Public entry point for real printing. It sets the label data and prints right away using
        /// the current control values. Unlike the UI paths, it does not call Validate first.
        /// </summary>
        public void Print(string idKTisku, string nadpisKTisku)
        {
            this.idKTisku = idKTisku;
            this.nadpisKTisku = nadpisKTisku;

            ApplyPrinterSettings();
            printDocument.Print();
            
        }
        #endregion


        #region Methods used for printinng
        /// <summary>
        /// Lays out one label inside the margin bounds: the title aligned to the top, the readable
        /// ID aligned to the bottom, and the barcode centred vertically in the space between them.
        /// </summary>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (idKTisku != null)
            {
                RectangleF rect = e.MarginBounds;
                
                float codeFontSize = float.Parse(comboCodeFontSize.Text);
                float nadpisFontSize = float.Parse(comboNadpisFontSize.Text);
                float readableFontSize = float.Parse(comboReadableFontSize.Text);

                if (chkReadable.Checked)
                {
                    using (StringFormat sf = new StringFormat())
                    {
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Far;
                        using (Font font = new Font((comboReadableFont.SelectedItem as FontFamily) ?? FontFamily.GenericSansSerif, readableFontSize))
                        {
                            e.Graphics.DrawString(idKTisku, font, Brushes.Black, rect, sf);
                        }
                    }
                }
                else
                {
                    // A hidden line counts as zero height, so the barcode centres in the space the
                    // line would have used.
                    readableFontSize = 0;
                }

                if (chkNadpis.Checked)
                {
                    using (StringFormat sf = new StringFormat())
                    {
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Near;
                        using (Font font = new Font((comboNadpisFont.SelectedItem as FontFamily) ?? FontFamily.GenericSansSerif, nadpisFontSize))
                        {
                            e.Graphics.DrawString(nadpisKTisku, font, Brushes.Black, rect, sf);
                        }
                    }
                }
                else
                {
                    nadpisFontSize = 0;
                }

                // The barcode spans the full margin width, and its height is the code font size
                // value.
                BarcodeGenerator barcodeOut = new BarcodeGenerator();    
                barcodeOut.Width = rect.Width;
                barcodeOut.Height = codeFontSize;

                // Centres the barcode between the title and the readable text. For example, with
                // Top=10, Height=200, title 12, readable 8 and code 18, y = 10 + 12 + ((200 − 12 −
                // 8) − 18) / 2 = 22 + 81 = 103.
                float y = rect.Top + nadpisFontSize + ((rect.Height - nadpisFontSize - readableFontSize) - codeFontSize) / 2;
                barcodeOut.DrawCode128(e.Graphics, idKTisku, rect.Left, y);
                
                e.Graphics.Flush();
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the designer's component container before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires up the events: cancel, printer change, preview button,
        /// preview click and PrintPage. The preview control is bound to the same printDocument that
        /// Print uses. The barcode checkbox and the barcode font combo are disabled, so the barcode
        /// is always drawn.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBarcodeFont = new AvLabel();
            this.chkCode = new CheckBox();
            this.comboReadableFontSize = new ComboBox();
            this.comboReadableFont = new ComboBox();
            this.chkReadable = new CheckBox();
            this.comboCodeFontSize = new ComboBox();
            this.comboCodeFont = new ComboBox();
            this.comboNadpisFontSize = new ComboBox();
            this.comboNadpisFont = new ComboBox();
            this.chkNadpis = new CheckBox();
            this.printDocument = new PrintDocument();
            this.radioVertical = new RadioButton();
            this.radioLandscape = new RadioButton();
            this.txtMarginRight = new AvTextBoxInt();
            this.txtMarginBottom = new AvTextBoxInt();
            this.txtMarginLeft = new AvTextBoxInt();
            this.txtMarginTop = new AvTextBoxInt();
            this.ddPrinter = new ComboBox();
            this.btnPreview = new AvButton();
            this.printPreviewControl = new PrintPreviewControl();
            this.ddPaperSizes = new ComboBox();
            AvGroupBox groupFonty = new AvGroupBox();
            GroupBox groupLandscape = new GroupBox();
            AvGroupBox groupMargins = new AvGroupBox();
            AvLabel lblMarginBottom = new AvLabel();
            AvLabel lblMarginTop = new AvLabel();
            AvLabel lblMarginRight = new AvLabel();
            AvLabel lblMarginLeft = new AvLabel();
            AvLabel lblPrinter = new AvLabel();
            AvLabel lblPaperSizes = new AvLabel();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            groupFonty.SuspendLayout();
            groupLandscape.SuspendLayout();
            groupMargins.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUloz
            // 
            this.btnUloz.Location = new Point(106, 9);
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new Point(231, 9);
            this.btnZrus.TabIndex = 2;
            this.btnZrus.Click += new EventHandler(this.btnZrus_Click);
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new Point(0, 517);
            this.DolniPanel.Size = new Size(412, 40);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(lblPaperSizes);
            this.HorniPanel.Controls.Add(this.ddPaperSizes);
            this.HorniPanel.Controls.Add(this.printPreviewControl);
            this.HorniPanel.Controls.Add(this.btnPreview);
            this.HorniPanel.Controls.Add(lblPrinter);
            this.HorniPanel.Controls.Add(groupMargins);
            this.HorniPanel.Controls.Add(groupLandscape);
            this.HorniPanel.Controls.Add(this.ddPrinter);
            this.HorniPanel.Controls.Add(groupFonty);
            this.HorniPanel.Size = new Size(412, 517);
            this.HorniPanel.TabIndex = 0;
            // 
            // groupFonty
            // 
            groupFonty.Controls.Add(this.lblBarcodeFont);
            groupFonty.Controls.Add(this.chkCode);
            groupFonty.Controls.Add(this.comboReadableFontSize);
            groupFonty.Controls.Add(this.comboReadableFont);
            groupFonty.Controls.Add(this.chkReadable);
            groupFonty.Controls.Add(this.comboCodeFontSize);
            groupFonty.Controls.Add(this.comboCodeFont);
            groupFonty.Controls.Add(this.comboNadpisFontSize);
            groupFonty.Controls.Add(this.comboNadpisFont);
            groupFonty.Controls.Add(this.chkNadpis);
            groupFonty.Location = new Point(9, 14);
            groupFonty.Name = "groupFonty";
            groupFonty.Size = new Size(392, 130);
            groupFonty.TabIndex = 0;
            groupFonty.TabStop = false;
            groupFonty.Text = "Fonty";
            // 
            // lblBarcodeFont
            // 
            this.lblBarcodeFont.Location = new Point(43, 64);
            this.lblBarcodeFont.Name = "lblBarcodeFont";
            this.lblBarcodeFont.Size = new Size(64, 13);
            this.lblBarcodeFont.TabIndex = 4;
            this.lblBarcodeFont.Text = "Čárový kód:";
            this.lblBarcodeFont.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkCode
            // 
            this.chkCode.Checked = true;
            this.chkCode.CheckState = CheckState.Checked;
            this.chkCode.Enabled = false;
            this.chkCode.Location = new Point(26, 59);
            this.chkCode.Name = "chkCode";
            this.chkCode.Size = new Size(16, 24);
            this.chkCode.TabIndex = 3;
            // 
            // comboReadableFontSize
            // 
            this.comboReadableFontSize.Location = new Point(327, 88);
            this.comboReadableFontSize.Name = "comboReadableFontSize";
            this.comboReadableFontSize.Size = new Size(52, 21);
            this.comboReadableFontSize.TabIndex = 9;
            // 
            // comboReadableFont
            // 
            this.comboReadableFont.DisplayMember = "Name";
            this.comboReadableFont.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboReadableFont.Location = new Point(121, 88);
            this.comboReadableFont.Name = "comboReadableFont";
            this.comboReadableFont.Size = new Size(200, 21);
            this.comboReadableFont.TabIndex = 8;
            // 
            // chkReadable
            // 
            this.chkReadable.Checked = true;
            this.chkReadable.CheckState = CheckState.Checked;
            this.chkReadable.Location = new Point(26, 86);
            this.chkReadable.Name = "chkReadable";
            this.chkReadable.Size = new Size(89, 24);
            this.chkReadable.TabIndex = 7;
            this.chkReadable.Text = "Kód čitelně:";
            // 
            // comboCodeFontSize
            // 
            this.comboCodeFontSize.Location = new Point(327, 61);
            this.comboCodeFontSize.Name = "comboCodeFontSize";
            this.comboCodeFontSize.Size = new Size(52, 21);
            this.comboCodeFontSize.TabIndex = 6;
            // 
            // comboCodeFont
            // 
            this.comboCodeFont.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboCodeFont.Enabled = false;
            this.comboCodeFont.Location = new Point(121, 61);
            this.comboCodeFont.Name = "comboCodeFont";
            this.comboCodeFont.Size = new Size(200, 21);
            this.comboCodeFont.TabIndex = 5;
            // 
            // comboNadpisFontSize
            // 
            this.comboNadpisFontSize.Location = new Point(327, 34);
            this.comboNadpisFontSize.Name = "comboNadpisFontSize";
            this.comboNadpisFontSize.Size = new Size(52, 21);
            this.comboNadpisFontSize.TabIndex = 2;
            // 
            // comboNadpisFont
            // 
            this.comboNadpisFont.DisplayMember = "Name";
            this.comboNadpisFont.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboNadpisFont.Location = new Point(121, 34);
            this.comboNadpisFont.Name = "comboNadpisFont";
            this.comboNadpisFont.Size = new Size(200, 21);
            this.comboNadpisFont.TabIndex = 1;
            // 
            // chkNadpis
            // 
            this.chkNadpis.Checked = true;
            this.chkNadpis.CheckState = CheckState.Checked;
            this.chkNadpis.Location = new Point(26, 32);
            this.chkNadpis.Name = "chkNadpis";
            this.chkNadpis.Size = new Size(89, 24);
            this.chkNadpis.TabIndex = 0;
            this.chkNadpis.Text = "Nadpis:";
            // 
            // printDocument
            // 
            this.printDocument.DocumentName = "Čárový kód";
            this.printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // groupLandscape
            // 
            groupLandscape.Controls.Add(this.radioVertical);
            groupLandscape.Controls.Add(this.radioLandscape);
            groupLandscape.Location = new Point(9, 284);
            groupLandscape.Name = "groupLandscape";
            groupLandscape.Size = new Size(210, 48);
            groupLandscape.TabIndex = 6;
            groupLandscape.TabStop = false;
            groupLandscape.Text = "Orientace";
            // 
            // radioVertical
            // 
            this.radioVertical.AutoSize = true;
            this.radioVertical.Location = new Point(26, 19);
            this.radioVertical.Name = "radioVertical";
            this.radioVertical.Size = new Size(70, 17);
            this.radioVertical.TabIndex = 0;
            this.radioVertical.Text = "Na výšku";
            this.radioVertical.UseVisualStyleBackColor = true;
            // 
            // radioLandscape
            // 
            this.radioLandscape.AutoSize = true;
            this.radioLandscape.Checked = true;
            this.radioLandscape.Location = new Point(121, 19);
            this.radioLandscape.Name = "radioLandscape";
            this.radioLandscape.Size = new Size(67, 17);
            this.radioLandscape.TabIndex = 1;
            this.radioLandscape.TabStop = true;
            this.radioLandscape.Text = "Na šířku";
            this.radioLandscape.UseVisualStyleBackColor = true;
            // 
            // txtMarginRight
            // 
            this.txtMarginRight.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            this.txtMarginRight.Location = new Point(121, 41);
            this.txtMarginRight.Name = "txtMarginRight";
            this.txtMarginRight.NenastavovatNahodnouHodnotu = false;
            this.txtMarginRight.ObjektVyplneneHodnoty = null;
            this.txtMarginRight.OddelovacTisicu = " ";
            this.txtMarginRight.Size = new Size(60, 20);
            this.txtMarginRight.TabIndex = 3;
            // 
            // txtMarginBottom
            // 
            this.txtMarginBottom.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            this.txtMarginBottom.Location = new Point(319, 41);
            this.txtMarginBottom.Name = "txtMarginBottom";
            this.txtMarginBottom.NenastavovatNahodnouHodnotu = false;
            this.txtMarginBottom.ObjektVyplneneHodnoty = null;
            this.txtMarginBottom.OddelovacTisicu = " ";
            this.txtMarginBottom.Size = new Size(60, 20);
            this.txtMarginBottom.TabIndex = 7;
            // 
            // txtMarginLeft
            // 
            this.txtMarginLeft.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            this.txtMarginLeft.Location = new Point(121, 15);
            this.txtMarginLeft.Name = "txtMarginLeft";
            this.txtMarginLeft.NenastavovatNahodnouHodnotu = false;
            this.txtMarginLeft.ObjektVyplneneHodnoty = null;
            this.txtMarginLeft.OddelovacTisicu = " ";
            this.txtMarginLeft.Size = new Size(60, 20);
            this.txtMarginLeft.TabIndex = 1;
            // 
            // txtMarginTop
            // 
            this.txtMarginTop.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            this.txtMarginTop.Location = new Point(319, 15);
            this.txtMarginTop.Name = "txtMarginTop";
            this.txtMarginTop.NenastavovatNahodnouHodnotu = false;
            this.txtMarginTop.ObjektVyplneneHodnoty = null;
            this.txtMarginTop.OddelovacTisicu = " ";
            this.txtMarginTop.Size = new Size(60, 20);
            this.txtMarginTop.TabIndex = 5;
            // 
            // ddPrinter
            // 
            this.ddPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddPrinter.FormattingEnabled = true;
            this.ddPrinter.Location = new Point(130, 150);
            this.ddPrinter.Name = "ddPrinter";
            this.ddPrinter.Size = new Size(258, 21);
            this.ddPrinter.TabIndex = 2;
            this.ddPrinter.SelectedIndexChanged += new EventHandler(this.ddPrinter_SelectedIndexChanged);
            // 
            // groupMargins
            // 
            groupMargins.Controls.Add(lblMarginBottom);
            groupMargins.Controls.Add(lblMarginTop);
            groupMargins.Controls.Add(lblMarginRight);
            groupMargins.Controls.Add(lblMarginLeft);
            groupMargins.Controls.Add(this.txtMarginRight);
            groupMargins.Controls.Add(this.txtMarginTop);
            groupMargins.Controls.Add(this.txtMarginLeft);
            groupMargins.Controls.Add(this.txtMarginBottom);
            groupMargins.Location = new Point(9, 204);
            groupMargins.Name = "groupMargins";
            groupMargins.Size = new Size(392, 74);
            groupMargins.TabIndex = 5;
            groupMargins.TabStop = false;
            groupMargins.Text = "Okraje";
            // 
            // lblMarginBottom
            // 
            lblMarginBottom.Location = new Point(234, 48);
            lblMarginBottom.Name = "lblMarginBottom";
            lblMarginBottom.Size = new Size(36, 13);
            lblMarginBottom.TabIndex = 6;
            lblMarginBottom.Text = "Dolní:";
            lblMarginBottom.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblMarginTop
            // 
            lblMarginTop.Location = new Point(234, 22);
            lblMarginTop.Name = "lblMarginTop";
            lblMarginTop.Size = new Size(37, 13);
            lblMarginTop.TabIndex = 4;
            lblMarginTop.Text = "Horní:";
            lblMarginTop.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblMarginRight
            // 
            lblMarginRight.Location = new Point(26, 48);
            lblMarginRight.Name = "lblMarginRight";
            lblMarginRight.Size = new Size(37, 13);
            lblMarginRight.TabIndex = 2;
            lblMarginRight.Text = "Pravý:";
            lblMarginRight.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblMarginLeft
            // 
            lblMarginLeft.Location = new Point(26, 22);
            lblMarginLeft.Name = "lblMarginLeft";
            lblMarginLeft.Size = new Size(33, 13);
            lblMarginLeft.TabIndex = 0;
            lblMarginLeft.Text = "Levý:";
            lblMarginLeft.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPrinter
            // 
            lblPrinter.Location = new Point(35, 153);
            lblPrinter.Name = "lblPrinter";
            lblPrinter.Size = new Size(51, 13);
            lblPrinter.TabIndex = 1;
            lblPrinter.Text = "Tiskárna:";
            lblPrinter.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new Point(9, 338);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new Size(210, 23);
            this.btnPreview.TabIndex = 7;
            this.btnPreview.Text = "Obnovit náhled";
            this.btnPreview.TriTecky = false;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            // 
            // printPreviewControl
            // 
            this.printPreviewControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.printPreviewControl.Document = this.printDocument;
            this.printPreviewControl.Location = new Point(9, 367);
            this.printPreviewControl.Name = "printPreviewControl";
            this.printPreviewControl.Size = new Size(392, 144);
            this.printPreviewControl.TabIndex = 8;
            this.printPreviewControl.Zoom = 0.11120615911035073D;
            this.printPreviewControl.Click += new EventHandler(this.printPreviewControl_Click);
            // 
            // lblPaperSizes
            // 
            lblPaperSizes.Location = new Point(35, 180);
            lblPaperSizes.Name = "lblPaperSizes";
            lblPaperSizes.Size = new Size(81, 13);
            lblPaperSizes.TabIndex = 3;
            lblPaperSizes.Text = "Velikost papíru:";
            lblPaperSizes.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ddPaperSizes
            // 
            this.ddPaperSizes.DisplayMember = "PaperName";
            this.ddPaperSizes.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddPaperSizes.FormattingEnabled = true;
            this.ddPaperSizes.Location = new Point(130, 177);
            this.ddPaperSizes.Name = "ddPaperSizes";
            this.ddPaperSizes.Size = new Size(258, 21);
            this.ddPaperSizes.TabIndex = 4;
            // 
            // frmDokumentyEloPrinterSettings
            // 
            this.NadpisNadForm = "Nastavení tisku štítků";
            this.Name = "frmDokumentyEloPrinterSettings";
            this.Size = new Size(412, 557);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.HorniPanel.PerformLayout();
            groupFonty.ResumeLayout(false);
            groupFonty.PerformLayout();
            groupLandscape.ResumeLayout(false);
            groupLandscape.PerformLayout();
            groupMargins.ResumeLayout(false);
            groupMargins.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }

}
