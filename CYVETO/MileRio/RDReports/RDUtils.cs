/*
 * Converts style values stored as strings into System.Drawing fonts and colors and into report
 * border settings, and applies a stored style to a GeneralReportRdlc.
 * ApplyStyleToGeneralReportRdlc loads the style's sections and routes each one, by its section
 * type, to the page helper or the group helper. The group helper does what the page helper does
 * and adds borders. Both helpers go through the string converters, which split their input on '|'
 * or parse a packed integer.
 */
using CYVETO.MileRio.Security;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Drawing;

namespace CYVETO.MileRio.RDReports
{
    public class RDUtils
    {
        /// <summary>
        /// Parses "name|size|bold|italic", where bold and italic are "1" or "0"; for example
        /// "Arial|10|0|1" yields a 10-point italic Arial. Every font is built in points with the
        /// same character-set byte.
        /// </summary>
        public static Font ConvertFromStringToFont(DBString _font)
        {
            Font font = new System.Drawing.Font("Arial", 8, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(238));
            string[] fontTable;
            string fontName;
            float fontSize;
            string fontBold;
            string fontItalic;
            fontTable = _font.ToString().Split('|');
            fontName = fontTable[0];
            fontSize = float.Parse(fontTable[1]);
            fontBold = fontTable[2];
            fontItalic = fontTable[3];
            // Only a value split into exactly four parts replaces the default Arial 8 bold font
            // created above.
            if (fontTable.Length==4)
            {                                               
                // Any pair other than 0/0, 1/0 or 0/1, including values that are neither "0" nor
                // "1", falls to the last branch and gives bold italic.
                if (fontBold == "0" && fontItalic == "0")
                    font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(238));
                else if (fontBold == "1" && fontItalic == "0")
                    font = new Font(fontName, fontSize, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(238)); 
                else if (fontBold == "0" && fontItalic == "1")
                    font = new Font(fontName, fontSize, FontStyle.Italic, GraphicsUnit.Point, Convert.ToByte(238));
                else
                    font = new Font(fontName, fontSize, FontStyle.Bold |  FontStyle.Italic, GraphicsUnit.Point, Convert.ToByte(238));
            }
            return font;
        }

        public static Color ConvertFromStringToColor(DBString _color)
        {            
            Color color = System.Drawing.Color.FromArgb(0,0,0);
            // The string is a signed packed ARGB integer; for example "-65536" is 0xFFFF0000 and
            // gives opaque red.
            color = System.Drawing.Color.FromArgb(int.Parse(_color.ToString()));
            return color;
        }

        /// <summary>
        /// Parses "color|style|width|top|bottom|left|right". Color, style (an enum member name) and
        /// width go to the overall border and all four sides, then a side flag of "0" sets that
        /// side's style to None. For example "-16777216|&lt;style&gt;|2|1|0|1|1" gives width-2
        /// black borders with no bottom line. Input that does not split into exactly seven parts
        /// returns Borders unchanged.
        /// </summary>
        public static CYVETO.Sestavy.GeneralReportRdlc.Borders ConvertFromStringToBorder(string _borderStyle)
        {
            CYVETO.Sestavy.GeneralReportRdlc.Borders borders = new CYVETO.Sestavy.GeneralReportRdlc.Borders();
            string[] borderTable;

            borderTable = _borderStyle.ToString().Split('|');
            if (borderTable.Length == 7)
            {
                borders.Border.Color =
                    borders.TopBorder.Color =
                    borders.BottomBorder.Color =
                    borders.LeftBorder.Color =
                    borders.RightBorder.Color = ConvertFromStringToColor((DBString)borderTable[0]);
                borders.Border.Style =
                    borders.TopBorder.Style =
                    borders.BottomBorder.Style =
                    borders.LeftBorder.Style =
                    borders.RightBorder.Style = (CYVETO.Sestavy.GeneralReportRdlc.BorderStyle)Enum.Parse(typeof(CYVETO.Sestavy.GeneralReportRdlc.BorderStyle), borderTable[1]);
                borders.Border.Width =
                    borders.TopBorder.Width = 
                    borders.BottomBorder.Width = 
                    borders.LeftBorder.Width = 
                    borders.RightBorder.Width = int.Parse(borderTable[2]);
                // The overall Border keeps the parsed style whatever the flags; any flag other
                // than "0" leaves that side as parsed.
                borders.TopBorder.Style = (borderTable[3] == "0") ? CYVETO.Sestavy.GeneralReportRdlc.BorderStyle.None : borders.TopBorder.Style;
                borders.BottomBorder.Style = (borderTable[4] == "0") ? CYVETO.Sestavy.GeneralReportRdlc.BorderStyle.None : borders.BottomBorder.Style;
                borders.LeftBorder.Style = (borderTable[5] == "0") ? CYVETO.Sestavy.GeneralReportRdlc.BorderStyle.None : borders.LeftBorder.Style;
                borders.RightBorder.Style = (borderTable[6] == "0") ? CYVETO.Sestavy.GeneralReportRdlc.BorderStyle.None : borders.RightBorder.Style;
            }
            return borders;
        }

