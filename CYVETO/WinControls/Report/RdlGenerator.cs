/*
 * Builds a complete RDL 2008 report definition as an object graph of the Rdl2008 serializer
 * classes and writes it as XML into a caller's stream. A public CreateTemplate method first sets
 * the layout flags on the shared GeneralReportRdlc settings object. A private builder then fills
 * fields with the paper size, margins and usable page width. Only after that does it assemble the
 * data source, body, dataset and page parts, which read those fields. The body's single tablix
 * comes from TablixRdlGenerator, while the page header and footer are built here from textboxes
 * whose text runs carry colours, fonts and RDL expressions; every Items array is paired by index
 * with an ItemsElementName array that tells XmlSerializer which element each item becomes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;



using Rdl2008;
using CYVETO.MileRio.RDReports;
using CYVETO.MileRio.Interfaces.Reports;

namespace CYVETO.WinControls.Report
{
    /// <summary>
    /// Keeps per-build layout state in fields, so an instance builds one report at a time; none of
    /// these fields is reset between calls on the same instance.
    /// </summary>
    internal class RdlGenerator : IRdlGenerator
    {
        /// <summary>
        /// Value written into the report's Width element with a pt suffix. The grid builder adds
        /// visible column widths onto whatever this already holds. The form builder emits it
        /// unchanged, which is 0 on a new instance.
        /// </summary>
        private int tableWidth = 0;

        /// <summary>
        /// Settings source for every part of the report. It is dereferenced without checks, so it
        /// must be assigned through GeneralReportRdlc before either CreateTemplate method runs.
        /// </summary>
        private Sestavy.GeneralReportRdlc _generalReportRdlc;

        /// <summary>
        /// Paper width and height, written into the Page element with a cm suffix. They keep their
        /// previous values (0 on a new instance) when the paper size is neither A3 nor A4.
        /// </summary>
        private double reportWidth;
        private double reportHeight;
        /// <summary>
        /// Margins copied from RdlcConstant on every build and written to the Page element in cm.
        /// </summary>
        private double reportLeftMargin;
        private double reportRightMargin;
        private double reportTopMargin;
        private double reportBottomMargin;
        /// <summary>
        /// Printable width in mm: the paper width minus the left and right margins, in cm, times
        /// 10. Every header and footer textbox uses it as its width.
        /// </summary>
        private double pageWidth;

        #region VlastnostiGetSet
        /// <summary>
        /// Assigning this is how the generator gets its input; the CreateTemplate methods also
        /// write the IsForm, IsGrid and IsTree flags back into this same object.
        /// </summary>
        public Sestavy.GeneralReportRdlc GeneralReportRdlc
        {
            set { _generalReportRdlc = value; }
            get { return _generalReportRdlc; }
        }

        private DataSet _reportSource;
        /// <summary>
        /// Both builders overwrite this from GeneralReportRdlc.ReportSource before use, so a value
        /// set here from outside is replaced. Its DataSetName names the data source, the dataset
        /// and the query alike.
        /// </summary>
        public DataSet reportSource
        {
            get { return _reportSource; }
            set { _reportSource = value; }
        }

        #endregion

        /// <summary>
        /// Builds the report for the form layout. Unlike createReportGrid it does not compute
        /// tableWidth, so the Width element carries the field's current value.
        /// </summary>
        private Rdl2008.Report createReportForm()
        {
            // Must run before the Items array below, because createDataSource, createDataSet and
            // createQuery read reportSource.DataSetName; a null ReportSource makes them throw
            // NullReferenceException.
            reportSource = _generalReportRdlc.ReportSource; 

            #region papper

            // Orientation decides which pair of RdlcConstant values is used; A3 and A4 are the
            // only sizes handled.
            if (_generalReportRdlc.ReportPaperOrientation.Equals(CYVETO.MileRio.ReportUtility.ReportPaperOrientations.Landscape))
            {
                switch (_generalReportRdlc.ReportPaperSize)
                {
                    case Sestavy.GeneralReportRdlc.PaperSize.A3:
                        reportWidth = RdlcConstant.ReportWidthLandscapeA3;
                        reportHeight = RdlcConstant.ReportHeightLandscapeA3;
                        break;
                    case Sestavy.GeneralReportRdlc.PaperSize.A4:
                        reportWidth = RdlcConstant.ReportWidthLandscapeA4;
                        reportHeight = RdlcConstant.ReportHeightLandscapeA4;
                        break;
                    // Any other paper size leaves reportWidth and reportHeight as they were.
                    default:
                        break;
                }
            }
            else
            {
                // The portrait branch sets the same two fields from the portrait constants.
                switch (_generalReportRdlc.ReportPaperSize)
                {
                    case Sestavy.GeneralReportRdlc.PaperSize.A3:
                        reportHeight = RdlcConstant.ReportHeightPortraitA3;
                        reportWidth = RdlcConstant.ReportWidthPortraitA3;
                        break;
                    case Sestavy.GeneralReportRdlc.PaperSize.A4:
                        reportHeight = RdlcConstant.ReportHeightPortraitA4;
                        reportWidth = RdlcConstant.ReportWidthPortraitA4;
                        break;
                    default:
                        break;
                }
            }

            #endregion
            
            // Margins are the same whatever the paper size and orientation.
            reportLeftMargin = RdlcConstant.ReportLeftMargin;
            reportRightMargin = RdlcConstant.ReportRightMargin;
            reportTopMargin = RdlcConstant.ReportTopMargin;
            reportBottomMargin = RdlcConstant.ReportBottomMargin;
            
            // Example: with a paper width of 21 and margins of 1 and 1, (21 − 1 − 1) × 10 = 190,
            // so each header and footer textbox gets Width "190mm".
            pageWidth = (reportWidth - reportLeftMargin - reportRightMargin)*10;

            // The create calls run in array order while this initializer is evaluated, so
            // everything they read (reportSource, paper size, margins, pageWidth) must already be
            // set above. The seven items pair by index with the seven ItemsElementName values; for
            // example, tableWidth + "pt" becomes Width and true becomes
            // ConsumeContainerWhitespace.
            Rdl2008.Report rdl = new Rdl2008.Report
            {
                Items = new object[]
                {
                    //nastaveni zdroje dat pro XML soubor
                    createDataSources(),
                    //tvorba zahlavi a telo reportu
                    createBody(),
                    //nastaveni datove source
                    createDataSets(),
                    //nastaveni stranky export v zahlavi apod.
                    createPage(),
                    
                    //sirka tabulky
                    tableWidth + "pt",
                    //ConsumeContainerWhitespace = true
                    true,
                    //language = "cs-CZ"
                    "cs-CZ"
                },

                ItemsElementName = new[]
                {
                    ItemsChoiceType80.DataSources,
                    ItemsChoiceType80.Body,
                    ItemsChoiceType80.DataSets,
                    ItemsChoiceType80.Page,
                    ItemsChoiceType80.Width,
                    ItemsChoiceType80.ConsumeContainerWhitespace,
                    ItemsChoiceType80.Language
                    
                }
            };
            return rdl;
        }
        /// <summary>
        /// Builds the report for the grid layout. It repeats the paper and margin setup of
        /// createReportForm and also derives tableWidth from the visible columns.
        /// </summary>
        private Rdl2008.Report createReportGrid()
        {
            reportSource = _generalReportRdlc.ReportSource;

            #region papper
            // Same orientation and size selection as in createReportForm; sizes other than A3 and
            // A4 keep the previous width and height.
            if (_generalReportRdlc.ReportPaperOrientation.Equals(CYVETO.MileRio.ReportUtility.ReportPaperOrientations.Landscape))
            {
                switch (_generalReportRdlc.ReportPaperSize)
                {
                    case Sestavy.GeneralReportRdlc.PaperSize.A3:
                        reportWidth = RdlcConstant.ReportWidthLandscapeA3;
                        reportHeight = RdlcConstant.ReportHeightLandscapeA3;
                        break;
                    case Sestavy.GeneralReportRdlc.PaperSize.A4:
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
                    case Sestavy.GeneralReportRdlc.PaperSize.A3:
                        reportHeight = RdlcConstant.ReportHeightPortraitA3;
                        reportWidth = RdlcConstant.ReportWidthPortraitA3;
                        break;
                    case Sestavy.GeneralReportRdlc.PaperSize.A4:
                        reportHeight = RdlcConstant.ReportHeightPortraitA4;
                        reportWidth = RdlcConstant.ReportWidthPortraitA4;
                        break;
                    default:
                        break;
                }
            }
            #endregion
            
            reportLeftMargin = RdlcConstant.ReportLeftMargin;
            reportRightMargin = RdlcConstant.ReportRightMargin;
            reportTopMargin = RdlcConstant.ReportTopMargin;
            reportBottomMargin = RdlcConstant.ReportBottomMargin;
                       
            // Same cm-to-mm conversion of the printable width as in createReportForm.
            pageWidth = (reportWidth - reportLeftMargin - reportRightMargin) * 10;

            // CreateTemplateReportGrid sets IsTree to false just before calling this, so on that
            // path this branch is always taken and the fixed 500 is never reached.
            if (!_generalReportRdlc.IsTree)
            {
                // Keys also present in ReportGroupDefinition add nothing to the width, although
                // createFields still declares every key as a field.
                foreach (string key in _generalReportRdlc.ReportColumnDefinition.Keys)
                {
                    //to se nesmi vkladat do reportu jako pole

                    if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(key))
                    {
                        // Only columns that are shown and not hidden by shrinking count. Example:
                        // widths 40 (shown), 60 (ShowInReport false) and a group key of 30 add 40
                        // in total, so on a new instance Width becomes "40pt".
                        if (_generalReportRdlc.ReportColumnDefinition[key].ShowInReport && !_generalReportRdlc.ReportColumnDefinition[key].HideByShrinkReport)
                            tableWidth += _generalReportRdlc.ReportColumnDefinition[key].Width;
                    }
                }

            }
            else
                tableWidth = 500;

            // Same seven-part report and element-name pairing as in createReportForm, now using
            // the width summed above.
            Rdl2008.Report rdl = new Rdl2008.Report
            {
                Items = new object[]
                {
                    //nastaveni zdroje dat pro XML soubor
                    createDataSources(),
                    //tvorba zahlavi a telo reportu
                    createBody(),
                    //nastaveni datove source
                    createDataSets(),
                    //nastaveni stranky export v zahlavi apod.
                    createPage(),
                    
                    //sirka tabulky
                    tableWidth + "pt",
                    //ConsumeContainerWhitespace = true
                    true,
                    //language = "cs-CZ"
                    "cs-CZ"
                },

                ItemsElementName = new[]
                {
                    ItemsChoiceType80.DataSources,
                    ItemsChoiceType80.Body,
                    ItemsChoiceType80.DataSets,
                    ItemsChoiceType80.Page,
                    ItemsChoiceType80.Width,
                    ItemsChoiceType80.ConsumeContainerWhitespace,
                    ItemsChoiceType80.Language
                    
                }
            };

            return rdl;
        }

        #region vytvareni tela sestavy (zdroj dat, source, stranka)

        /// <summary>
        /// Wraps the single data source. Its name matches the dataset name and the query's
        /// DataSourceName, which is what links the three together in the RDL.
        /// </summary>
        private DataSourcesType createDataSources()
        {
            DataSourcesType dataSources = new DataSourcesType
                                              {
                                                  DataSource = new[] { createDataSource() }
                                              };
            return dataSources;
        }

        /// <summary>
        /// The source takes its name from the DataSet. Its Items hold only the connection
        /// properties, with no element-name array beside them.
        /// </summary>
        private DataSourceType createDataSource()
        {
            DataSourceType dataSource = new DataSourceType
                                            {
                                                Name = reportSource.DataSetName,

                                                Items = new object[]
                                                            {
                                                                createConnectionProperties()
                                                            }
                                            };
            return dataSource;
        }
        /// <summary>
        /// Connection settings are an empty connect string, the "SQL" data provider and integrated
        /// security set to true. They pair by index with ConnectString, DataProvider and
        /// IntegratedSecurity.
        /// </summary>
        private ConnectionPropertiesType createConnectionProperties()
        {
            ConnectionPropertiesType connectionProperties = new ConnectionPropertiesType
                                                                {
                                                                    Items = new object[]
                                                                                {
                                                                                    "",
                                                                                    "SQL",
                                                                                    true
                                                                                },

                                                                    ItemsElementName = new[]
                                                                                           {
                                                                                               ItemsChoiceType.ConnectString,
                                                                                               ItemsChoiceType.DataProvider,
                                                                                               ItemsChoiceType.IntegratedSecurity
                                                                                           }
                                                                };
            return connectionProperties;
        }

        /// <summary>
        /// Declares the one dataset the tablix reads, combining a query with the field list.
        /// </summary>
        private DataSetsType createDataSets()
        {
            DataSetsType dataSets = new DataSetsType
                                        {
                                            DataSet = new[] { createDataSet() }
                                        };

            return dataSets;
        }

        /// <summary>
        /// Uses the same DataSetName as the data source, so the query inside it can refer back to
        /// that source by name.
        /// </summary>
        private DataSetType createDataSet()
        {
            DataSetType dataSet = new DataSetType
                                      {
                                          Name = reportSource.DataSetName,

                                          Items = new object[]
                                                      {
                                                          createQuery(),
                                                          createFields()
                                                      }
                                      };
            return dataSet;
        }

        /// <summary>
        /// Points the query at the data source by name (DataSourceName = DataSetName), with Text as
        /// the command type and an empty command text; the three values pair with the three names
        /// below.
        /// </summary>
        private QueryType createQuery()
        {
            QueryType query = new QueryType
                                  {
                                      Items = new object[]
                                                  {
                                                      reportSource.DataSetName,
                                                      QueryTypeCommandType.Text,
                                                      ""
                                                  },

                                      ItemsElementName = new[]
                                                             {
                                                                 ItemsChoiceType1.DataSourceName,
                                                                 ItemsChoiceType1.CommandType,
                                                                 ItemsChoiceType1.CommandText
                                                             }
                                  };
            return query;
        }

        /// <summary>
        /// Declares one RDL field per ReportColumnDefinition key, in the order Keys enumerates
        /// them, whether or not the column is shown or is a group key. No columns gives an empty
        /// Field array.
        /// </summary>
        private FieldsType createFields()
        {
            FieldsType fields = new FieldsType();
            int i = 0;
            // Sized to the key count up front; the loop visits each key once, so every slot is
            // filled.
            fields.Field = new FieldType[_generalReportRdlc.ReportColumnDefinition.Keys.Count];
            //cyklus pro sloupce v tabulce i pro jejich skupiny

            foreach (string key in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                fields.Field[i] = createField(key);
                ++i;
            }

            return fields;
        }

        /// <summary>
        /// The field name and the data field are both the column key. A column keyed "Amount" is
        /// therefore reachable in expressions as Fields!Amount.Value and reads the source column of
        /// the same name.
        /// </summary>
        private FieldType createField(String fieldName)
        {
            FieldType field = new FieldType()
                                  {
                                      Name = fieldName,
                                      Items = new object[]
                                                  {
                                                      fieldName
                                                  }
                                  };
            return field;
        }

        #endregion
        
        #region tvorba zahlavi, tela, files reportu

        /// <summary>
        /// Body height is the sum of the TableHeader, TableDetail and TableFooter section heights
        /// in mm; for example, 6 + 5 + 6 gives "17mm". The only report item in the body is the
        /// tablix.
        /// </summary>
        private BodyType createBody()
        {
            BodyType body = new BodyType
                                {
                                    Items = new object[]
                                                {
                                                    /*vyska tabulky*/
                                                    Convert.ToString(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.TableHeader).Height +
                                                        ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.TableDetail).Height +
                                                        ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.TableFooter).Height)
                                                     + "mm",
                                                    createReportItems()
                                                }
                                };
            return body;
        }




        /// <summary>
        /// Delegates the tablix to TablixRdlGenerator and chooses form or grid by IsForm, a flag
        /// the CreateTemplate methods set just before building.
        /// </summary>
        private ReportItemsType createReportItems()
        {
            ReportItemsType reportItems = new ReportItemsType();
            TablixRdlGenerator tablixRdlGenerator = new TablixRdlGenerator();
            
           if(_generalReportRdlc.IsForm)
            {                
                reportItems.Items = new object[] { tablixRdlGenerator.CreateTablixForm(_generalReportRdlc)};            
            }
            else
            {
                reportItems.Items = new object[] { tablixRdlGenerator.CreateTablixGrid(_generalReportRdlc) };
            }

            return reportItems;
        }
        #endregion

        #region tvorba zahlavi patu stranky

        /// <summary>
        /// Page size and margins come from the fields filled by the calling builder, so this must
        /// run after that setup. Decimal commas produced by a culture such as cs-CZ are turned into
        /// dots; for example, 29.7 printed as "29,7" becomes "29.7cm".
        /// </summary>
        private PageType createPage()
        {
            // The nine values pair by index with the ItemsElementName list below, so reordering
            // one list without the other puts a value under a different element. The literal
            // "1.00cm" is the ColumnSpacing.
            PageType page = new PageType
                                {
                                    Items = new object[]
                                                {
                                                    //sirka papiru
                                                    reportWidth.ToString().Replace(",", ".") + "cm",
                                                    //vyska papiru 
                                                    reportHeight.ToString().Replace(",", ".") + "cm",
                                                    //pravy okraj
                                                    reportRightMargin.ToString().Replace(",", ".") +"cm",
                                                    //levy okraj
                                                    reportLeftMargin.ToString().Replace(",", ".")+"cm",
                                                    //horni okraj
                                                    reportTopMargin.ToString().Replace(",", ".")+"cm",
                                                    //dolni okraj
                                                    reportBottomMargin.ToString().Replace(",", ".")+"cm",
                                                    "1.00cm",
                                                    //zahlavi a paticka helper pozdeji vykreslena
                                                    createPageHeader(),
                                                    createPageFooter()
                                                },

                                    ItemsElementName = new[]
                                                           {
                                                               ItemsChoiceType77.PageWidth,
                                                               ItemsChoiceType77.PageHeight,
                                                               ItemsChoiceType77.LeftMargin,
                                                               ItemsChoiceType77.RightMargin,
                                                               ItemsChoiceType77.TopMargin,
                                                               ItemsChoiceType77.BottomMargin,
                                                               ItemsChoiceType77.ColumnSpacing,
                                                               ItemsChoiceType77.PageHeader,
                                                               ItemsChoiceType77.PageFooter
                                                           }
                                };
            return page;
        }




        /// <summary>
        /// Builds the page header from absolutely placed textboxes: an optional organization line,
        /// the title, an optional print date and an optional IČ line. The section prints on every
        /// page, including the first and the last.
        /// </summary>
        private PageSectionType createPageHeader()
        {
            PageSectionType pageHeader = new PageSectionType();
            
            // The header's background is an HTML colour string from ColorTranslator.ToHtml, such
            // as "#C0C0C0" or a named colour like "White".
            StyleType style = new StyleType
                {
                    Items = new object[] { ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).BackgroundColor) },
                    ItemsElementName = new[] { ItemsChoiceType4.BackgroundColor }
                };

            ReportItemsType reportItems = new ReportItemsType();

            List<TextRunType> textRunTypesOrganizace = new List<TextRunType>();
            // The organization name is a separate run so it can follow the "Organizace: " caption
            // inside the same paragraph. Its font family comes from the TableDetail section, while
            // the caption uses the PageHeader font.
            TextRunType textRunOrganizace = CreateTextRun("organizace_data", _generalReportRdlc.Organizace, "8pt", ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.TableDetail).Font.FontFamily.Name.ToString(), ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).BackgroundColor), ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).TextColor), FontStyle.Regular.ToString(), ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).Borders);
            textRunTypesOrganizace.Add(textRunOrganizace);

            // Placed at top 0 and left 0, pageWidth wide and 5 mm tall, aligned left. It shares
            // its row with the date, which is aligned right, so only alignment keeps the two
            // apart.
            TextboxType textOrganizace = addTexBoxType("organizace_caption", "Organizace: ", 0, 0, pageWidth, 5, "8pt", ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).BackgroundColor), ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).TextColor), FontStyle.Regular.ToString(), ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).Borders, ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).Font.FontFamily.Name.ToString(), "Left", textRunTypesOrganizace);

            List<TextRunType> textRunTypesIco = new List<TextRunType>();
            // The IČ value run is appended after the "IČ: " caption, just like the organization
            // run.
            TextRunType textRunIco = CreateTextRun("ico_caption", _generalReportRdlc.Ic, "8pt", ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.TableDetail).Font.FontFamily.Name.ToString(), ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).BackgroundColor), ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).TextColor), FontStyle.Regular.ToString(), ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).Borders);
            textRunTypesIco.Add(textRunIco);

            // Top is 5 mm, one row below the organization and date row.
            TextboxType textIco = addTexBoxType("ico_caption", "IČ: ", 5, 0, pageWidth, 5, "8pt", ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).BackgroundColor), ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).TextColor), FontStyle.Regular.ToString(), ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).Borders, ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).Font.FontFamily.Name.ToString(), "Left", textRunTypesIco);

            // The title spans the full header height and width and is centred. Its font size comes
            // from SizeInPoints with a dot decimal, so 14.25 gives "14.25pt", and its Font.Style
            // string decides bold and italic.
            TextboxType hlavicka = addTexBoxType("nadpis", _generalReportRdlc.ReportSections.PageHeader.Nadpis, 0, 0, pageWidth, ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).Height, ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).Font.SizeInPoints.ToString().Replace(",", ".") + "pt", ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).BackgroundColor), ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).TextColor), ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).Font.Style.ToString(), ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).Borders, ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).Font.FontFamily.Name.ToString(), "Center");
            // The value starts with "=", so the renderer evaluates it as an expression that yields
            // the current date followed by the time in parentheses.
            TextboxType datum = addTexBoxType("printDateTime", "=DateValue(Now())+ \" (\"+TimeValue(Now())+\")\"", 0, 0, pageWidth, 5, "8pt", ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).BackgroundColor), ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).TextColor), FontStyle.Regular.ToString(), ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).Borders, ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).Font.FontFamily.Name.ToString(), "Right");

            // Only the optional textboxes whose flags are set go into the list, and the list order
            // becomes the element order in ReportItems.
            List<TextboxType> textboxes = new List<TextboxType>();
            if (_generalReportRdlc.OrganizaceVisibleOnReport)
                textboxes.Add(textOrganizace);
            // The title is the one header textbox added unconditionally.
            textboxes.Add(hlavicka);
            if (_generalReportRdlc.DateOfPrintVisibleOnReport)
                textboxes.Add(datum);
            if (_generalReportRdlc.ICVisibleOnReport)
                textboxes.Add(textIco);

            reportItems.Items = textboxes.ToArray();
            // Height in mm is taken from the section, PrintOnFirstPage and PrintOnLastPage are
            // both true, then come the style and the items; they pair by index with the names
            // below.
            pageHeader.Items = new object[]
                                   {
                                       
                                       ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageHeader).Height.ToString() + "mm",
                                       true,
                                       true,
                                       style,
                                       reportItems
                                   };
            pageHeader.ItemsElementName = new[]
                                              {
                                                  ItemsChoiceType76.Height,
                                                  ItemsChoiceType76.PrintOnFirstPage,
                                                  ItemsChoiceType76.PrintOnLastPage,
                                                  ItemsChoiceType76.Style,
                                                  ItemsChoiceType76.ReportItems
                                              };
                                              
            return pageHeader;
        }




        /// <summary>
        /// Builds the page footer: the report name on the left, an optional purpose text in the
        /// centre and the page counter on the right. Each spans the full footer height and
        /// pageWidth, so only alignment separates them.
        /// </summary>
        private PageSectionType createPageFooter()
        {
            PageSectionType pageFooter = new PageSectionType();
            
            // The footer background comes from the PageFooter section and is independent of the
            // header's.
            StyleType style = new StyleType
                {
                    Items = new object[]{ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).BackgroundColor) },
                    ItemsElementName = new[] { ItemsChoiceType4.BackgroundColor } 
                };

            ReportItemsType reportItems = new ReportItemsType();

            TextboxType legalni = addTexBoxType("jmenoSestavy", _generalReportRdlc.JmenoSestavy, 0, 0, pageWidth, ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).Height,
                                                "8pt", ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).BackgroundColor), ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).TextColor), FontStyle.Regular.ToString(), ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).Borders, ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).Font.FontFamily.Name.ToString(), "Left");
            // Starts as an empty textbox and is replaced only when the flag is set. The same flag
            // later decides whether it enters the footer, so the empty one is never emitted.
            TextboxType ucelVznikuOrganizace = new TextboxType();

            if (_generalReportRdlc.UcelVznikuOrganizaceVisibleOnReport)
            {
                ucelVznikuOrganizace = addTexBoxType("ucelVznikuOrganizace", _generalReportRdlc.UcelVznikuOrganizace, 0, 0, pageWidth, ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).Height,
                                                "8pt", ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).BackgroundColor), ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).TextColor), FontStyle.Regular.ToString(), ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).Borders, ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).Font.FontFamily.Name.ToString(), "Center");
            }


            List<TextRunType> textRunTypes = new List<TextRunType>();
            // Expression yielding "current/total", for example "3/10" on the third of ten pages.
            // It becomes a run after the "Strana: " caption.
            TextRunType textPage = CreateTextRun("pageNumber_data", "=CStr(Globals!PageNumber)+\"/\"+CStr(Globals!TotalPages)", "8pt", ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).Font.FontFamily.Name.ToString(), ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).BackgroundColor), ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).TextColor), FontStyle.Regular.ToString(), ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).Borders);
            textRunTypes.Add(textPage);

            TextboxType pageNumber = addTexBoxType("pageNumber_caption", "Strana: ", 0, 0, pageWidth, ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).Height, "8pt", ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).BackgroundColor), ColorTranslator.ToHtml(((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).TextColor), FontStyle.Regular.ToString(), ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).Borders, ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).Font.FontFamily.Name.ToString(), "Right", textRunTypes);

            // The list order fixes the element order in ReportItems: name, optional purpose text,
            // page number.
            List<TextboxType> textboxes = new List<TextboxType>();
            textboxes.Add(legalni);
            if (_generalReportRdlc.UcelVznikuOrganizaceVisibleOnReport)
                textboxes.Add(ucelVznikuOrganizace);
            textboxes.Add(pageNumber);

            reportItems.Items = textboxes.ToArray();
            
            pageFooter.Items = new object[]
                                   {
                                       
                                       ((Sestavy.GeneralReportRdlc.Section)_generalReportRdlc.ReportSections.PageFooter).Height.ToString() + "mm",
                                       true,
                                       true,
                                       style,
                                       reportItems
                                   };
            // Same five-name pairing as the header section: Height, PrintOnFirstPage,
            // PrintOnLastPage, Style and ReportItems.
            pageFooter.ItemsElementName = new[]
                                              {
                                                  ItemsChoiceType76.Height,
                                                  ItemsChoiceType76.PrintOnFirstPage,
                                                  ItemsChoiceType76.PrintOnLastPage,
                                                  ItemsChoiceType76.Style,
                                                  ItemsChoiceType76.ReportItems
                                              };
            return pageFooter;
        }

        /// <summary>
        /// Builds a standalone text run the same way addTexBoxType builds its first run, for use as
        /// an extra run appended after a caption. Style values and their element names are kept in
        /// two parallel lists so the XmlSerializer pairing stays aligned.
        /// </summary>
        public static TextRunType CreateTextRun(string name, string expression, string fontSize, string fontFamily, string backgroundColor, string textColor, string fontWeight, Sestavy.GeneralReportRdlc.Borders _borders)
        {
            TextRunType textRun = new TextRunType();
            StyleType style = new StyleType();

            List<object> list = new List<object>();
            List<ItemsChoiceType4> listItemsChoiceType = new List<ItemsChoiceType4>();
            list.AddRange((new object[] { backgroundColor, textColor, fontSize, fontFamily }));
            listItemsChoiceType.AddRange((new ItemsChoiceType4[] { ItemsChoiceType4.BackgroundColor, ItemsChoiceType4.Color, ItemsChoiceType4.FontSize, ItemsChoiceType4.FontFamily}));
            // After splitting on '|', each part is matched by case-insensitive substring.
            // FontStyle.Regular.ToString() gives "Regular" and adds nothing. A FontStyle of Bold
            // and Italic prints as "Bold, Italic" and adds both Italic (as FontStyle) and Bold (as
            // FontWeight).
            string[] fontWeights = fontWeight.Split('|');
            foreach (string fa in fontWeights)
            {
                if (fa.ToLower().IndexOf("italic") > -1)
                {
                    list.Add("Italic");
                    listItemsChoiceType.Add(ItemsChoiceType4.FontStyle);
                }
                if (fa.ToLower().IndexOf("bold") > -1)
                {
                    list.Add("Bold");
                    listItemsChoiceType.Add(ItemsChoiceType4.FontWeight);
                }
            }
            
            style.Items = list.ToArray();
            style.ItemsElementName = listItemsChoiceType.ToArray();

            // The value is typed as String with EvaluationMode Auto, so text beginning with "=" is
            // read as an expression and anything else as literal text.
            LocIDStringWithDataTypeAttribute iLocName = new LocIDStringWithDataTypeAttribute();
            iLocName.DataType = StringWithDataTypeAttributeDataType.String;
            iLocName.DataTypeSpecified = true;
            iLocName.EvaluationMode = EvaluationModeType.Auto;
            iLocName.Value = expression;

            // Style comes before Value here to match the element-name array on the next line.
            textRun.Items = new object[] { style, iLocName };
            textRun.ItemsElementName = new ItemsChoiceType11[] { ItemsChoiceType11.Style, ItemsChoiceType11.Value };

            return textRun;
        }
        
        /// <summary>
        /// Overload for a textbox with a single run. It forwards an empty list, so no extra runs
        /// are appended.
        /// </summary>
        private TextboxType addTexBoxType(
            string name, string expression, double top, double left, double width, double height,
            string fontSize, string backgroundColor, string textColor, string fontWeight, Sestavy.GeneralReportRdlc.Borders _borders,
            string fontFamily, string textAlign)
        {
            return addTexBoxType(name, expression, top, left, width, height, fontSize, backgroundColor,
                textColor, fontWeight, _borders, fontFamily, textAlign, new List<TextRunType>());
        }

        /// <summary>
        /// Builds an absolutely positioned textbox with one paragraph. The first run holds
        /// expression, styled from the colour, size, family and weight arguments, and any runs in
        /// textRunTypeToAdd follow it, so a caption and its value render on one line.
        /// </summary>
        private TextboxType addTexBoxType(
            string name, string expression, double top, double left, double width, double height,
            string fontSize, string backgroundColor, string textColor, string fontWeight,
            Sestavy.GeneralReportRdlc.Borders _borders, string fontFamily, string textAlign, 
            List<TextRunType> textRunTypeToAdd)
        {
            TextboxType textBox = new TextboxType();
            StyleType styleTextBox = new StyleType();
            ParagraphsType paragraphs = new ParagraphsType();
            ParagraphType paragraphOrganizace = new ParagraphType();
            StyleType styleParagraph = new StyleType();
            TextRunsType textRunsOrganizace = new TextRunsType();

            // -------- run part -----
            TextRunType textRunOrganizace = new TextRunType();

            StyleType styleRunOrganizace = new StyleType();
            List<object> list = new List<object>();
            List<ItemsChoiceType4> listItemsChoiceType = new List<ItemsChoiceType4>();
            list.AddRange((new object[] { backgroundColor, textColor, fontSize, fontFamily }));
            listItemsChoiceType.AddRange((new ItemsChoiceType4[] { ItemsChoiceType4.BackgroundColor, ItemsChoiceType4.Color, ItemsChoiceType4.FontSize, ItemsChoiceType4.FontFamily  }));
            // Same weight matching as in CreateTextRun: each '|'-separated part containing
            // "italic" or "bold", in any case, adds Italic or Bold.
            string[] fontWeights = fontWeight.Split('|');
            foreach (string fa in fontWeights)
            {
                if (fa.ToLower().IndexOf("italic") > -1)
                {
                    list.Add("Italic");
                    listItemsChoiceType.Add(ItemsChoiceType4.FontStyle);
                }
                if (fa.ToLower().IndexOf("bold") > -1)
                {
                    list.Add("Bold");
                    listItemsChoiceType.Add(ItemsChoiceType4.FontWeight);
                }
            }
            styleRunOrganizace.Items = list.ToArray();
            styleRunOrganizace.ItemsElementName = listItemsChoiceType.ToArray();
            
            LocIDStringWithDataTypeAttribute iLocNameOrganizace = new LocIDStringWithDataTypeAttribute();
            iLocNameOrganizace.DataType = StringWithDataTypeAttributeDataType.String;
            iLocNameOrganizace.DataTypeSpecified = true;
            iLocNameOrganizace.EvaluationMode = EvaluationModeType.Auto;
            iLocNameOrganizace.Value = expression;

            textRunOrganizace.Items = new object[] { styleRunOrganizace, iLocNameOrganizace };
            textRunOrganizace.ItemsElementName = new ItemsChoiceType11[] { ItemsChoiceType11.Style, ItemsChoiceType11.Value };
            
            // -------- end run part -----

            // -------- supplier with paragraph part -----
            List<TextRunType> textRunTypeOrganizace = new List<TextRunType>();
            textRunTypeOrganizace.Add(textRunOrganizace);

            // Extra runs go after the caption run and keep their list order.
            if (textRunTypeToAdd.Count > 0)
            {
                textRunTypeOrganizace.AddRange(textRunTypeToAdd.ToArray());
            }

            textRunsOrganizace.TextRun = textRunTypeOrganizace.ToArray();

            // Alignment is set on the paragraph, not on the textbox; callers in this class pass
            // "Left", "Center" or "Right".
            styleParagraph.Items = new object[] { textAlign };
            styleParagraph.ItemsElementName = new ItemsChoiceType4[]{ItemsChoiceType4.TextAlign};

            // TextRuns and Style pair with the two ItemsChoiceType12 names that follow.
            paragraphOrganizace.Items = new object[]{
                textRunsOrganizace,
                styleParagraph
            };
            paragraphOrganizace.ItemsElementName = new ItemsChoiceType12[] {ItemsChoiceType12.TextRuns,
                                                                            ItemsChoiceType12.Style
            };

            // -------- end supplier with paragraph part -----

            paragraphs.Paragraph = new ParagraphType[] { paragraphOrganizace };

            // ------------ textBox part organizace -----
            styleTextBox.Items = new object[]{
                "Middle",
                RdlcConstant.CellPadding,
                RdlcConstant.CellPadding,
                RdlcConstant.CellPadding,
                RdlcConstant.CellPadding
            };
            // Vertical centring and the same RdlcConstant.CellPadding on all four sides, paired by
            // index with these five names.
            styleTextBox.ItemsElementName = new ItemsChoiceType4[] {
                ItemsChoiceType4.VerticalAlign,
                ItemsChoiceType4.PaddingLeft,
                ItemsChoiceType4.PaddingRight,
                ItemsChoiceType4.PaddingTop,
                ItemsChoiceType4.PaddingBottom
            };

            // -------------- name, items & style assigment for textBox
            textBox.Name = name;
            // Position and size are in mm with dot decimals. Only left is rounded to one decimal,
            // so 12.34 becomes "12.3mm", while a width of 190 stays "190mm". CanGrow and
            // KeepTogether are true, and ZIndex is 1 as an unsigned value.
            textBox.Items = new object[]{
                true,
                true,
                1u,
                (top.ToString()).Replace(",",".") + "mm",
                Math.Round(left, 1).ToString().Replace(",",".") + "mm", 
                (height.ToString()).Replace(",",".") + "mm",
                (width.ToString()).Replace(",",".") + "mm",
                styleTextBox,
                paragraphs
            };
            // Nine names matching the nine items above, in the same order.
            textBox.ItemsElementName = new ItemsChoiceType14[] {
                ItemsChoiceType14.CanGrow,
                ItemsChoiceType14.KeepTogether,
                ItemsChoiceType14.ZIndex,
                ItemsChoiceType14.Top,
                ItemsChoiceType14.Left, 
                ItemsChoiceType14.Height,
                ItemsChoiceType14.Width,
                ItemsChoiceType14.Style,
                ItemsChoiceType14.Paragraphs
            };
            return textBox;
        }

        #endregion

        /// <summary>
        /// Entry point for a grid report. It writes IsForm false, IsGrid true and IsTree false into
        /// the shared settings object, so the caller sees those flags changed afterwards, then
        /// builds and serializes. GeneralReportRdlc must be assigned first, or this line throws
        /// NullReferenceException.
        /// </summary>
        public void CreateTemplateReportGrid(Stream stream)
        {
            _generalReportRdlc.IsForm = false;
            _generalReportRdlc.IsGrid = true;
            _generalReportRdlc.IsTree = false;
            // Serializes the whole Rdl2008.Report graph as XML into the caller's stream. The
            // stream is written but not closed here, so the caller owns it.
            XmlSerializer mySerializer = new XmlSerializer(typeof(Rdl2008.Report));
            Rdl2008.Report report = createReportGrid();

            mySerializer.Serialize(stream, report);
        }

        /// <summary>
        /// Entry point for a form report. It sets IsForm true and clears IsGrid and IsTree, so
        /// createReportItems picks CreateTablixForm, then builds through createReportForm and
        /// serializes the same way.
        /// </summary>
        public void CreateTemplateReportForm(Stream stream)
        {
            _generalReportRdlc.IsForm = true;
            _generalReportRdlc.IsGrid = false;
            _generalReportRdlc.IsTree = false;
            XmlSerializer mySerializer = new XmlSerializer(typeof(Rdl2008.Report));
            Rdl2008.Report report = createReportForm();
            mySerializer.Serialize(stream, report);
        }
    }
}
