/*
 * Two pairs of static lookup tables translate between short codes and disposition enums: one pair
 * for DispositionEnum using chars, and one pair for DispositionDatovyZdrojEnum using strings.
 */
using System.Collections.Generic;

namespace CYVETO.MileRio.RDReports
{
    public class DispositionConvert
    {
        /// <summary>
        /// Indexing with a letter other than T, E or P throws KeyNotFoundException. The reverse
        /// table below must be kept in step with this one.
        /// </summary>
        public static Dictionary<char, DispositionEnum> DispositionCharToEnum = new Dictionary<char, DispositionEnum>()
        {
            { 'T', DispositionEnum.PublicPrint },
            { 'E', DispositionEnum.PublicEdit },
            { 'P', DispositionEnum.Private },
        };

        public static Dictionary<DispositionEnum, char> DispositionEnumToChar = new Dictionary<DispositionEnum, char>()
        {
            { DispositionEnum.PublicPrint, 'T' },
            { DispositionEnum.PublicEdit, 'E' },
            { DispositionEnum.Private, 'P' },
        };
    }

    public class DispositionDatovyZdrojConvert
    {
        /// <summary>
        /// Uses string codes, where C maps to PublicCopy instead of T to PublicPrint; E and P mean
        /// the same here as in the char tables.
        /// </summary>
        public static Dictionary<string, DispositionDatovyZdrojEnum> DispositionDatovyZdrojKodToEnum = new Dictionary<string, DispositionDatovyZdrojEnum>()
        {
            { "C", DispositionDatovyZdrojEnum.PublicCopy },
            { "E", DispositionDatovyZdrojEnum.PublicEdit },
            { "P", DispositionDatovyZdrojEnum.Private },
        };

        public static Dictionary<DispositionDatovyZdrojEnum, string> DispositionDatovyZdrojEnumToKod = new Dictionary<DispositionDatovyZdrojEnum, string>()
        {
            { DispositionDatovyZdrojEnum.PublicCopy, "C" },
            { DispositionDatovyZdrojEnum.PublicEdit, "E" },
            { DispositionDatovyZdrojEnum.Private, "P" },
        };
    }
}
