/*
 * Builds an RDL 2008 report definition as an object graph from a GeneralReportRdlc description and
 * serializes it as XML into a caller-supplied stream. The two public methods first fix the report
 * type, then call createReportGrid or createReportForm. Those methods compute paper and printable
 * dimensions into instance fields, and then assemble the data source, body, dataset and page
 * sections through private builder methods that read those fields and the shared definition. The
 * table or form body itself comes from TablixRdlGenerator. Most RDL elements here are filled as a
 * pair of parallel arrays: Items holds the values and ItemsElementName says which XML element each
 * value becomes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using CYVETO.Sestavy;
using CYVETO.MileRio.Interfaces.Reports;
using Rdl2008;

namespace CYVETO.MileRio.RDReports
{
    /// <summary>
    /// An instance carries state from one build step to the next. The create methods write the
    /// dimension fields and reportSource, and the builders they call read those fields. The
    /// builders therefore only produce meaningful output after createReportGrid or createReportForm
    /// has set them.
    /// </summary>
    public class RdlGenerator : IRdlGenerator
    {

        /// <summary>
        /// The report description every builder reads from. It must be assigned before either
        /// public method is called, because every path dereferences it without a null check.
        /// </summary>
        private GeneralReportRdlc _generalReportRdlc = null;
        public GeneralReportRdlc GeneralReportRdlc { get { return _generalReportRdlc; } set { _generalReportRdlc = value; } }

        /// <summary>
        /// The paper size and margins are in centimetres, since createPage appends "cm" to them. If
        /// the paper size is neither A3 nor A4, the width and height keep whatever values they
        /// already had, which on a new instance is zero.
        /// </summary>
        private double reportWidth;
        private double reportHeight;
        private double reportLeftMargin;
        private double reportRightMargin;
        private double reportTopMargin;
        private double reportBottomMargin;

        /// <summary>
        /// The printable area in millimetres, derived in the create methods. pageWidth is the width
        /// of every header and footer textbox and is passed to the form tablix together with
        /// pageHeight.
        /// </summary>
        private double pageWidth;
        private double pageHeight;
        private DataSet _reportSource;

        /// <summary>
        /// Written into the report's Width element as points. Only createReportGrid adds to it;
        /// createReportForm emits it as it currently stands.
        /// </summary>
        private int tableWidth = 0;

        /// <summary>
        /// Both create methods overwrite this from the definition's ReportSource, so a value set
        /// from outside only survives until the next build.
        /// </summary>
        public DataSet reportSource { get => _reportSource; set => _reportSource = value; }

        /// <summary>
        /// Builds the report for form-type definitions. It is the same structure as the grid
        /// variant, plus a vertical printable height for the tablix and embedded images taken from
        /// the form field definitions.
        /// </summary>
        private Report createReportForm()
        {
            // This must run before the builders below, because createDataSources, createDataSets
            // and createQuery all read reportSource.DataSetName.
            reportSource = _generalReportRdlc.ReportSource;

            // Orientation chooses between the landscape and portrait constant pairs, and paper
            // size chooses the pair within that orientation.
            if (_generalReportRdlc.ReportPaperOrientation.Equals(ReportUtility.ReportPaperOrientations.Landscape))
            {
                switch (_generalReportRdlc.ReportPaperSize)
                {
                    case GeneralReportRdlc.PaperSize.A3:
                        reportWidth = RdlcConstant.ReportWidthLandscapeA3;
                        reportHeight = RdlcConstant.ReportHeightLandscapeA3;
                        break;
                    case GeneralReportRdlc.PaperSize.A4:
                        reportWidth = RdlcConstant.ReportWidthLandscapeA4;
                        reportHeight = RdlcConstant.ReportHeightLandscapeA4;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (_generalReportRdlc.ReportPaperSize)
                {
                    case GeneralReportRdlc.PaperSize.A3:
                        reportHeight = RdlcConstant.ReportHeightPortraitA3;
                        reportWidth = RdlcConstant.ReportWidthPortraitA3;
                        break;
                    case GeneralReportRdlc.PaperSize.A4:
                        reportHeight = RdlcConstant.ReportHeightPortraitA4;
                        reportWidth = RdlcConstant.ReportWidthPortraitA4;
                        break;
                    default:
                        break;
                }
            }

            // The margins come from single constants, so they are the same for every paper size
            // and orientation.
            reportLeftMargin = RdlcConstant.ReportLeftMargin;
            reportRightMargin = RdlcConstant.ReportRightMargin;
            reportTopMargin = RdlcConstant.ReportTopMargin;
            reportBottomMargin = RdlcConstant.ReportBottomMargin;

            // Centimetres minus both side margins, times ten to get millimetres. For example, a
            // 29.7 cm width with 1 cm margins on each side gives (29.7 - 1 - 1) * 10 = 277.
            pageWidth = (reportWidth - reportLeftMargin - reportRightMargin) * 10;
            // The paper height and vertical margins are converted to millimetres here before the
            // header and footer heights are subtracted, because those heights are already in
            // millimetres. For example, 21 cm with 1 cm margins and a 20 mm header and 10 mm
            // footer gives 210 - 10 - 10 - 20 - 10 = 160.
            pageHeight = (reportHeight * 10) - (reportTopMargin * 10) - (reportBottomMargin * 10) - _generalReportRdlc.ReportSections.PageHeader.Height - _generalReportRdlc.ReportSections.PageFooter.Height;

            Report report = new Report();

            var items = new List<object>();
            var itemsElementName = new List<ItemsChoiceType80>();

            // The initializer calls the builders left to right, and each one reads the dimension
            // fields set above. Those assignments therefore have to stay ahead of this point.
            // Width uses tableWidth unchanged, since this method never adds to it.
            items.AddRange(new object[]
            {    createDataSources(),
                createBody(),
                createDataSets(),
                createPage(),     
				tableWidth.ToString() + "pt",
                true,
                "cs-CZ"});

            // This must match items position by position: the serializer writes items[i] as the
            // element named here at index i. Adding, removing or reordering an entry in one list
            // requires the same change in the other.
            itemsElementName.AddRange(new ItemsChoiceType80[] {   
                                                                ItemsChoiceType80.DataSources, 
                                                                ItemsChoiceType80.Body, 
                                                                ItemsChoiceType80.DataSets, 
                                                                ItemsChoiceType80.Page, 
                                                                ItemsChoiceType80.Width,
                                                                ItemsChoiceType80.ConsumeContainerWhitespace,
                                                                ItemsChoiceType80.Language
            });

            int numberOfPics = 0;
            EmbeddedImagesType embeds = new EmbeddedImagesType();
            List<EmbeddedImageType> embedsList = new List<EmbeddedImageType>();

            // Every form field definition that has a Source byte array becomes one embedded image.
            // The image is named after the field, so report items can refer to it by that name.
            foreach (string ffd in _generalReportRdlc.ReportFormFieldDefinition.Keys)
            {
                GeneralReportRdlc.FormFieldDefinition curf = _generalReportRdlc.ReportFormFieldDefinition[ffd];
                if (curf.Source != null)
                {
                    EmbeddedImageType emim = new EmbeddedImageType();
                    emim.Name = curf.Name;
                    byte[] data = curf.Source;
                    // The bytes are wrapped in a memory stream and decoded with Image.FromStream,
                    // which throws if they are not a readable image. That exception escapes the
                    // whole build.
                    MemoryStream stream = new MemoryStream(data);
                    stream.Position = 0;
                    Bitmap btmap = (Bitmap)Image.FromStream(stream);
                    String zat = RDUtils.GetStringFromImage(btmap);
                    // The MIME type is written as a fixed label whatever format the source bytes
                    // had. The image content is the string produced by RDUtils from the decoded
                    // bitmap.
                    emim.Items = new object[] { "image/gif", zat };
                    emim.ItemsElementName = new ItemsChoiceType78[] { ItemsChoiceType78.MIMEType, ItemsChoiceType78.ImageData };
                    embedsList.Add(emim);
                    numberOfPics++;
                }

            }

            // The EmbeddedImages element goes on the end of both parallel lists together, and only
            // when at least one field had a Source. A report with no images therefore has no empty
            // EmbeddedImages element.
            if (embedsList.Count > 0)
            {
                embeds.EmbeddedImage = embedsList.ToArray();
                items.Add(embeds);
                itemsElementName.Add(ItemsChoiceType80.EmbeddedImages);
            }

            report.Items = items.ToArray();
            report.ItemsElementName = itemsElementName.ToArray();

            return report;

        }

        /// <summary>
        /// Builds the report for grid and tree definitions. It matches createReportForm in
        /// dimensions and element layout, but computes no vertical page height and embeds no
        /// images.
        /// </summary>
        private Report createReportGrid()
        {
            reportSource = _generalReportRdlc.ReportSource;

            if (_generalReportRdlc.ReportPaperOrientation.Equals(ReportUtility.ReportPaperOrientations.Landscape))
            {
                switch (_generalReportRdlc.ReportPaperSize)
                {
                    case GeneralReportRdlc.PaperSize.A3:
                        reportWidth = RdlcConstant.ReportWidthLandscapeA3;
                        reportHeight = RdlcConstant.ReportHeightLandscapeA3;
                        break;
                    case GeneralReportRdlc.PaperSize.A4:
                        reportWidth = RdlcConstant.ReportWidthLandscapeA4;
                        reportHeight = RdlcConstant.ReportHeightLandscapeA4;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (_generalReportRdlc.ReportPaperSize)
                {
                    case GeneralReportRdlc.PaperSize.A3:
                        reportHeight = RdlcConstant.ReportHeightPortraitA3;
                        reportWidth = RdlcConstant.ReportWidthPortraitA3;
                        break;
                    case GeneralReportRdlc.PaperSize.A4:
                        reportHeight = RdlcConstant.ReportHeightPortraitA4;
                        reportWidth = RdlcConstant.ReportWidthPortraitA4;
                        break;
                    default:
                        break;
                }
            }

            reportLeftMargin = RdlcConstant.ReportLeftMargin;
            reportRightMargin = RdlcConstant.ReportRightMargin;
            reportTopMargin = RdlcConstant.ReportTopMargin;
            reportBottomMargin = RdlcConstant.ReportBottomMargin;

            pageWidth = (reportWidth - reportLeftMargin - reportRightMargin) * 10;
            // For non-tree reports, the report width is the sum of the widths of columns that are
            // shown and not hidden by shrinking, and that are not both listed in the group
            // definitions and flagged as coming from them. For example, visible columns of 100,
            // 150 and 80 add 330, which is written as "330pt". Tree reports instead get a fixed
            // width of 500.
            if (!_generalReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.GeneralTree))
            {
                foreach (string t in _generalReportRdlc.ReportColumnDefinition.Keys) if ((!_generalReportRdlc.ReportGroupDefinition.ContainsKey(t) || !_generalReportRdlc.ReportColumnDefinition[t].FromGroupDefinition) && (_generalReportRdlc.ReportColumnDefinition[t].ShowInReport && !_generalReportRdlc.ReportColumnDefinition[t].HideByShrinkReport)) tableWidth += (_generalReportRdlc.ReportColumnDefinition[t].Width);
            }
            else tableWidth = 500;
            Report report = new Report();

            // The same seven elements, in the same order, as the form variant, without any
            // embedded images.
            report.Items = new object[] 
            { 
				createDataSources(),
                createBody(),
                createDataSets(),
                createPage(),               
				tableWidth.ToString() + "pt",
                true,
                "cs-CZ"
            };

            report.ItemsElementName = new ItemsChoiceType80[] { 
                ItemsChoiceType80.DataSources, 
                ItemsChoiceType80.Body, 
                ItemsChoiceType80.DataSets, 
                ItemsChoiceType80.Page, 
                ItemsChoiceType80.Width,
                ItemsChoiceType80.ConsumeContainerWhitespace,
                ItemsChoiceType80.Language
            };

            return report;
        }

        /// <summary>
        /// Wraps a single data source in the DataSources collection, so a report built here always
        /// has exactly one.
        /// </summary>
        private DataSourcesType createDataSources()
        {
            DataSourcesType dataSources = new DataSourcesType();

            dataSources.DataSource = new DataSourceType[] { 
                createDataSource() 
            };
            return dataSources;
        }

        /// <summary>
        /// The data source takes the DataSet's name, and createQuery uses that same name as its
        /// DataSourceName. That shared name is what links the RDL dataset to this source.
        /// </summary>
        private DataSourceType createDataSource()
        {
            DataSourceType dataSource = new DataSourceType();

            dataSource.Name = reportSource.DataSetName;
            dataSource.Items = new object[] { createConnectionProperties() };

            return dataSource;
        }

        /// <summary>
        /// The data provider is declared as "SQL" with integrated security. The parallel
        /// element-name array decides which value lands in which element.
        /// </summary>
        private ConnectionPropertiesType createConnectionProperties()
        {
            ConnectionPropertiesType connectionProperties = new ConnectionPropertiesType();

            connectionProperties.Items = new object[] { 
                "",
                "SQL",
                true
            };

            connectionProperties.ItemsElementName = new ItemsChoiceType[] { 
                ItemsChoiceType.ConnectString,
                ItemsChoiceType.DataProvider,
                ItemsChoiceType.IntegratedSecurity
            };


            return connectionProperties;
        }

        /// <summary>
        /// Wraps a single dataset whose name matches the data source, mirroring createDataSources.
        /// </summary>
        private DataSetsType createDataSets()
        {
            DataSetsType dataSets = new DataSetsType();

            dataSets.DataSet = new DataSetType[] { 
                createDataSet() 
            };

            return dataSets;
        }

        /// <summary>
        /// Pairs the query with the field list. The Items array is given here without an
        /// ItemsElementName array.
        /// </summary>
        private DataSetType createDataSet()
        {
            DataSetType dataSet = new DataSetType();

            dataSet.Name = reportSource.DataSetName;
            dataSet.Items = new object[]
            {
                createQuery(),
                createFields()
            };

            return dataSet;
        }

        /// <summary>
        /// A text command against the data source of the same name as the dataset. The rows come
        /// from the supplied DataSet rather than from running this command.
        /// </summary>
        private QueryType createQuery()
        {
            QueryType query = new QueryType();

            query.Items = new object[]
            { 
                reportSource.DataSetName,
                QueryTypeCommandType.Text,
                ""               
            };

            query.ItemsElementName = new ItemsChoiceType1[] { 
                ItemsChoiceType1.DataSourceName, 
                ItemsChoiceType1.CommandType,
                ItemsChoiceType1.CommandText
            };

            return query;
        }

        /// <summary>
        /// Declares one RDL field per data column. Each field name is also used as its data field
        /// name.
        /// </summary>
        private FieldsType createFields()
        {
            FieldsType fields = new FieldsType();
            int currentI = 0;
            // Grid and tree reports declare a field for every column definition key, including
            // columns that are hidden or excluded from tableWidth. This lets expressions in the
            // tablix still reference those fields.
            if (!_generalReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.GeneralForm))
            {
                fields.Field = new FieldType[_generalReportRdlc.ReportColumnDefinition.Keys.Count];
                foreach (string columnName in _generalReportRdlc.ReportColumnDefinition.Keys)
                {
                    fields.Field[currentI] = createField(columnName);
                    currentI++;
                }
            }
            else
            {
                // Form reports take their fields from the first table of the source DataSet
                // instead. That table must exist, or Tables[0] throws.
                fields.Field = new FieldType[_generalReportRdlc.ReportSource.Tables[0].Columns.Count];
                foreach (DataColumn dc in _generalReportRdlc.ReportSource.Tables[0].Columns)
                {
                    fields.Field[currentI] = createField(dc.ColumnName);
                    currentI++;
                }
            }
            return fields;
        }

        /// <summary>
        /// The single item is the field's data field, and it is set to the same name as the field.
        /// A field named "Cena" therefore binds to the data column "Cena".
        /// </summary>
        private FieldType createField(String fieldName)
        {
            FieldType field = new FieldType();

            field.Name = fieldName;
            field.Items = new object[]              
            {
                fieldName
            };

            return field;
        }

        /// <summary>
        /// The body height is the sum of the table header, detail and footer heights with "mm"
        /// appended. For example, 10 + 5 + 10 gives "25mm". The form and non-form branches build
        /// the same item pair.
        /// </summary>
        private BodyType createBody()
        {
            BodyType body = new BodyType();
            if (_generalReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.GeneralForm))
            {
                body.Items = new object[] {
                        Convert.ToString(_generalReportRdlc.ReportSections.TableHeader.Height + _generalReportRdlc.ReportSections.TableDetail.Height + _generalReportRdlc.ReportSections.TableFooter.Height) +"mm",
                        createReportItems()
                };
            }
            else
            {
                body.Items = new object[] {
                         Convert.ToString(_generalReportRdlc.ReportSections.TableHeader.Height + _generalReportRdlc.ReportSections.TableDetail.Height + _generalReportRdlc.ReportSections.TableFooter.Height) +"mm",
                         createReportItems()

                };
            }
            return body;
        }

        /// <summary>
        /// Form reports get a tablix laid out against the printable area computed earlier in
        /// createReportForm. Other reports get a tablix built from the definition alone.
        /// </summary>
        private ReportItemsType createReportItems()
        {
            ReportItemsType reportItems = new ReportItemsType();
            TablixRdlGenerator trg = new TablixRdlGenerator();
            if (_generalReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.GeneralForm))
            {
                reportItems.Items = new object[] {
                                                    trg.CreateTablixForm(_generalReportRdlc,pageWidth, pageHeight)
                                                 };
            }
            else
            {
                reportItems.Items = new object[] {
                                                    trg.CreateTablixGrid(_generalReportRdlc)
                                                 };
            }

            return reportItems;
        }

        /// <summary>
        /// Every length is formatted with the current culture and then has its commas replaced by
        /// dots. Under a culture that writes 29,7 this still yields "29.7cm". Column spacing is
        /// fixed at 1 mm.
        /// </summary>
        private PageType createPage()
        {
            PageType page = new PageType();

            page.Items = new object[] {  
                reportWidth.ToString().Replace(",",".") + "cm",
                reportHeight.ToString().Replace(",",".") + "cm",
                reportRightMargin.ToString().Replace(",",".") + "cm",
                reportLeftMargin.ToString().Replace(",",".") + "cm",
                reportTopMargin.ToString().Replace(",",".") + "cm",
                reportBottomMargin.ToString().Replace(",",".") + "cm",
                "1.00mm",
                createPageHeader(),
                createPageFooter()
            };

            page.ItemsElementName = new ItemsChoiceType77[] { 
                ItemsChoiceType77.PageWidth,
                ItemsChoiceType77.PageHeight,
                ItemsChoiceType77.LeftMargin,
                ItemsChoiceType77.RightMargin,
                ItemsChoiceType77.TopMargin,
                ItemsChoiceType77.BottomMargin,
                ItemsChoiceType77.ColumnSpacing,
                ItemsChoiceType77.PageHeader,
                ItemsChoiceType77.PageFooter
            };

            return page;
        }

        /// <summary>
        /// Builds the page header. Its style always carries the header background colour, and its
        /// content textboxes are only added for non-form reports.
        /// </summary>
        private PageSectionType createPageHeader()
        {
            PageSectionType pageHeader = new PageSectionType();

            StyleType ph = new StyleType();
            ph.Items = new object[] { ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.BackgroundColor) };
            ph.ItemsElementName = new ItemsChoiceType4[] { ItemsChoiceType4.BackgroundColor };

            ReportItemsType pageHeaderItems = new ReportItemsType();
            string ffd;
            // A fully transparent background, with alpha 0, yields null, so the textboxes and runs
            // are given no background colour of their own. Any other colour is passed to them as
            // an HTML colour string.
            if (_generalReportRdlc.ReportSections.PageHeader.BackgroundColor.A == 0) ffd = null;
            else ffd = ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.BackgroundColor);

            List<TextRunType> org_caption_Ch = new List<TextRunType>();
            // The organization value is a text run appended after the "Organizace: " caption text.
            // The run uses the table detail font family, while its textbox uses the page header
            // font family.
            TextRunType tr1 = RDUtils.CreateTextRun("organizace_data", _generalReportRdlc.Organizace, "8pt", _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name.ToString(), ffd, ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.TextColor), FontStyle.Regular.ToString(), null);

            org_caption_Ch.Add(tr1);
            TextboxType org_caption = RDUtils.AddTexBoxType("organizace_caption", "Organizace: ", 0, 0, pageWidth, 5, "8pt", ffd, ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.TextColor), FontStyle.Regular.ToString(), null, _generalReportRdlc.ReportSections.PageHeader.Font.FontFamily.Name.ToString(), "Left", org_caption_Ch, 1);

            List<TextRunType> ic_caption_Ch = new List<TextRunType>();
            TextRunType tr2 = RDUtils.CreateTextRun("ico_caption", _generalReportRdlc.Ic, "8pt", _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name.ToString(), ffd, ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.TextColor), FontStyle.Regular.ToString(), null);
            ic_caption_Ch.Add(tr2);
            // This is built like the organization caption but with 5 instead of 0 as its first
            // numeric argument. Its value run is also named "ico_caption", the same as the
            // textbox.
            TextboxType ic_caption = RDUtils.AddTexBoxType("ico_caption", "IČ: ", 5, 0, pageWidth, 5, "8pt", ffd, ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.TextColor), FontStyle.Regular.ToString(), null, _generalReportRdlc.ReportSections.PageHeader.Font.FontFamily.Name.ToString(), "Left", ic_caption_Ch, 1);

            // The title spans the full header width and height and is centred. It uses the header
            // font's size in points, with a dot as decimal separator, and the header font's style
            // name.
            TextboxType nadpis = RDUtils.AddTexBoxType("nadpis", _generalReportRdlc.ReportSections.PageHeader.Nadpis, 0, 0, pageWidth, _generalReportRdlc.ReportSections.PageHeader.Height, _generalReportRdlc.ReportSections.PageHeader.Font.SizeInPoints.ToString().Replace(",", ".") + "pt", ffd, ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.TextColor), _generalReportRdlc.ReportSections.PageHeader.Font.Style.ToString(), null, _generalReportRdlc.ReportSections.PageHeader.Font.FontFamily.Name.ToString(), "Center", 1);

            // The leading "=" makes this an RDL expression, evaluated at render time. It prints
            // the current date followed by the time in parentheses.
            TextboxType printDateTime = RDUtils.AddTexBoxType("printDateTime", "=DateValue(Now())+ \" (\"+TimeValue(Now())+\")\"", 0, 0, pageWidth, 5, "8pt", ffd, ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.TextColor), FontStyle.Regular.ToString(), null, _generalReportRdlc.ReportSections.PageHeader.Font.FontFamily.Name.ToString(), "Right", 1);



            List<TextboxType> pageHeaderItemsCh = new List<TextboxType>();
            // Form reports add nothing here, so their header keeps only its height, print flags
            // and style. For other reports, the title is always added and the other three items
            // depend on their visibility flags.
            if (!_generalReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.GeneralForm))
                if (_generalReportRdlc.OrganizaceVisibleOnReport)
                    pageHeaderItemsCh.Add(org_caption);//organizace
            if (!_generalReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.GeneralForm))
                pageHeaderItemsCh.Add(nadpis);
            if (!_generalReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.GeneralForm))
                if (_generalReportRdlc.DateOfPrintVisibleOnReport)
                    pageHeaderItemsCh.Add(printDateTime);//date time
            if (!_generalReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.GeneralForm))
                if (_generalReportRdlc.ICVisibleOnReport)
                    pageHeaderItemsCh.Add(ic_caption);//ICO
            pageHeaderItems.Items = pageHeaderItemsCh.ToArray();

            // The ReportItems element is emitted only when there is at least one textbox. Both
            // branches print the header on the first and last pages.
            if (pageHeaderItemsCh.Count > 0)
            {
                pageHeader.Items = new object[] {
                    _generalReportRdlc.ReportSections.PageHeader.Height.ToString() + "mm",
                    true,
                    true,
                    ph,
                    pageHeaderItems
                };
                pageHeader.ItemsElementName = new ItemsChoiceType76[] {
                                                ItemsChoiceType76.Height,
                                                ItemsChoiceType76.PrintOnFirstPage,
                                                ItemsChoiceType76.PrintOnLastPage,
                                                ItemsChoiceType76.Style,
                                                ItemsChoiceType76.ReportItems
                 };
            }
            else
            {
                pageHeader.Items = new object[] {
                    _generalReportRdlc.ReportSections.PageHeader.Height.ToString() + "mm",
                    true,
                    true,
                    ph
                };
                pageHeader.ItemsElementName = new ItemsChoiceType76[] {
                                                ItemsChoiceType76.Height,
                                                ItemsChoiceType76.PrintOnFirstPage,
                                                ItemsChoiceType76.PrintOnLastPage,
                                                ItemsChoiceType76.Style
                 };
            }
            return pageHeader;
        }

        /// <summary>
        /// Builds the page footer. It carries the report name, the optional organization purpose
        /// and a page counter, and it has the same layout as the header: style always, content only
        /// for non-form reports.
        /// </summary>
        private PageSectionType createPageFooter()
        {
            PageSectionType pageFooter = new PageSectionType();

            string defaultBackgroundColor;
            if (_generalReportRdlc.ReportSections.PageHeader.BackgroundColor.A == 0) defaultBackgroundColor = null;
            else defaultBackgroundColor = ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor);


            // The footer style always carries the footer background colour as an HTML string,
            // separately from the per-textbox background chosen above.
            StyleType pf = new StyleType();
            pf.Items = new object[] { ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor) };
            pf.ItemsElementName = new ItemsChoiceType4[] { ItemsChoiceType4.BackgroundColor };


            ReportItemsType pageFooterItems = new ReportItemsType();

            // The report name fills the full footer width and height and is left aligned.
            TextboxType jmenoSestavy = RDUtils.AddTexBoxType("jmenoSestavy",
                                                            _generalReportRdlc.JmenoSestavy,
                                                            0, 0, pageWidth, _generalReportRdlc.ReportSections.PageFooter.Height, "8pt",
                                                            defaultBackgroundColor,
                                                            ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor),
                                                            FontStyle.Regular.ToString(),
                                                            null,
                                                            _generalReportRdlc.ReportSections.PageFooter.Font.FontFamily.Name.ToString(),
                                                            "Left",
                                                            1);

            // This starts as an empty textbox so the variable is always assigned. It is only
            // filled, and later only added, when the organization purpose is marked visible.
            TextboxType ucelVzniku = new TextboxType();
            if (_generalReportRdlc.UcelVznikuOrganizaceVisibleOnReport)
                ucelVzniku = RDUtils.AddTexBoxType("ucelVznikuOrganizace",
                                                                _generalReportRdlc.UcelVznikuOrganizace,
                                                                0, 0, pageWidth, _generalReportRdlc.ReportSections.PageFooter.Height, "8pt",
                                                                defaultBackgroundColor,
                                                                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor),
                                                                FontStyle.Regular.ToString(),
                                                                null,
                                                                _generalReportRdlc.ReportSections.PageFooter.Font.FontFamily.Name.ToString(),
                                                                "Center",
                                                                1);


            List<TextRunType> pageNumber_captionCh = new List<TextRunType>();
            // This render-time expression produces the current page and total page count, for
            // example "3/10" on the third of ten pages. It is appended to the "Strana: " caption
            // only for non-form reports.
            TextRunType tr1 = RDUtils.CreateTextRun("pageNumber_data", "=CStr(Globals!PageNumber)+\"/\"+CStr(Globals!TotalPages)", "8pt", _generalReportRdlc.ReportSections.PageFooter.Font.FontFamily.Name.ToString(), defaultBackgroundColor, ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor), FontStyle.Regular.ToString(), null);
            if (!_generalReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.GeneralForm))
                pageNumber_captionCh.Add(tr1);

            TextboxType pageNumber_caption = RDUtils.AddTexBoxType("pageNumber_caption", "Strana: ", 0, 0, pageWidth, _generalReportRdlc.ReportSections.PageFooter.Height, "8pt",
                                                                defaultBackgroundColor,
                                                                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor),
                                                                FontStyle.Regular.ToString(),
                                                                null,
                                                                _generalReportRdlc.ReportSections.PageFooter.Font.FontFamily.Name.ToString(),
                                                                "Right",
                                                                pageNumber_captionCh,
                                                                1);






            // The name and the page counter are always added for non-form reports, and the
            // organization purpose only when its flag is set. Form reports get no footer content.
            List<TextboxType> pageFooterItemsCh = new List<TextboxType>();
            if (!_generalReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.GeneralForm))
                pageFooterItemsCh.Add(jmenoSestavy);
            if (!_generalReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.GeneralForm))
                if (_generalReportRdlc.UcelVznikuOrganizaceVisibleOnReport)
                    pageFooterItemsCh.Add(ucelVzniku);
            if (!_generalReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.GeneralForm))
                pageFooterItemsCh.Add(pageNumber_caption);

            pageFooterItems.Items = pageFooterItemsCh.ToArray();

            // As with the header, ReportItems is emitted only when some textbox was added.
            // Otherwise the footer keeps its height, print flags and style.
            if (pageFooterItemsCh.Count > 0)
            {
                pageFooter.Items = new object[] {
                    _generalReportRdlc.ReportSections.PageFooter.Height.ToString() + "mm",
                    true,
                    true,
                    pf,
                    pageFooterItems
                };
                pageFooter.ItemsElementName = new ItemsChoiceType76[] {
                                                ItemsChoiceType76.Height,
                                                ItemsChoiceType76.PrintOnFirstPage,
                                                ItemsChoiceType76.PrintOnLastPage,
                                                ItemsChoiceType76.Style,
                                                ItemsChoiceType76.ReportItems
                 };
            }
            else
            {
                pageFooter.Items = new object[] {
                                                                                    _generalReportRdlc.ReportSections.PageFooter.Height.ToString() + "mm",
                                                                                     true,
                                                                                     true,
                                                                                     pf
                    };
                pageFooter.ItemsElementName = new ItemsChoiceType76[] {
                                                                                          ItemsChoiceType76.Height,
                                                                                          ItemsChoiceType76.PrintOnFirstPage,
                                                                                          ItemsChoiceType76.PrintOnLastPage,
                                                                                          ItemsChoiceType76.Style
                     };
            }
            return pageFooter;

        }

        /// <summary>
        /// Serializes a grid or tree report definition into the given stream. The stream is left
        /// positioned after the written XML, so a caller that reads it back must rewind it first.
        /// </summary>
        public void CreateTemplateReportGrid(Stream stream)
        {
            // Any type other than tree is forced to grid, and this changes the shared definition
            // itself. It must happen before building, because createFields, createBody and the
            // header and footer builders all branch on TypeOfReport.
            if (!(_generalReportRdlc.TypeOfReport == GeneralReportRdlc.ReportTypeEnum.GeneralTree))
                _generalReportRdlc.TypeOfReport = GeneralReportRdlc.ReportTypeEnum.GeneralGrid;
            // XmlSerializer writes the Report graph by following the parallel Items and
            // ItemsElementName arrays built above.
            XmlSerializer x = new XmlSerializer(typeof(Report));
            Report RdlGrid = createReportGrid();
            x.Serialize(stream, RdlGrid);

            if (System.Environment.UserDomainName == "DEVDOMAIN" && System.Environment.UserName == "devuser")
            {
                if (_generalReportRdlc.TypeOfReport == GeneralReportRdlc.ReportTypeEnum.GeneralTree)
                    File.WriteAllBytes(@"C:\Users\devuser\Desktop\test_tree.rdlc", ((MemoryStream)stream).ToArray());
                else if (_generalReportRdlc.TypeOfReport == GeneralReportRdlc.ReportTypeEnum.GeneralGrid)
                    File.WriteAllBytes(@"C:\Users\devuser\Desktop\test_grid.rdlc", ((MemoryStream)stream).ToArray());
                else
                    File.WriteAllBytes(@"C:\Users\devuser\Desktop\test.rdlc", ((MemoryStream)stream).ToArray());

            }
        }

        /// <summary>
        /// Serializes a form report definition into the given stream. It first sets the shared
        /// definition's type to form, which makes every type check in the builders take its form
        /// branch.
        /// </summary>
        public void CreateTemplateReportForm(Stream stream)
        {
            _generalReportRdlc.TypeOfReport = GeneralReportRdlc.ReportTypeEnum.GeneralForm;
            XmlSerializer x = new XmlSerializer(typeof(Report));
            Report RdlForm = createReportForm();
            x.Serialize(stream, RdlForm);

            if (System.Environment.UserDomainName == "DEVDOMAIN" && System.Environment.UserName == "devuser")
            {
                File.WriteAllBytes(@"C:\Users\devuser\Desktop\test_form.rdlc", ((MemoryStream)stream).ToArray());
            }

        }
    }
}
