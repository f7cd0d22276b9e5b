/*
 * Builds an RDL 2008 tablix object graph from a GeneralReportRdlc configuration. The two public
 * entry points store the configuration and its data set in fields, then call private builders that
 * read that shared state. The form path yields a tablix with no columns or rows. The grid path
 * yields one body column per non-group column, with table header, detail and footer rows, nested
 * group header and footer rows, and page information rows. The row builder and the row hierarchy
 * builder must emit matching sequences, because each leaf member of the row hierarchy is paired by
 * position with one body row. createTablixCell turns every styled value into a textbox cell, and
 * small helpers map .NET types to alignment, format and data type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Rdl2008;
using CYVETO.MileRio.RDReports;
using CYVETO.Sestavy;

namespace CYVETO.WinControls.Report
{
    /// <summary>
    /// Keeps the per-call configuration in instance fields, so one instance builds one tablix at a
    /// time. Each entry point overwrites that state before any builder runs.
    /// </summary>
    internal class TablixRdlGenerator
    {
        #region variables
        /// <summary>
        /// The configuration every builder reads. It stays null until an entry point assigns it, so
        /// calling a private builder first would dereference null.
        /// </summary>
        private GeneralReportRdlc _generalReportRdlc;

        /// <summary>
        /// The data set taken from the configuration's ReportSource. Only the grouped branch of the
        /// grid row builder reads it, to look up group columns in its first table.
        /// </summary>
        private DataSet reportSource
        {
            get;
            set;
        }
        
        #endregion

        #region Tablix

        /// <summary>
        /// Sets the shared state that all the builder methods read, so it must run before any of
        /// them. The body built here is the form body.
        /// </summary>
        public TablixType CreateTablixForm(GeneralReportRdlc generalReportRdlc)
        {
            // Items and ItemsElementName below are parallel arrays. The element name at each
            // position tells the serializer which RDL element the object at the same position
            // becomes, so both arrays must keep the same length and order. The trailing true
            // becomes RepeatRowHeaders.
            _generalReportRdlc = generalReportRdlc; //Set-up local generalReportRdlc

            //Set-up reportSource
            reportSource = _generalReportRdlc.ReportSource;

            //Creating tablix
            TablixType tablix = new TablixType()
            {
                Name = "Table1",
                Items = new object[] {
                    createTablixBodyForm(),
                    createTablixColumnHierarchyForm(),
                    createTablixRowHierarchyForm(),
                    true//RepeatRowHeaders
                },
                ItemsElementName = new ItemsChoiceType73[] {
                    ItemsChoiceType73.TablixBody,
                    ItemsChoiceType73.TablixColumnHierarchy,
                    ItemsChoiceType73.TablixRowHierarchy,
                    ItemsChoiceType73.RepeatRowHeaders
                }
            };

            // The returned tablix is named Table1 whichever entry point builds it.
            return tablix;
        }

        /// <summary>
        /// Has the same shape as the form tablix, but its body, column hierarchy and row hierarchy
        /// come from the grid builders. Those read the column, group and section definitions from
        /// the configuration stored here. As with the form path, both fields must be set before the
        /// builders are called, and the Items and ItemsElementName arrays must stay aligned
        /// position by position.
        /// </summary>
        public TablixType CreateTablixGrid(GeneralReportRdlc generalReportRdlc)
        {
            _generalReportRdlc = generalReportRdlc; //Set-up local generalReportRdlc

            //Set-up reportSource
            reportSource = _generalReportRdlc.ReportSource;

            //Creating tablix
            TablixType tablix = new TablixType()
            {
                Name = "Table1",
                Items = new object[] {
                    createTablixBodyGrid(),
                    createTablixColumnHierarchyGrid(),
                    createTablixRowHierarchyGrid(),
                    true//RepeatRowHeaders
                },
                ItemsElementName = new ItemsChoiceType73[] {
                    ItemsChoiceType73.TablixBody,
                    ItemsChoiceType73.TablixColumnHierarchy,
                    ItemsChoiceType73.TablixRowHierarchy,
                    ItemsChoiceType73.RepeatRowHeaders
                }
            };

            return tablix;
        }

        /// <summary>
        /// List body for form tablix
        /// </summary>
        private TablixBodyType createTablixBodyForm()
        {
            // The body Items hold TablixColumns first and TablixRows second, and both are empty
            // for the form.
            TablixBodyType tablixBodyType = new TablixBodyType()
            {
                Items = new object[] { //TablixColumns, TablixRows
                    createTablixColumnsTypeForm(),
                    createTablixRowsTypeForm()
                }
            };

            return tablixBodyType;
        }

        /// <summary>
        /// Column hierarchy for form tablix
        /// </summary>
        private TablixHierarchyType createTablixColumnHierarchyForm()
        {
            // The members container holds a zero-length member array, matching the zero body
            // columns of the form body.
            TablixHierarchyType tablixHierarchyType = new TablixHierarchyType()
            {
                Items = new object[] {
                    new TablixMembersType{
                        TablixMember=new List<TablixMemberType>().ToArray()
                    }
                }
            };

            return tablixHierarchyType;
        }

        /// <summary>
        /// Row hierarchy for form tablix
        /// </summary>
        private TablixHierarchyType createTablixRowHierarchyForm()
        {
            // The members container is left without a member list, because the form body has no
            // rows to pair with.
            TablixHierarchyType tablixHierarchyType = new TablixHierarchyType()
            {
                Items = new object[] {
                    new TablixMembersType()
                }
            };

            return tablixHierarchyType;
        }

        /// <summary>
        /// Create TablixColumnsType form only one column
        /// </summary>
        private TablixColumnsType createTablixColumnsTypeForm()
        {
            // No column is added here: the list stays empty, so Items becomes a zero-length array.
            TablixColumnsType tablixColumnsType = new TablixColumnsType();
            List<TablixColumnType> tablixColumnTypes = new List<TablixColumnType>();

            tablixColumnsType.Items = tablixColumnTypes.ToArray();

            return tablixColumnsType;
        }

        /// <summary>
        /// Create TablixRowsType for form tablix
        /// </summary>
        private TablixRowsType createTablixRowsTypeForm()
        {
            // Returns a rows object whose rows are never set.
            TablixRowsType tablixRowsType = new TablixRowsType();

            return tablixRowsType;
        }

        /// <summary>
        /// List body for grid tablix
        /// </summary>
        private TablixBodyType createTablixBodyGrid()
        {
            // Columns are built before rows. Both builders walk ReportColumnDefinition keys in the
            // same order and skip group keys, so every row's cells line up with the body columns.
            TablixBodyType tablixBodyType = new TablixBodyType()
            {
                Items = new object[] { //TablixColumns, TablixRows
                    createTablixColumnsTypeGrid(),
                    createTablixRowsTypeGrid()
                }
            };

            return tablixBodyType;
        }

        /// <summary>
        /// Column hierarchy for grid tablix
        /// </summary>
        private TablixHierarchyType createTablixColumnHierarchyGrid()
        {
            // One empty member is created per non-group column, in key order, so the member count
            // equals the body column count. For example, five defined columns with two of them
            // used as group keys give three members and three columns.
            TablixHierarchyType tablixHierarchyType = new TablixHierarchyType();
            TablixMembersType tablixMembersType = new TablixMembersType();
            List<TablixMemberType> tablixMemberTypes = new List<TablixMemberType>();

            foreach (string columnName in _generalReportRdlc.ReportColumnDefinition.Keys)
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(columnName))
                    tablixMemberTypes.Add(new TablixMemberType()
                    {
                        Items = new object[0],
                        ItemsElementName = new ItemsChoiceType72[0]
                    });

            tablixMembersType.TablixMember = tablixMemberTypes.ToArray();
            tablixHierarchyType.Items = new object[] { tablixMembersType };

            return tablixHierarchyType;
        }

        /// <summary>
        /// Row hierarchy for grid tablix
        /// </summary>
        private TablixHierarchyType createTablixRowHierarchyGrid()
        {
            // The members container is attached to the hierarchy now and its member array is
            // filled at the end of the method. The member order must mirror the body row order
            // built by createTablixRowsTypeGrid.
            TablixMembersType tablixMembersType = new TablixMembersType();
            TablixHierarchyType tablixHierarchyType = new TablixHierarchyType()
            {
                Items = new object[] {
                    tablixMembersType
                }
            };

            // The table header member is hidden when the header section is suppressed;
            // Supress.ToString().ToLower() yields "true" or "false" for Hidden. RepeatOnNewPage
            // true and KeepWithGroup After make the header row repeat on each page and stay with
            // the rows that follow it.
            TablixMemberType tablixMemberType_TableHeader = new TablixMemberType()
            {
                Items = new object[]{
                          visibilityType(this._generalReportRdlc.ReportSections.TableHeader.Supress.ToString().ToLower()),
                          true,
                          TablixMemberTypeKeepWithGroup.After
                                    },
                ItemsElementName = new ItemsChoiceType72[]{
                    ItemsChoiceType72.Visibility,
                    ItemsChoiceType72.RepeatOnNewPage,
                    ItemsChoiceType72.KeepWithGroup
                }
            };


            // The detail member carries a group named Detail with no group expression, so it
            // produces one instance per data row.
            TablixMemberType tablixMemberType_TableDetail = new TablixMemberType();

            // The third item comes from createSortExpressions. That method returns null when
            // ColumnsToSort is empty, so the SortExpressions slot can hold null while its element
            // name stays in place.
            tablixMemberType_TableDetail.Items = new object[]{
                visibilityType(_generalReportRdlc.ReportSections.TableDetail.Supress.ToString().ToLower()),
                        new GroupType(){
                            Name = "Detail"
                        },
                createSortExpressions()
            };
            tablixMemberType_TableDetail.ItemsElementName = new ItemsChoiceType72[] { 
                ItemsChoiceType72.Visibility,
                ItemsChoiceType72.Group,
                ItemsChoiceType72.SortExpressions
            };

            //Definition of empty table footer and footer groups
            TablixMemberType tablixMemberType_TableFooter = new TablixMemberType();

            // The table footer member is hidden whenever the footer section is suppressed.
            tablixMemberType_TableFooter.Items = new object[]{visibilityType(_generalReportRdlc.ReportSections.TableFooter.Supress.ToString().ToLower())};
            tablixMemberType_TableFooter.ItemsElementName = new ItemsChoiceType72[] {ItemsChoiceType72.Visibility};
            // This member pairs with the record-count row. Its Hidden value is always "false", and
            // it is added only when ShowNumberOfRecords is set, just as that row is added only
            // under the same flag.
            TablixMemberType tablixMemberType_TableDetailEmpty = new TablixMemberType();
            tablixMemberType_TableDetailEmpty.Items = new object[] { visibilityType(false.ToString().ToLower()) };
            tablixMemberType_TableDetailEmpty.ItemsElementName = new ItemsChoiceType72[] { ItemsChoiceType72.Visibility };

            TablixMemberType tablixMemberType_PageFooterRow1 = new TablixMemberType();
            // Hidden is the negation of the flag: SortKriteriaVisibleOnReport true gives "false".
            // This member pairs with the sort-criteria row, and PageFooterRow2 pairs with the
            // filter row.
            tablixMemberType_PageFooterRow1.Items = new object[] { visibilityType((!_generalReportRdlc.SortKriteriaVisibleOnReport).ToString().ToLower()) };
            tablixMemberType_PageFooterRow1.ItemsElementName = new ItemsChoiceType72[] { ItemsChoiceType72.Visibility };
            TablixMemberType tablixMemberType_PageFooterRow2 = new TablixMemberType();
            tablixMemberType_PageFooterRow2.Items = new object[] { visibilityType((!_generalReportRdlc.FilterKriteriaVisibleOnReport).ToString().ToLower()) };
            tablixMemberType_PageFooterRow2.ItemsElementName = new ItemsChoiceType72[] { ItemsChoiceType72.Visibility };

            // Without groups the order is header, detail, footer, optional record count, sort,
            // filter, then one member per custom footer field. This matches the row list exactly.
            // For example, ShowNumberOfRecords with two custom fields gives eight members for
            // eight rows.
            List<TablixMemberType> tablixMemberTypes = new List<TablixMemberType>();

            if (_generalReportRdlc.ReportGroupDefinition.Count == 0)
            {
                if (_generalReportRdlc.ShowNumberOfRecords)
                {
                    
                    tablixMemberTypes.AddRange(new TablixMemberType[] { tablixMemberType_TableHeader, tablixMemberType_TableDetail, tablixMemberType_TableFooter, tablixMemberType_TableDetailEmpty, tablixMemberType_PageFooterRow1, tablixMemberType_PageFooterRow2 });
                }
                else
                    tablixMemberTypes.AddRange(new TablixMemberType[] { tablixMemberType_TableHeader, tablixMemberType_TableDetail, tablixMemberType_TableFooter, tablixMemberType_PageFooterRow1, tablixMemberType_PageFooterRow2 });
                   

            }
            else
            {
                if (_generalReportRdlc.ReportGroupDefinition.Count > 0)
                {
                    //Nove volana funkce generujici clenskou strukturu grupovaneho reportu
                    TablixMemberType tmt = new TablixMemberType();
                    // generateGroup fills tmt and returns it. The table header and detail members
                    // end up inside its innermost level, so they are not added at the top level
                    // here. Leaf order becomes each group header from outer to inner, then table
                    // header, detail, and each group's two footer members from inner to outer.
                    tmt = generateGroup(tmt, tablixMemberType_TableHeader, tablixMemberType_TableDetail, 0);
                    if (_generalReportRdlc.ShowNumberOfRecords)
                    {
                        tablixMemberTypes.AddRange(new TablixMemberType[] { tmt, tablixMemberType_TableFooter, tablixMemberType_TableDetailEmpty, tablixMemberType_PageFooterRow1, tablixMemberType_PageFooterRow2 });
                    }
                    else
                        tablixMemberTypes.AddRange(new TablixMemberType[] { tmt, tablixMemberType_TableFooter, tablixMemberType_PageFooterRow1, tablixMemberType_PageFooterRow2 });
                }
            }

            //Generate Page footer tablix rows
            foreach (GeneralReportRdlc.CustomField field in _generalReportRdlc.ReportSections.TableFooter.CustomFooterFields)
            {
                // One always-visible member is added per custom footer field, in the same order
                // the row builder appends the custom rows.
                TablixMemberType tablixMemberType_CustomFooterField = new TablixMemberType();
                tablixMemberType_CustomFooterField.Items = new object[] { visibilityType(false.ToString().ToLower()) };
                tablixMemberType_CustomFooterField.ItemsElementName = new ItemsChoiceType72[] { ItemsChoiceType72.Visibility };

                tablixMemberTypes.Add(tablixMemberType_CustomFooterField);
            }

            tablixMembersType.TablixMember = tablixMemberTypes.ToArray();

            return tablixHierarchyType;
        }

        /// <summary>
        /// Create TablixColumnsType form 
        /// </summary>
        private TablixColumnsType createTablixColumnsTypeGrid()
        {
            TablixColumnsType tablixColumnsType = new TablixColumnsType();
            List<TablixColumnType> tablixColumnTypes = new List<TablixColumnType>();

            foreach (string columnName in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(columnName))
                {
                    // One TablixColumn is added per non-group column, with its width chosen by
                    // createTablixColumnType.
                    tablixColumnTypes.Add(createTablixColumnType(columnName));
                }
            }

            tablixColumnsType.Items = tablixColumnTypes.ToArray();

            return tablixColumnsType;
        }

        /// <summary>
        /// Create TablixRowsType for grid tablix
        /// </summary>
        private TablixRowsType createTablixRowsTypeGrid()
        {
            // All candidate rows are built first. The method then selects and orders them at the
            // end, depending on whether groups exist and whether ShowNumberOfRecords is set.
            TablixRowsType tablixRowsType = new TablixRowsType();

            #region Table header and detail
            // colIndex counts non-group columns from 1 and is passed as each textbox's ZIndex.
            // After the table footer loop it holds the number of non-group columns, and the page
            // information cells reuse that value.
            uint colIndex = 0;
            TablixRowType tablixRowTypeHeader = new TablixRowType();
            TablixCellsType tablixCellsHeader = new TablixCellsType();
            List<TablixCellType> tablixCells = new List<TablixCellType>();

            foreach (string columnName in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(columnName))
                {
                    colIndex++;

                    //TableHeader
                    string name = "table_header_" + columnName.Replace("$", "_");
                    // The header text is the entry the column's ColumnMapping holds under the
                    // column's own name. The textbox name above replaces every $ with _, so a
                    // column A$B becomes table_header_A_B.
                    string value = _generalReportRdlc.ReportColumnDefinition[columnName].ColumnMapping[columnName].ToString();

                    // Alignment is derived from the type, so int gives Right and bool gives
                    // Center. It is replaced by the enum name of the column's Alignment whenever
                    // that is not Default.
                    string textAlign = determineTextAlign(_generalReportRdlc.ReportColumnDefinition[columnName].Type);
                    if (this._generalReportRdlc.ReportColumnDefinition[columnName].Alignment != GeneralReportRdlc.Alignment.Default)
                        textAlign = this._generalReportRdlc.ReportColumnDefinition[columnName].Alignment.ToString();

                    // ColorTranslator.ToHtml returns a known color's name or a #RRGGBB string, and
                    // either form is written as the style value.
                    string backgroundColor = System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableHeader.BackgroundColor);
                    string textColor = System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableHeader.TextColor);

                    // A column is visible only when it is shown and not hidden by report
                    // shrinking. The value reaches createTablixCell as "true" or "false", and that
                    // method inverts it into Hidden. createTablixColumnType applies the same test
                    // and gives hidden columns a width of 0pt.
                    bool visibility = _generalReportRdlc.ReportColumnDefinition[columnName].ShowInReport && !_generalReportRdlc.ReportColumnDefinition[columnName].HideByShrinkReport;

                    // SizeInPoints.ToString() follows the current culture, so a comma decimal
                    // separator is replaced with a period, for example 8,5 becomes "8.5pt". Header
                    // cells always pass CanGrow true and colSpan 0, which means no ColSpan
                    // element.
                    tablixCells.Add(createTablixCell(Section.TableHeader, name, backgroundColor, textColor, textAlign, _generalReportRdlc.ReportSections.TableHeader.Font.Style.ToString(), _generalReportRdlc.ReportSections.TableHeader.Font.SizeInPoints.ToString().Replace(",", ".") + "pt", colIndex, value, _generalReportRdlc.ReportSections.TableHeader.Font.FontFamily.Name, _generalReportRdlc.ReportColumnDefinition[columnName].Type, _generalReportRdlc.ReportSections.TableHeader.Borders, 0, visibility.ToString().ToLower(), true));
                }
            }

            tablixCellsHeader.Items = tablixCells.ToArray();

            // Row Items hold the height first, as the section Height plus "mm", and the cells
            // second.
            tablixRowTypeHeader.Items = new object[] { _generalReportRdlc.ReportSections.TableHeader.Height.ToString() + "mm", tablixCellsHeader };
            #endregion

            #region TablixRow for detail
            TablixRowType tablixRowTypeDetail = new TablixRowType();

            TablixCellsType tablixCellsDetail = new TablixCellsType();
            List<TablixCellType> tablixCellsForDetail = new List<TablixCellType>();

            colIndex = 0;
            foreach (string columnName in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(columnName))
                {
                    colIndex++;

                    //TableDetail
                    string _name = "table_detail_" + columnName.Replace("$", "_");
                    // The detail value is a field reference, for example =Fields!Price.Value for a
                    // column Price. Bool columns switch to an IIf choosing one of two character
                    // codes. createTablixCell renders those codes in Wingdings for detail cells.
                    string _value = "=Fields!" + columnName + ".Value";
                    System.Type _type = _generalReportRdlc.ReportColumnDefinition[columnName].Type;
                    if(_type.Equals(typeof(bool))) _value = "=IIf(Fields!" + columnName + ".Value=true,Chr(254),Chr(168))";

                    string textAlign = determineTextAlign(_type);
                    if (this._generalReportRdlc.ReportColumnDefinition[columnName].Alignment != GeneralReportRdlc.Alignment.Default)
                        textAlign = this._generalReportRdlc.ReportColumnDefinition[columnName].Alignment.ToString();

                    // RowNumber(Nothing) Mod 2 is 1 on odd rows, which IIf treats as true. So row
                    // 1 uses BackgroundColor, row 2 uses BackgroundColorAlternate, and row 3 uses
                    // BackgroundColor again. The text color alternates the same way.
                    string backgroundColor = "=iif(RowNumber(Nothing) Mod 2, \"" + System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableDetail.BackgroundColor) + "\", \"" + System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableDetail.BackgroundColorAlternate) + "\")";
                    // A non-empty BackgroundColorExpression replaces the alternating color. Each
                    // @Value in it is substituted with the field expression after every =
                    // character is removed, so =Fields!Price.Value becomes Fields!Price.Value.
                    if (!string.IsNullOrEmpty(_generalReportRdlc.ReportSections.TableDetail.BackgroundColorExpression))
                        backgroundColor = _generalReportRdlc.ReportSections.TableDetail.BackgroundColorExpression.Replace("@Value", _value.Replace("=", ""));
                    string textColor = "=iif(RowNumber(Nothing) Mod 2, \"" + System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableDetail.TextColor) + "\", \"" + System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableDetail.TextColorAlternate) + "\")";

                    bool visibility = _generalReportRdlc.ReportColumnDefinition[columnName].ShowInReport && !_generalReportRdlc.ReportColumnDefinition[columnName].HideByShrinkReport;

                    // Detail cells pass the column's CanGrow flag. createTablixCell honours it
                    // only when FixedColumnWidth is set; otherwise CanGrow is always true.
                    tablixCellsForDetail.Add(createTablixCell(Section.TableDetail, _name, backgroundColor, textColor, textAlign, _generalReportRdlc.ReportSections.TableDetail.Font.Style.ToString(), _generalReportRdlc.ReportSections.TableDetail.Font.SizeInPoints.ToString().Replace(",", ".") + "pt", colIndex, _value, _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name, _type, _generalReportRdlc.ReportSections.TableDetail.Borders, 0,visibility.ToString().ToLower(),_generalReportRdlc.ReportColumnDefinition[columnName].CanGrow));
                }

            }

            tablixCellsDetail.Items = tablixCellsForDetail.ToArray();

            tablixRowTypeDetail.Items = new object[] { _generalReportRdlc.ReportSections.TableDetail.Height.ToString() + "mm", tablixCellsDetail };
            #endregion

            #region TablixRow for table footer
            TablixRowType tablixRowTypeFooter = new TablixRowType();

            TablixCellsType tablixCellsFooter = new TablixCellsType();
            List<TablixCellType> tablixCellsForFooter = new List<TablixCellType>();

            colIndex = 0;
            foreach (string columnName in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(columnName))
                {
                    colIndex++;

                    //TableFooter
                    string _name = "table_footer_" + columnName.Replace("$", "_");
                    System.Type _type = _generalReportRdlc.ReportColumnDefinition[columnName].Type;

                    // The footer value stays empty unless the column aggregates. For example, Sum
                    // on a column Amount gives
                    // ="<SumPrefix>"+Format(Sum(Fields!Amount.Value),"N"), with the prefix
                    // inserted verbatim inside the quotes.
                    string _value = "";
                    if (_generalReportRdlc.ReportColumnDefinition.ContainsKey(columnName))
                    {
                        if (_generalReportRdlc.ReportColumnDefinition[columnName].Aggregate.Equals(GeneralReportRdlc.Aggregate.Count))
                            _value = "=\"" + _generalReportRdlc.CountPrefix + "\"+Format(Count(Fields!" + columnName + ".Value),\"N\")";
                        if (_generalReportRdlc.ReportColumnDefinition[columnName].Aggregate.Equals(GeneralReportRdlc.Aggregate.Sum))
                            _value = "=\"" + _generalReportRdlc.SumPrefix + "\"+Format(Sum(Fields!" + columnName + ".Value),\"N\")";
                    }

                    string backgroundColor = System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableFooter.BackgroundColor);
                    string textColor = System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableFooter.TextColor);

                    string textAlign = determineTextAlign(_type);
                    if (this._generalReportRdlc.ReportColumnDefinition[columnName].Alignment != GeneralReportRdlc.Alignment.Default)
                        textAlign = this._generalReportRdlc.ReportColumnDefinition[columnName].Alignment.ToString();

                    bool visibility = _generalReportRdlc.ReportColumnDefinition[columnName].ShowInReport && !_generalReportRdlc.ReportColumnDefinition[columnName].HideByShrinkReport;

                    tablixCellsForFooter.Add(createTablixCell(Section.TableFooter, _name, backgroundColor, textColor, textAlign, _generalReportRdlc.ReportSections.TableFooter.Font.Style.ToString(), _generalReportRdlc.ReportSections.TableFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt", colIndex, _value, _generalReportRdlc.ReportSections.TableFooter.Font.FontFamily.Name, _type, _generalReportRdlc.ReportSections.TableFooter.Borders, 0, visibility.ToString().ToLower(), true));
                }
            }

            tablixCellsFooter.Items = tablixCellsForFooter.ToArray();

            // The footer height adds the section's default border width to its Height. For
            // example, Height 6 with border width 1 gives "7mm".
            tablixRowTypeFooter.Items = new object[] { 
                (_generalReportRdlc.ReportSections.TableFooter.Height+_generalReportRdlc.ReportSections.TableFooter.Borders.Border.Width).ToString() + "mm", 
                tablixCellsFooter 
            };
            #endregion

            #region Page footer
            //Find number of footer columns
            int numFooterColumns = 0;
            // numFooterColumns counts the non-group columns, which is the body column count. The
            // information row uses it as the ColSpan of its single textbox cell, then pads with
            // count minus one empty cells so the row still has one cell per column. With four
            // columns that is one cell spanning four, plus three empty cells.
            foreach (string columnName in _generalReportRdlc.ReportColumnDefinition.Keys)
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(columnName))
                    numFooterColumns++;

            TablixRowType tablixRowInfo = new TablixRowType();

            TablixCellsType tablixCellsInfo = new TablixCellsType();
            List<TablixCellType> tablixCellsForInfo = new List<TablixCellType>();

            string name_ = "number_Of_Records";
            // RowNumber is scoped to the data set named by DataSetName rather than to a group, so
            // it counts rows across the whole data set.
            string _value_ = String.Format("=RowNumber(\"{0}\")", _generalReportRdlc.ReportSource.DataSetName);
            string fontSize = _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt";
            string fontFamily = _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name.ToString();
            string backgroundColor_ = System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableDetail.BackgroundColor);
            string textColor_ = System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableDetail.TextColor);
            string fontWeight = FontStyle.Regular.ToString();
            GeneralReportRdlc.Borders borders = _generalReportRdlc.ReportSections.TableDetail.Borders;
            // This text run is passed to createTablixCell, which appends it after its own run
            // holding the literal label. The cell therefore shows the label followed by the count.
            TextRunType textRunType = RdlGenerator.CreateTextRun(name_, _value_, fontSize, fontFamily, backgroundColor_, textColor_, fontWeight, borders);
            List<TextRunType> numberTextRunType = new List<TextRunType>();
            numberTextRunType.Add(textRunType);

            // The cell takes its colors and size from PageFooter, its font style from TableHeader
            // and its font family from TableFooter. The appended run uses the TableDetail font
            // family. colIndex supplies the ZIndex, and the literal label is the cell value.
            tablixCellsForInfo.Add(createTablixCell(Section.TableFooter, "numberOfRecords", System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor), System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor), "Left", _generalReportRdlc.ReportSections.TableHeader.Font.Style.ToString(), _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt", colIndex, "Počet položek: ", _generalReportRdlc.ReportSections.TableFooter.Font.FontFamily.Name, typeof(string), new GeneralReportRdlc.Borders(), (uint)numFooterColumns, numberTextRunType, "true", true));
 

            // The padding cells are bare TablixCellType objects with no contents. They only keep
            // the cell count equal to the column count.
            for (int i = 0; i < numFooterColumns-1; i++)
            {
                TablixCellType toAdd = new TablixCellType();
                tablixCellsForInfo.Add(toAdd);
            }

            tablixCellsInfo.Items = tablixCellsForInfo.ToArray();

            tablixRowInfo.Items = new object[] { "5mm", tablixCellsInfo };

            #endregion

            #region Page footer 2
            //Find number of footer columns
            numFooterColumns = 0;
            foreach (string columnName in _generalReportRdlc.ReportColumnDefinition.Keys)
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(columnName))
                    numFooterColumns++;

            TablixRowType tablixRowInfo2 = new TablixRowType();

            TablixCellsType tablixCellsInfo2 = new TablixCellsType();
            List<TablixCellType> tablixCellsForInfo2 = new List<TablixCellType>();

            name_ = "sort_data";
            // The sort row takes its text from SortKriteriaOnReport and is otherwise built like
            // the record-count row. Unlike that row, its appended run uses PageFooter colors and
            // borders.
            _value_ = _generalReportRdlc.SortKriteriaOnReport;
            fontSize = _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt";
            fontFamily = _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name.ToString();
            backgroundColor_ = System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor);
            textColor_ = System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor);
            fontWeight = FontStyle.Regular.ToString();
            borders = _generalReportRdlc.ReportSections.PageFooter.Borders;
            textRunType = RdlGenerator.CreateTextRun(name_, _value_, fontSize, fontFamily, backgroundColor_, textColor_, fontWeight, borders);
            List<TextRunType> numberTextRunType2 = new List<TextRunType>();
            numberTextRunType2.Add(textRunType);

            tablixCellsForInfo2.Add(createTablixCell(Section.TableFooter, "sortKriteria", System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor), System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor), "Left", _generalReportRdlc.ReportSections.TableHeader.Font.Style.ToString(), _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt", colIndex, "Třídící kriteria: ", _generalReportRdlc.ReportSections.TableFooter.Font.FontFamily.Name, typeof(string), new GeneralReportRdlc.Borders(), (uint)numFooterColumns, numberTextRunType2, "true",true));
                

            for (int i = 0; i < numFooterColumns - 1; i++)
            {
                TablixCellType toAdd = new TablixCellType();
                tablixCellsForInfo2.Add(toAdd);
            }

            tablixCellsInfo2.Items = tablixCellsForInfo2.ToArray();

            tablixRowInfo2.Items = new object[] { "5mm", tablixCellsInfo2 };
            #endregion

            #region Page footer 3
            //Find number of footer columns
            numFooterColumns = 0;
            foreach (string columnName in _generalReportRdlc.ReportColumnDefinition.Keys)
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(columnName))
                    numFooterColumns++;

            TablixRowType tablixRowInfo3 = new TablixRowType();

            TablixCellsType tablixCellsInfo3 = new TablixCellsType();
            List<TablixCellType> tablixCellsForInfo3 = new List<TablixCellType>();

            name_ = "filterKriteria";
            // The filter row takes its text from FilterOnReport, with the same layout as the sort
            // row.
            _value_ = _generalReportRdlc.FilterOnReport;
            fontSize = _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt";
            fontFamily = _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name.ToString();
            backgroundColor_ = System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor);
            textColor_ = System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor);
            fontWeight = FontStyle.Regular.ToString();
            borders = _generalReportRdlc.ReportSections.PageFooter.Borders;
            textRunType = RdlGenerator.CreateTextRun(name_, _value_, fontSize, fontFamily, backgroundColor_, textColor_, fontWeight, borders);
            List<TextRunType> numberTextRunType3 = new List<TextRunType>();
            numberTextRunType3.Add(textRunType);

            tablixCellsForInfo3.Add(createTablixCell(Section.TableFooter, "filterKriteria", System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor), System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor), "Left", _generalReportRdlc.ReportSections.TableHeader.Font.Style.ToString(), _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt", colIndex, "Výběrová kriteria: ", _generalReportRdlc.ReportSections.TableFooter.Font.FontFamily.Name, typeof(string), new GeneralReportRdlc.Borders(), (uint)numFooterColumns, numberTextRunType3, "true",true));
                

            for (int i = 0; i < numFooterColumns - 1; i++)
            {
                TablixCellType toAdd = new TablixCellType();
                tablixCellsForInfo3.Add(toAdd);
            }

            tablixCellsInfo3.Items = tablixCellsForInfo3.ToArray();

            tablixRowInfo3.Items = new object[] { "5mm", tablixCellsInfo3 };
            #endregion

            #region Page footer more
            // One row is built per custom footer field. colIndx numbers them from 0 so the names
            // stay unique, for example custom_PageFooterRow_label_0 and
            // custom_PageFooterRow_data_0. Each row shows the field's Label followed by a run with
            // its Text.
            List<TablixRowType> tablixRowsInfoMore = new List<TablixRowType>();

            int colIndx = 0;
            foreach (GeneralReportRdlc.CustomField field in _generalReportRdlc.ReportSections.TableFooter.CustomFooterFields)
            {
                TablixRowType tablixRowInfoMore = new TablixRowType();

                TablixCellsType tablixCellsInfoMore = new TablixCellsType();
                List<TablixCellType> tablixCellsForInfoMore = new List<TablixCellType>();

                name_ = "custom_PageFooterRow_data_" + colIndx.ToString();
                _value_ = field.Text;
                fontSize = _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt";
                fontFamily = _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name.ToString();
                backgroundColor_ = System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor);
                textColor_ = System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor);
                fontWeight = FontStyle.Regular.ToString();
                borders = _generalReportRdlc.ReportSections.PageFooter.Borders;
                textRunType = RdlGenerator.CreateTextRun(name_, _value_, fontSize, fontFamily, backgroundColor_, textColor_, fontWeight, borders);
                List<TextRunType> numberTextRunTypeMore = new List<TextRunType>();
                numberTextRunTypeMore.Add(textRunType);

                tablixCellsForInfoMore.Add(createTablixCell(Section.TableFooter, "custom_PageFooterRow_label_" + colIndx.ToString(), System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor), System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor), "Left", _generalReportRdlc.ReportSections.TableHeader.Font.Style.ToString(), _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt", colIndex, field.Label, _generalReportRdlc.ReportSections.TableFooter.Font.FontFamily.Name, typeof(string), new GeneralReportRdlc.Borders(), (uint)numFooterColumns, numberTextRunTypeMore, "true",true));
                    

                for (int i = 0; i < numFooterColumns - 1; i++)
                {
                    TablixCellType toAdd = new TablixCellType();
                    tablixCellsForInfoMore.Add(toAdd);
                }

                tablixCellsInfoMore.Items = tablixCellsForInfoMore.ToArray();

                tablixRowInfoMore.Items = new object[] { "5mm", tablixCellsInfoMore };

                tablixRowsInfoMore.Add(tablixRowInfoMore);

                colIndx++;
            }
            #endregion

            // Without groups the row order is header, detail, footer, optional record count, sort,
            // filter, then custom rows. This must match the member order in
            // createTablixRowHierarchyGrid.
            if (_generalReportRdlc.ReportGroupDefinition.Count == 0)
            {
                List<TablixRowType> tablxRowTypeList = new List<TablixRowType>();

                if (_generalReportRdlc.ShowNumberOfRecords)
                {
                    tablxRowTypeList.Add(tablixRowTypeHeader);
                    tablxRowTypeList.Add(tablixRowTypeDetail);
                    tablxRowTypeList.Add(tablixRowTypeFooter);
                    tablxRowTypeList.Add(tablixRowInfo);
                    tablxRowTypeList.Add(tablixRowInfo2);
                    tablxRowTypeList.Add(tablixRowInfo3);
                }
                    
                else
                {
                    tablxRowTypeList.Add(tablixRowTypeHeader);
                    tablxRowTypeList.Add(tablixRowTypeDetail);
                    tablxRowTypeList.Add(tablixRowTypeFooter); 
                    tablxRowTypeList.Add(tablixRowInfo2);
                    tablxRowTypeList.Add(tablixRowInfo3);
                }                    

                tablxRowTypeList.AddRange(tablixRowsInfoMore.ToArray());

                tablixRowsType.Items = tablxRowTypeList.ToArray();
            }
            else
            {
                if(_generalReportRdlc.ReportGroupDefinition.Count > 0)
                {
                    #region Create Table Rows - TablixRowsType - Multiple group - part1 - headers
                    colIndex = 0;
                    // Group levels follow the key enumeration order of ReportGroupDefinition, the
                    // same order generateGroup uses. So header row i pairs with group level i, and
                    // index 0 is the outermost group.
                    string[] keys = _generalReportRdlc.ReportGroupDefinition.Keys.ToArray<string>();
                    int groupCounter = 0;
                    List<TablixRowType> tablixRowTypeHeaderList = new List<TablixRowType>();
                    for (int i = 0; i < keys.Length; i++)
                    {
                        List<TablixCellType> tablixTableHeaderGroupCellTypeList = new List<TablixCellType>();
                        // Each group key must name a column of the first table in the data set,
                        // because the header takes the column's name and DataType from that
                        // DataColumn.
                        DataColumn dtcol = reportSource.Tables[0].Columns[keys[i]];

                        GeneralReportRdlc.GroupDefinition groupDefinition = _generalReportRdlc.ReportGroupDefinition[keys[i]];

                        #region TablixHeaderRow
                        TablixRowType tablixRowTypeGroupHeader = new TablixRowType();

                        TablixCellsType tablixCellsTypeGroupHeader = new TablixCellsType();

                        //TableHeader
                        colIndex++;
                        // colIndex counts group headers from 1, giving names such as
                        // group_header_Region1 and the ZIndex of each header cell.
                        string _nameGroup = "group_header_" + dtcol.ColumnName + colIndex.ToString();
                        System.Type _typeGroup = dtcol.DataType;

                        //Odsazeni podle toho, ktery to je zanoreni
                        string padding = "".PadLeft(groupCounter,' ');
                        
                        // The header text is the padding spaces followed by the field as a string,
                        // or by NullValueCaption when the field is null. For example, groupCounter
                        // 2 and the value Prague give "  Prague". Bool keys use the two character
                        // codes instead, and DateTime keys use the short date.
                        string _valueGroup =string.Format("=\"{1}\" + IIf(IsNothing(CStr(Fields!{0}.Value)),\"{2}\",CStr(Fields!{0}.Value))", dtcol.ColumnName, padding, RdlcConstant.NullValueCaption);
                        if (_typeGroup.Equals(typeof(bool)))
                            _valueGroup = string.Format("=\"{1}\" +IIf(Fields!{0}.Value=true,Chr(254),Chr(168))", dtcol.ColumnName, padding);
                        if (_typeGroup.Equals(typeof(System.DateTime)))
                            _valueGroup = string.Format("=\"{1}\" + IIf(IsNothing(Fields!{0}.Value),\"{2}\",FormatDateTime(Fields!{0}.Value, DateFormat.ShortDate))", dtcol.ColumnName, padding, RdlcConstant.NullValueCaption);

                        string textAlign = "Left";

                        string backgroundColorGroup = System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.GroupDefinitionStyle.GroupHeader.BackgroundColor);
                        //Zmena barvy pozadi pro hezci kaskadovity tistisk grup
                        if (_generalReportRdlc.IsGrid)
                        {
                            int newRed = System.Convert.ToInt32(_generalReportRdlc.GroupDefinitionStyle.GroupHeader.BackgroundColor.R);
                            int newGreen = System.Convert.ToInt32(_generalReportRdlc.GroupDefinitionStyle.GroupHeader.BackgroundColor.G);
                            int newBlue = System.Convert.ToInt32(_generalReportRdlc.GroupDefinitionStyle.GroupHeader.BackgroundColor.B);

                            // When IsGrid is set, each channel is raised by 5*i*groupCounter only
                            // if the sum stays below 255; otherwise that channel keeps its value.
                            // For example, i=1 and groupCounter 2 give plus 10, so red 240 becomes
                            // 250 but green 250 stays 250, since 260 is not below 255. The
                            // outermost group (i=0) is never changed.
                            int plus = 5* i*groupCounter;

                            if (newRed + plus < 255)
                                newRed = newRed + plus;

                            if (newGreen + plus < 255)
                                newGreen = newGreen + plus;

                            if (newBlue + plus < 255)
                                newBlue = newBlue + plus;

                            
                            Color newColor = System.Drawing.Color.FromArgb(newRed, newGreen, newBlue);

                            backgroundColorGroup = System.Drawing.ColorTranslator.ToHtml(newColor);
                        }

                        string textColorGroup = System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.GroupDefinitionStyle.GroupHeader.TextColor);

                        // The header cell is created as TableDetail, so bool keys get Wingdings
                        // and a typed value. It spans all numFooterColumns columns and cannot
                        // grow.
                        TablixCellType tablixCellTypeGroupHeader = createTablixCell(Section.TableDetail, _nameGroup, backgroundColorGroup, textColorGroup,
                            textAlign, _generalReportRdlc.GroupDefinitionStyle.GroupHeader.Font.Style.ToString(),
                            _generalReportRdlc.GroupDefinitionStyle.GroupHeader.Font.SizeInPoints.ToString().Replace(",", ".") + "pt", colIndex, _valueGroup,
                            _generalReportRdlc.GroupDefinitionStyle.GroupHeader.Font.FontFamily.Name, _typeGroup, _generalReportRdlc.GroupDefinitionStyle.GroupHeader.Borders, (uint)numFooterColumns, "true", false);

                        tablixTableHeaderGroupCellTypeList.Add(tablixCellTypeGroupHeader);

                        // Empty padding cells with zero-length Items bring the row up to one cell
                        // per body column.
                        for (int k = 0; k < numFooterColumns - 1; k++)
                        {
                            TablixCellType toAdd = new TablixCellType();
                            toAdd.Items = new object[0];
                            tablixTableHeaderGroupCellTypeList.Add(toAdd);
                        }

                        tablixCellsTypeGroupHeader.Items = tablixTableHeaderGroupCellTypeList.ToArray();

                        tablixRowTypeGroupHeader.Items = new object[] { 
                            _generalReportRdlc.GroupDefinitionStyle.GroupHeader.Height.ToString() + "mm", 
                            tablixCellsTypeGroupHeader
                        };
                        #endregion

                        tablixRowTypeHeaderList.Add(tablixRowTypeGroupHeader);
                        // groupCounter grows by a header's GroupPadding only between headers. For
                        // example, paddings 2, 3 and 4 indent header 0 by 0 spaces, header 1 by 2
                        // and header 2 by 5, leaving groupCounter at 5 after the loop.
                        if (i < keys.Length - 1)
                            groupCounter = groupCounter + groupDefinition.GroupHeader.GroupPadding;//Padding dimanicka z aplikace, tedy dojde ke zmene pocitadla pouze mezi headry
                    } 
                    #endregion

                    #region Create Table Rows - TablixRowsType - Multiple group - part2 - group footers+details+page footers
                    colIndex = 0;
                    List<TablixRowType> tablixRowTypeFooterList = new List<TablixRowType>();
                    // The footers are built from the innermost group outward, matching the footer
                    // order in generateGroup. groupCounter starts at the value the header loop
                    // left, so each footer gets the same indent as its header. Continuing the
                    // example: i=2 uses 5, i=1 uses 2, i=0 uses 0.
                    for (int i = keys.Length-1; i > -1; i--)
                    {
                        List<TablixCellType> tablixTableFooterGroupCellTypesList = new List<TablixCellType>();
                        List<TablixCellType> tablixTableFooterDataDetailCellTypeList = new List<TablixCellType>();
                        DataColumn dtcol = reportSource.Tables[0].Columns[keys[i]];

                        GeneralReportRdlc.GroupDefinition groupDefinition = _generalReportRdlc.ReportGroupDefinition[keys[i]];

                        #region TablixTableFooterDetail
                        TablixRowType tablixRowTypeFooterDetail = new TablixRowType();

                        TablixCellsType tablixCellsTypeFooterDetail = new TablixCellsType();

                        //TableFooter
                        string _name = "group_footerCaption_" + dtcol.ColumnName + colIndex.ToString();
                        string padding = "".PadLeft(groupCounter, ' ');

                        string textAlign = "Left";

                        // Footer shading uses the same below-255 rule as the header, but it is
                        // applied whether or not IsGrid is set. It uses the groupCounter of this
                        // level, so i=2 with groupCounter 5 gives plus 50.
                        int newRed = System.Convert.ToInt32(_generalReportRdlc.GroupDefinitionStyle.GroupFooter.BackgroundColor.R);
                        int newGreen = System.Convert.ToInt32(_generalReportRdlc.GroupDefinitionStyle.GroupFooter.BackgroundColor.G);
                        int newBlue = System.Convert.ToInt32(_generalReportRdlc.GroupDefinitionStyle.GroupFooter.BackgroundColor.B);

                        int plus = 5 * i * groupCounter;

                        if (newRed + plus < 255)
                            newRed = newRed + plus;

                        if (newGreen + plus < 255)
                            newGreen = newGreen + plus;

                        if (newBlue + plus < 255)
                            newBlue = newBlue + plus;

                        Color newColor = System.Drawing.Color.FromArgb(newRed, newGreen, newBlue);

                        string backgroundColor = System.Drawing.ColorTranslator.ToHtml(newColor);
                        string textColor = System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.GroupDefinitionStyle.GroupFooter.TextColor);

                        // The caption row repeats the group value with the same null, bool and
                        // DateTime handling as the header.
                        string _value = string.Format("=\"{1}\" + IIf(IsNothing(CStr(Fields!{0}.Value)),\"{2}\",CStr(Fields!{0}.Value))", dtcol.ColumnName, padding, RdlcConstant.NullValueCaption);
                        System.Type _type = dtcol.DataType;
                        if (_type.Equals(typeof(bool))) _value = string.Format("=\"{1}\" +IIf(Fields!{0}.Value=true,Chr(254),Chr(168))", dtcol.ColumnName, padding);
                        if (_type.Equals(typeof(System.DateTime)))
                            _value = string.Format("=\"{1}\" + IIf(IsNothing(Fields!{0}.Value),\"{2}\",FormatDateTime(Fields!{0}.Value, DateFormat.ShortDate))", dtcol.ColumnName, padding, RdlcConstant.NullValueCaption);

                        // The caption name uses colIndex before this level's increments. colIndex
                        // is not reset between levels, so with two groups and three columns the
                        // inner caption uses 0 and its cells 1 to 3, and the outer caption uses 3
                        // and its cells 4 to 6.
                        tablixTableFooterDataDetailCellTypeList.Add(createTablixCell(Section.TableDetail, _name, backgroundColor, textColor, textAlign, _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Font.Style.ToString(), _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt", colIndex, _value, _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Font.FontFamily.Name, _type, _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Borders, (uint)numFooterColumns, "true",false));


                        for (int k = 0; k < numFooterColumns - 1; k++)
                        {
                            TablixCellType toAdd = new TablixCellType();
                            toAdd.Items = new object[0];
                            tablixTableFooterDataDetailCellTypeList.Add(toAdd);
                        }

                        tablixCellsTypeFooterDetail.Items = tablixTableFooterDataDetailCellTypeList.ToArray();

                        tablixRowTypeFooterDetail.Items = new object[] { 
                            _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Height.ToString()+"mm", 
                            tablixCellsTypeFooterDetail
                        };
                        #endregion
                        // For each level the caption row comes before the aggregate row. In
                        // generateGroup, the GroupFooter member pairs with the caption row and the
                        // GroupFooterCaption member with the aggregate row. Both take their Hidden
                        // value from GroupFooter.Supress.
                        tablixRowTypeFooterList.Add(tablixRowTypeFooterDetail);

                        #region TablixTableFooterGroup
                        TablixRowType tablixRowTypeFooterGroup = new TablixRowType();
                        
                        TablixCellsType tablixCellsTypeFooterGroup = new TablixCellsType();

                        List<TablixCellType> tablixCellsTableFooterGroupList = new List<TablixCellType>();
                        foreach (string columnName in _generalReportRdlc.ReportColumnDefinition.Keys)
                        {
                            if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(columnName))
                            {
                                colIndex++;

                                //GroupFooter
                                _name = "group_footer_" + dtcol.ColumnName + colIndex.ToString();

                                _value = "";
                                if (_generalReportRdlc.ReportColumnDefinition.ContainsKey(columnName))
                                {
                                    if (_generalReportRdlc.ReportColumnDefinition[columnName].Aggregate.Equals(GeneralReportRdlc.Aggregate.Count))
                                        _value = "=\"" + _generalReportRdlc.CountPrefix + "\"+Format(Count(Fields!" + columnName + ".Value),\"N\")";
                                    if (_generalReportRdlc.ReportColumnDefinition[columnName].Aggregate.Equals(GeneralReportRdlc.Aggregate.Sum))
                                        _value = "=\"" + _generalReportRdlc.SumPrefix + "\"+Format(Sum(Fields!" + columnName + ".Value),\"N\")";
                                }

                                // Aggregate cells always use a white background and black text,
                                // whatever the GroupFooter style sets.
                                backgroundColor = System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.White);
                                textColor = System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.Black);

                                System.Type _type_ = _generalReportRdlc.ReportColumnDefinition[columnName].Type;

                                // This is the same rule as elsewhere: a non-Default Alignment
                                // wins, otherwise the alignment comes from the column type.
                                textAlign = _generalReportRdlc.ReportColumnDefinition[columnName].Alignment == GeneralReportRdlc.Alignment.Default ? determineTextAlign(_type_) : _generalReportRdlc.ReportColumnDefinition[columnName].Alignment.ToString();
                                bool visibility = _generalReportRdlc.ReportColumnDefinition[columnName].ShowInReport && !_generalReportRdlc.ReportColumnDefinition[columnName].HideByShrinkReport;

                                // These cells sit inside the group's footer member, so their Sum
                                // and Count expressions cover the rows of the current group
                                // instance.
                                tablixCellsTableFooterGroupList.Add(createTablixCell(Section.TableFooter, _name, backgroundColor, textColor, textAlign, _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Font.Style.ToString(), _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt", colIndex, _value, _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Font.FontFamily.Name, _type_, _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Borders, 0, visibility.ToString().ToLower(),false));
                            }
                        }

                        tablixCellsTypeFooterGroup.Items = tablixCellsTableFooterGroupList.ToArray();

                        tablixRowTypeFooterGroup.Items = new object[] { 
                            _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Height.ToString()+"mm", 
                            tablixCellsTypeFooterGroup
                        };
                        #endregion
                        tablixRowTypeFooterList.Add(tablixRowTypeFooterGroup);

                        // Steps the indentation back out after this group's footers. It subtracts
                        // the padding of the enclosing group, which the header loop added.
                        if (i > 0)
                            groupCounter = groupCounter - _generalReportRdlc.ReportGroupDefinition[keys[i - 1]].GroupHeader.GroupPadding;
                    }

                    // The final grouped order is group headers from outer to inner, table header,
                    // detail, and group footer pairs from inner to outer. Then come the table
                    // footer, optional record count, sort, filter and custom rows. The table
                    // header member lies inside the innermost group, so its row repeats for each
                    // instance of that group.
                    List<TablixRowType> tablxRowTypeList = new List<TablixRowType>();
                    tablxRowTypeList.AddRange(tablixRowTypeHeaderList.ToArray());
                    tablxRowTypeList.AddRange(new TablixRowType[] { tablixRowTypeHeader, tablixRowTypeDetail });
                    tablxRowTypeList.AddRange(tablixRowTypeFooterList.ToArray());

                    if (_generalReportRdlc.ShowNumberOfRecords)
                    {
                        tablxRowTypeList.AddRange(new TablixRowType[] {
                            tablixRowTypeFooter, tablixRowInfo, tablixRowInfo2, tablixRowInfo3
                        });
                    }
                    else
                    {
                        tablxRowTypeList.AddRange(new TablixRowType[] {
                            tablixRowTypeFooter, tablixRowInfo2, tablixRowInfo3
                        });
                    }

                    tablxRowTypeList.AddRange(tablixRowsInfoMore.ToArray());
                    tablixRowsType.Items = tablxRowTypeList.ToArray();
                    #endregion
                }
            }

            return tablixRowsType;
        }

        /// <summary>
        /// Builds a group member and, recursively, the groups nested in it, without hardcoding group levels
        /// </summary>
        private TablixMemberType generateGroup(TablixMemberType tablixMemberType_Group, TablixMemberType tablixMembersRowTableHeader, TablixMemberType tablixMembersRowTableDetail, int index)
        {
            //Atributy
            string[] keys = _generalReportRdlc.ReportGroupDefinition.Keys.ToArray<string>();
            // index picks the group level in key order, where 0 is the outermost level and
            // keyscnt-1 the innermost.
            int keyscnt = _generalReportRdlc.ReportGroupDefinition.Keys.Count;
            GeneralReportRdlc.GroupDefinition groupDefinition = _generalReportRdlc.ReportGroupDefinition[keys[index]];
            
            TablixMembersType tablixMembersType_Group = new TablixMembersType();
            GroupType groupType_GroupExpression = new GroupType();
            StringLocIDType sit_DocumetMapLabel = null;
            GroupExpressionsType groupExpressionsType_Expression = new GroupExpressionsType();
            SortExpressionsType sortExpressionsType_Sort = new SortExpressionsType();
            SortExpressionType sortExpressionType_Expression = new SortExpressionType();

            //Group expression
            string _valueGroup = "=Fields!" + keys[index] + ".Value";
            // DateTime keys are grouped on their short-date text, so rows with the same date but
            // different times fall into one group.
            if (_generalReportRdlc.ReportColumnDefinition[keys[index]].Type.Equals(typeof(DateTime)))
                _valueGroup = string.Format("=FormatDateTime(Fields!{0}.Value, DateFormat.ShortDate)", keys[index]);

            // The document map label shows the value, or NullValueCaption when it is null. Bool
            // keys use two fixed literal labels, and DateTime keys use the short date.
            string _valueDocMap = string.Format("=IIf(IsNothing(CStr(Fields!{0}.Value)),\"{1}\",CStr(Fields!{0}.Value))", keys[index],RdlcConstant.NullValueCaption);
            if (_generalReportRdlc.ReportColumnDefinition[keys[index]].Type.Equals(typeof(bool)))
                _valueDocMap = string.Format("=IIf(Fields!{0}.Value=true,\"Ano\",\"Ne\")", keys[index]);
            if (_generalReportRdlc.ReportColumnDefinition[keys[index]].Type.Equals(typeof(System.DateTime)))
                _valueDocMap = string.Format("=IIf(IsNothing(Fields!{0}.Value),\"{1}\",FormatDateTime(Fields!{0}.Value, DateFormat.ShortDate))", keys[index], RdlcConstant.NullValueCaption);

            // The label is set only when ShowDocumentMap is on. Otherwise the DocumentMapLabel
            // slot holds null while its element name stays in ItemsElementName.
            if(_generalReportRdlc.ReportGroupDefinition[keys[index]].ShowDocumentMap)
            {
                sit_DocumetMapLabel = new StringLocIDType();                
                sit_DocumetMapLabel.Value = _valueDocMap;
            }

            groupExpressionsType_Expression.GroupExpression = new string[] { _valueGroup };

            // Each group is named "group_" plus its key. Dictionary keys are distinct, so the
            // group names are distinct too.
            groupType_GroupExpression.Name = "group_" + keys[index];            
            groupType_GroupExpression.Items = new object[] {
                groupExpressionsType_Expression,//GroupExpressions
                sit_DocumetMapLabel//DocumentMapLabel                
            };
            groupType_GroupExpression.ItemsElementName = new ItemsChoiceType17[] {
                ItemsChoiceType17.GroupExpressions,
                ItemsChoiceType17.DocumentMapLabel                
            };

            //Default tree format is sort by poradi
            if (_generalReportRdlc.IsTree)
            {
                // In tree mode every level sorts by the field poradi ascending, whatever
                // SortDirection says.
                sortExpressionType_Expression.Items = new object[] { "=Fields!poradi.Value", SortExpressionTypeDirection.Ascending };
            }
            else
            {
                if (groupDefinition.SortDirection.Equals(Sestavy.GeneralReportRdlc.SortDirection.Ascending))
                {
                    sortExpressionType_Expression.Items = new object[] { "=Fields!" + keys[index] + ".Value", SortExpressionTypeDirection.Ascending };
                }
                else if (groupDefinition.SortDirection.Equals(Sestavy.GeneralReportRdlc.SortDirection.Descending))
                {
                    sortExpressionType_Expression.Items = new object[] { "=Fields!" + keys[index] + ".Value", SortExpressionTypeDirection.Descending };
                }
                else
                {
                    // A direction other than Ascending or Descending adds the expression with no
                    // direction item.
                    sortExpressionType_Expression.Items = new object[] { "=Fields!" + keys[index] + ".Value" };
                }
            }

            sortExpressionsType_Sort.SortExpression = new SortExpressionType[] { sortExpressionType_Expression };

            //Tablix member cells
            TablixMemberType tablixMemberType_GroupHeader = new TablixMemberType();
            if (_generalReportRdlc.IsTree)
            {
                // In tree mode the group header is hidden through an expression whenever the key
                // field is null, instead of using the Supress flag.
                tablixMemberType_GroupHeader.Items = new object[] { visibilityType("=IsNothing(Fields!" + keys[index] + ".Value)") };
            }
            else
                tablixMemberType_GroupHeader.Items = new object[] { visibilityType(groupDefinition.GroupHeader.Supress.ToString().ToLower()) };

            tablixMemberType_GroupHeader.ItemsElementName = new ItemsChoiceType72[] { ItemsChoiceType72.Visibility };

            TablixMemberType tablixMemberType_GroupMembers=new TablixMemberType();


            // The innermost level holds the shared table header and detail members. Any other
            // level recurses, and the recursion fills tablixMemberType_GroupMembers in place, so
            // its return value is not needed. With two groups: level 0 is [H0, [level 1: H1,
            // [header, detail], F1, FC1], F0, FC0].
            if (index == keyscnt-1)
            {
                TablixMembersType tablixMembersType_Group_Members = new TablixMembersType();
                tablixMembersType_Group_Members.TablixMember=new TablixMemberType[2]{ tablixMembersRowTableHeader, tablixMembersRowTableDetail };
                tablixMemberType_GroupMembers.Items = new object[] { tablixMembersType_Group_Members };
                tablixMemberType_GroupMembers.ItemsElementName = new ItemsChoiceType72[] { ItemsChoiceType72.TablixMembers };
            }
                
            else
                generateGroup(tablixMemberType_GroupMembers, tablixMembersRowTableHeader, tablixMembersRowTableDetail, index + 1);

            TablixMemberType tablixMemberType_GroupFooter = new TablixMemberType();
            tablixMemberType_GroupFooter.Items = new object[] { visibilityType(groupDefinition.GroupFooter.Supress.ToString().ToLower()) };
            tablixMemberType_GroupFooter.ItemsElementName = new ItemsChoiceType72[] { ItemsChoiceType72.Visibility };

            TablixMemberType tablixMemberType_GroupFooterCaption = new TablixMemberType();
            tablixMemberType_GroupFooterCaption.Items = new object[] { visibilityType(groupDefinition.GroupFooter.Supress.ToString().ToLower()) };
            tablixMemberType_GroupFooterCaption.ItemsElementName = new ItemsChoiceType72[] { ItemsChoiceType72.Visibility };

            //Definition of Group
            tablixMembersType_Group.TablixMember = new TablixMemberType[4] { 
                tablixMemberType_GroupHeader,
                tablixMemberType_GroupMembers,
                tablixMemberType_GroupFooter,
                tablixMemberType_GroupFooterCaption
            };

            // The group member's Items order is Group, SortExpressions and TablixMembers. It must
            // stay aligned with the ItemsElementName array that follows.
            tablixMemberType_Group.Items = new object[] { 
                groupType_GroupExpression,
                sortExpressionsType_Sort,
                tablixMembersType_Group
            };

            tablixMemberType_Group.ItemsElementName = new ItemsChoiceType72[] { 
                ItemsChoiceType72.Group,
                ItemsChoiceType72.SortExpressions,
                ItemsChoiceType72.TablixMembers
            };


            return tablixMemberType_Group;
        }

        /// <summary>
        /// Returns null when ColumnsToSort is empty. Otherwise it adds one expression per column
        /// whose direction is not None, in key order; if every direction is None, the result holds
        /// an empty array.
        /// </summary>
        private SortExpressionsType createSortExpressions()
        {
            SortExpressionsType sortExpressionsType = null;
            bool isSortEnabled = false;

            isSortEnabled = _generalReportRdlc.ColumnsToSort.Count > 0;

            if (isSortEnabled)
            {
                sortExpressionsType = new SortExpressionsType();

                List<SortExpressionType> sortExpressionTypes = new List<SortExpressionType>();
                foreach (string columnName in _generalReportRdlc.ColumnsToSort.Keys)
                {
                    GeneralReportRdlc.SortDirection sortDir = _generalReportRdlc.ColumnsToSort[columnName];
                    if (!sortDir.Equals(Sestavy.GeneralReportRdlc.SortDirection.None))
                    {
                        SortExpressionType sortExpressionType = new SortExpressionType();

                        if (sortDir.Equals(Sestavy.GeneralReportRdlc.SortDirection.Ascending))
                        {
                            sortExpressionType.Items = new object[] { "=Fields!" + columnName + ".Value", SortExpressionTypeDirection.Ascending };
                        }
                        else if (sortDir.Equals(Sestavy.GeneralReportRdlc.SortDirection.Descending))
                        {
                            sortExpressionType.Items = new object[] { "=Fields!" + columnName + ".Value", SortExpressionTypeDirection.Descending };
                        }
                        else
                        {
                            sortExpressionType.Items = new object[] { "=Fields!" + columnName + ".Value" };
                        }

                        sortExpressionTypes.Add(sortExpressionType);
                    }
                }

                sortExpressionsType.SortExpression = sortExpressionTypes.ToArray();
            }

            return sortExpressionsType;
        }

        /// <summary>
        /// A visible column takes its Width in points, for example 80 gives "80pt". A column not
        /// shown, or hidden by shrinking, gets "0pt".
        /// </summary>
        private TablixColumnType createTablixColumnType(string colName)
        {
            TablixColumnType tablixColumnType = new TablixColumnType();

            string width = "100pt";
            if (_generalReportRdlc.ReportColumnDefinition[colName].ShowInReport && !_generalReportRdlc.ReportColumnDefinition[colName].HideByShrinkReport)
                width = _generalReportRdlc.ReportColumnDefinition[colName].Width.ToString() + "pt";
            else
                width = "0pt";

            tablixColumnType.Items = new object[] { width };//TablixColumn width

            return tablixColumnType;
        }

        #endregion

        #region TablixCell

        /// <summary>
        /// This overload passes an empty list of extra text runs, so the cell holds only the run
        /// built from _value.
        /// </summary>
        private TablixCellType createTablixCell(Section _section, string _name, string backgroundColor, string textColor, string textAlign, string fontWeight, string fontSize, uint _zindex, string _value, string fontFamily, System.Type _type, Sestavy.GeneralReportRdlc.Borders _borders, uint colSpan, string visibility,bool _canGrow)
        {
            return createTablixCell(_section, _name, backgroundColor, textColor, textAlign, fontWeight, fontSize, _zindex, _value, fontFamily, _type, _borders, colSpan, new List<TextRunType>(), visibility, _canGrow);
        }

        /// <summary>
        /// Builds a TablixCell holding a CellContents with one Textbox, which holds one Paragraph
        /// with its TextRuns. The text run style carries color, size, family, format, italic and
        /// bold. The paragraph style carries alignment, and the textbox style carries background,
        /// padding and borders.
        /// </summary>
        private TablixCellType createTablixCell(Section _section, string _name, string backgroundColor, string textColor, string textAlign, string fontWeight, string fontSize, uint _zindex, string _value, string fontFamily, System.Type _type, Sestavy.GeneralReportRdlc.Borders _borders, uint colSpan, List<TextRunType> textRunTypeToAdd, string visibility, bool _canGrow)
        {
            TablixCellType tablixCellType = new TablixCellType();
            CellContentsType cellContentsType = new CellContentsType();
            TextboxType textboxType = new TextboxType();
            ParagraphsType paragraphsType = new ParagraphsType();
            ParagraphType paragraphType = new ParagraphType();
            TextRunsType textRunsType = new TextRunsType();
            TextRunType textRunType = new TextRunType();
            StyleType styleType1 = new StyleType();
            StyleType styleType2 = new StyleType();
            StyleType styleType3 = new StyleType();
            BorderType borderType = new BorderType();

            // Bool values in detail or group-header sections switch to the Wingdings font, so
            // their character codes render in that font.
            if (_type.Equals(typeof(bool)) && (_section.Equals(Section.TableDetail) || _section.Equals(Section.GroupHeader)))
                fontFamily = "Wingdings";

            //textBox CanGrow and style
            List<ItemsChoiceType4> itchoose = new List<ItemsChoiceType4>();
            List<object> iteams = new List<object>();

            // The run style always starts with color, size and family. Format, italic and bold are
            // appended after these as they apply, and each entry gets its matching choice name in
            // itchoose.
            iteams.AddRange(new object[]{
                            textColor,
                            fontSize,
                            fontFamily
            });
            itchoose.AddRange(new ItemsChoiceType4[]{
                            ItemsChoiceType4.Color,
                            ItemsChoiceType4.FontSize,
                            ItemsChoiceType4.FontFamily
            });

            LocIDStringWithDataTypeAttribute _locIDStringWithDataType = new LocIDStringWithDataTypeAttribute();
            _locIDStringWithDataType.DataType = StringWithDataTypeAttributeDataType.String;
            _locIDStringWithDataType.DataTypeSpecified = true;
            _locIDStringWithDataType.EvaluationMode = EvaluationModeType.Auto;
            // The value is marked as String with automatic evaluation, so literal text and
            // expressions starting with = are both accepted.
            _locIDStringWithDataType.Value = _value;

            // A typed value is used only for detail cells. For example, int becomes Integer and
            // float falls through to String.
            if (_type != null && _section.Equals(Section.TableDetail))
            {
                _locIDStringWithDataType.DataType = determineColumnDataType(_type);
            }

            // Detail, footer and group-header cells get a Format entry. DateTime gives
            // "dd.MM.yyyy", double and decimal give "N", and any other type adds an empty string.
            if (_type != null && (_section.Equals(Section.TableDetail) || _section.Equals(Section.TableFooter) || _section.Equals(Section.GroupHeader)))
            {
                string format = determineFormat(_type);
                iteams.Add(format);
                itchoose.Add(ItemsChoiceType4.Format);
            }

            // FontStyle.ToString() for combined flags gives "Bold, Italic" with no '|', so the
            // split yields one part and both substring checks still match, adding Italic and Bold.
            // Regular matches neither check, and Underline and Strikeout are not carried over.
            string[] fw = fontWeight.Split('|');
            foreach (string p in fw)
            {
                if (p.ToLower().IndexOf("italic") > -1)
                {
                    iteams.Add("Italic");
                    itchoose.Add(ItemsChoiceType4.FontStyle);
                }
                if (p.ToLower().IndexOf("bold") > -1)
                {
                    iteams.Add("Bold");
                    itchoose.Add(ItemsChoiceType4.FontWeight);
                }
            }

            styleType1.Items = iteams.ToArray();
            styleType1.ItemsElementName = itchoose.ToArray();

            textRunType.Items = new object[]{
                styleType1,
                _locIDStringWithDataType
            };


            textRunType.ItemsElementName = new ItemsChoiceType11[] {
                ItemsChoiceType11.Style,
                ItemsChoiceType11.Value
            };

            // The cell's own run always comes first, followed by any extra runs in the order
            // given.
            List<TextRunType> textRunTypeList = new List<TextRunType>();
            textRunTypeList.Add(textRunType);
            if (textRunTypeToAdd.Count > 0)
            {
                textRunTypeList.AddRange(textRunTypeToAdd.ToArray());
            }
            textRunsType.TextRun = textRunTypeList.ToArray();

            // Alignment goes on the paragraph style, not on the text run style.
            styleType3.Items = new object[] { textAlign };
            styleType3.ItemsElementName = new ItemsChoiceType4[] { ItemsChoiceType4.TextAlign };

            paragraphType.Items = new object[] { textRunsType, styleType3 };
            paragraphType.ItemsElementName = new ItemsChoiceType12[] { ItemsChoiceType12.TextRuns, ItemsChoiceType12.Style };
            paragraphsType.Paragraph = new ParagraphType[] { paragraphType };

            // The textbox style holds the background, all four paddings from
            // RdlcConstant.CellPadding and the default border.
            borderType = ReturnBorderType(_borders.Border);
            List<object> _items = new List<object>();
            List<ItemsChoiceType4> _itemsChooice = new List<ItemsChoiceType4>();
            _items.AddRange(new object[]{
                                        backgroundColor,
                                        RdlcConstant.CellPadding,RdlcConstant.CellPadding,RdlcConstant.CellPadding,RdlcConstant.CellPadding,
                                        borderType
            });
            _itemsChooice.AddRange(new ItemsChoiceType4[]{
                                        ItemsChoiceType4.BackgroundColor,
                                        ItemsChoiceType4.PaddingLeft,ItemsChoiceType4.PaddingRight,ItemsChoiceType4.PaddingTop,ItemsChoiceType4.PaddingBottom,
                                        ItemsChoiceType4.Border
            });

            // A side border is emitted only when its Style differs from the default border's
            // Style. A side that differs only in color or width is not written.
            if (!_borders.LeftBorder.Style.Equals(_borders.Border.Style))
            {
                _items.Add(ReturnBorderType(_borders.LeftBorder));
                _itemsChooice.Add(ItemsChoiceType4.LeftBorder);
            }

            if (!_borders.RightBorder.Style.Equals(_borders.Border.Style))
            {
                _items.Add(ReturnBorderType(_borders.RightBorder));
                _itemsChooice.Add(ItemsChoiceType4.RightBorder);
            }

            if (!_borders.TopBorder.Style.Equals(_borders.Border.Style))
            {
                _items.Add(ReturnBorderType(_borders.TopBorder));
                _itemsChooice.Add(ItemsChoiceType4.TopBorder);
            }

            if (!_borders.BottomBorder.Style.Equals(_borders.Border.Style))
            {
                _items.Add(ReturnBorderType(_borders.BottomBorder));
                _itemsChooice.Add(ItemsChoiceType4.BottomBorder);
            }

            styleType2.Items = _items.ToArray();
            styleType2.ItemsElementName = _itemsChooice.ToArray();

            textboxType.Name = _name;
            // CanGrow is true unless FixedColumnWidth is set, in which case _canGrow decides. The
            // visibility argument means visible, so it is inverted for Hidden: "true" becomes
            // "false". bool.Parse throws on any other string.
            textboxType.Items = new object[] { !_generalReportRdlc.FixedColumnWidth?true:_canGrow, true, _zindex, paragraphsType, styleType2, visibilityType((!bool.Parse(visibility)).ToString().ToLower()) };
            textboxType.ItemsElementName = new ItemsChoiceType14[] { ItemsChoiceType14.CanGrow, ItemsChoiceType14.KeepTogether, ItemsChoiceType14.ZIndex, ItemsChoiceType14.Paragraphs, ItemsChoiceType14.Style, ItemsChoiceType14.Visibility };

            // A colSpan of 0 emits no ColSpan element. Any other value spans that many columns,
            // which the callers pair with colSpan-1 empty padding cells.
            if (colSpan != 0)
            {
                cellContentsType.Items = new object[] { textboxType, colSpan };
                cellContentsType.ItemsElementName = new ItemsChoiceType71[] { ItemsChoiceType71.Textbox, ItemsChoiceType71.ColSpan };
            }
            else
            {
                cellContentsType.Items = new object[] { textboxType };
                cellContentsType.ItemsElementName = new ItemsChoiceType71[] { ItemsChoiceType71.Textbox };
            }

            tablixCellType.Items = new object[] { cellContentsType };

            return tablixCellType;
        }

        #endregion

        #region TablixRow

        private TablixRowType createTablixRowType()
        {
            TablixRowType tablixRowType = new TablixRowType();

            return tablixRowType;
        }

        #endregion

        #region Ext-methods

        /// <summary>
        /// Wraps a string as the Hidden element. The string may be a literal "true" or "false", or
        /// an expression such as =IsNothing(Fields!X.Value).
        /// </summary>
        private VisibilityType visibilityType(string visibility)
        {
            VisibilityType visibilityType = new VisibilityType()
            {
                Items = new object[] { visibility },
                ItemsElementName = new ItemsChoiceType7[] { ItemsChoiceType7.Hidden }
            };

            return visibilityType;
        }

        /// <summary>
        /// double, decimal, short, int and long align Right, bool aligns Center, and every other
        /// type, including float and DateTime, aligns Left.
        /// </summary>
        private static string determineTextAlign(System.Type _type)
        {
            string align = "";
            if (_type.Equals(typeof(double)) || _type.Equals(typeof(decimal)) || _type.Equals(typeof(short)) || _type.Equals(typeof(int)) || _type.Equals(typeof(long)))
                align = "Right";
            else if (_type.Equals(typeof(bool)))
                align = "Center";
            else align = "Left";

            return align;
        }

        /// <summary>
        /// Only DateTime, double and decimal get a format. All other types return an empty string,
        /// which createTablixCell still adds as the Format value.
        /// </summary>
        private static string determineFormat(System.Type _type)
        {
            string format = "";

            if (_type.Equals(typeof(System.DateTime)))
                format = "dd.MM.yyyy";
            else if (_type.Equals(typeof(double)) || _type.Equals(typeof(decimal)))
                format = "N";

            return format;
        }

        /// <summary>
        /// Converts a configured border into the color, style name and width elements, with the
        /// width in points, for example 1 becomes "1pt". Public and static, so it needs none of the
        /// instance state set by the entry points.
        /// </summary>
        public static BorderType ReturnBorderType(Sestavy.GeneralReportRdlc.Border border)
        {
            return new BorderType()
            {
                Items = new object[] { 
                    System.Drawing.ColorTranslator.ToHtml(border.Color),
                    border.Style.ToString(),
                    border.Width.ToString()+"pt" },
                ItemsElementName = new ItemsChoiceType2[] { 
                    ItemsChoiceType2.Color,
                    ItemsChoiceType2.Style,
                    ItemsChoiceType2.Width }
            };
        }

        /// <summary>
        /// The starting value is replaced on every branch. DateTime maps to DateTime, double and
        /// decimal to Float, bool to Boolean, short, int and long to Integer, and anything else to
        /// String.
        /// </summary>
        private StringWithDataTypeAttributeDataType determineColumnDataType(System.Type _type)
        {
            StringWithDataTypeAttributeDataType DataTypeVariable = StringWithDataTypeAttributeDataType.Boolean;
            if (_type.Equals(typeof(System.DateTime)))
                DataTypeVariable = StringWithDataTypeAttributeDataType.DateTime;
            else if (_type.Equals(typeof(double)) || _type.Equals(typeof(decimal)))
                DataTypeVariable = StringWithDataTypeAttributeDataType.Float;
            else if (_type.Equals(typeof(bool)))
                DataTypeVariable = StringWithDataTypeAttributeDataType.Boolean;
            else if (_type.Equals(typeof(short)) || _type.Equals(typeof(int)) || _type.Equals(typeof(long)))
                DataTypeVariable = StringWithDataTypeAttributeDataType.Integer;
            else DataTypeVariable = StringWithDataTypeAttributeDataType.String;

            return DataTypeVariable;
        }                

        #endregion
        #region enum

        /// <summary>
        /// The section value controls which cells get Wingdings, a typed value and a format in
        /// createTablixCell.
        /// </summary>
        public enum Section : int
        { 
            TableHeader,TableDetail,TableFooter,GroupHeader,GroupFooter
        }
        #endregion
    }
}