        /// <summary>
        /// sessionID falls back to the current session when it is null or empty. Sections are
        /// matched to the style by comparing IDs as strings, and each TypSekce must name a
        /// ReportSectionType member or Enum.Parse throws.
        /// </summary>
        public static void ApplyStyleToGeneralReportRdlc(CYVETO.Sestavy.GeneralReportRdlc _generalReportRdlc, DBGuid _cRDReportDefinitionStyle_id, string sessionID=null)
        {
            cRDReportDefinitionStyle reportDefinitionStyle;
            List<cRDReportDefinitionStyleSection> reportDefinitionStyleSection;
            
            if (String.IsNullOrEmpty(sessionID))
                sessionID = Session.Current.ID.ToString();

            reportDefinitionStyle = new cRDReportDefinitionStyle((DBGuid)sessionID);
            reportDefinitionStyle = (cRDReportDefinitionStyle)reportDefinitionStyle.ClientLoad(_cRDReportDefinitionStyle_id.ToString());
            
            reportDefinitionStyleSection = cRDReportDefinitionStyleSection.LoadToList((DBGuid)sessionID,
                HL => HL.CRDReportDefinitionStyle_id.ToString() == _cRDReportDefinitionStyle_id.ToString());
            foreach (cRDReportDefinitionStyleSection HL in reportDefinitionStyleSection)
            {
                // Page header and footer get colors, height and font only, while group and table
                // sections also get borders. Group header and footer go to GroupDefinitionStyle
                // and the rest to ReportSections; a type with no case leaves the report unchanged.
                switch ((ReportSectionType)Enum.Parse(typeof(ReportSectionType),HL.TypSekce.ToString()))
                {
                    case ReportSectionType.PageHeader:
                        applyStyleToGeneralReportRdlcPage(HL, _generalReportRdlc.ReportSections.PageHeader);
                        break;                    
                    case ReportSectionType.GroupHeader:
                        applyStyleToGeneralReportRdlcGroup(HL, _generalReportRdlc.GroupDefinitionStyle.GroupHeader); 
                        break;                    
                    case ReportSectionType.TableHeader:
                        applyStyleToGeneralReportRdlcGroup(HL, _generalReportRdlc.ReportSections.TableHeader); 
                        break;                    
                    case ReportSectionType.TableDetail:
                        applyStyleToGeneralReportRdlcGroup(HL, _generalReportRdlc.ReportSections.TableDetail);
                        // Detail rows also take alternating background and text colors.
                        _generalReportRdlc.ReportSections.TableDetail.BackgroundColorAlternate = ConvertFromStringToColor(HL.BarvaPozadiStridava);
                        _generalReportRdlc.ReportSections.TableDetail.TextColorAlternate = ConvertFromStringToColor(HL.BarvaTextuStridava);
                        break;                    
                    case ReportSectionType.TableFooter:
                        applyStyleToGeneralReportRdlcGroup(HL, _generalReportRdlc.ReportSections.TableFooter); 
                        break;                    
                    case ReportSectionType.GroupFooter:
                        applyStyleToGeneralReportRdlcGroup(HL, _generalReportRdlc.GroupDefinitionStyle.GroupFooter); 
                        break;
                    case ReportSectionType.PageFooter:
                        applyStyleToGeneralReportRdlcPage(HL, _generalReportRdlc.ReportSections.PageFooter); 
                        break;
                }
                
            }
        }

        /// <summary>
        /// Applies the page-level settings first, then replaces the section's borders with those
        /// parsed from Ohraniceni.
        /// </summary>
        private static void applyStyleToGeneralReportRdlcGroup(cRDReportDefinitionStyleSection _cRDReportDefinitionStyleSection, CYVETO.Sestavy.GeneralReportRdlc.Section _section)
        {
            applyStyleToGeneralReportRdlcPage(_cRDReportDefinitionStyleSection, _section);
            _section.Borders = ConvertFromStringToBorder(_cRDReportDefinitionStyleSection.Ohraniceni.ToString());

        }
        /// <summary>
        /// Sets colors from packed ARGB strings, the height from Vyska as an integer and the font
        /// from its pipe-separated form; parse failures propagate to the caller.
        /// </summary>
        private static void applyStyleToGeneralReportRdlcPage(cRDReportDefinitionStyleSection _cRDReportDefinitionStyleSection, CYVETO.Sestavy.GeneralReportRdlc.Section _section)
        {
            _section.BackgroundColor = ConvertFromStringToColor(_cRDReportDefinitionStyleSection.BarvaPozadi);
            _section.TextColor = ConvertFromStringToColor(_cRDReportDefinitionStyleSection.BarvaTextu);
            _section.Height = _cRDReportDefinitionStyleSection.Vyska.ToInt32();            
            _section.Font = ConvertFromStringToFont(_cRDReportDefinitionStyleSection.Font);
        }
    }
}
