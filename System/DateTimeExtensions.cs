/*
 * Extension methods that format a DateTime as day.month.year, adding 24-hour time in
 * CYVETOToString.
 */
using System;

namespace System
{
    public static class DateTimeExtensions
    {
        public static string CYVETOToShortDateString(this DateTime dt, bool format_dd_MM_yyyy = true)
        {
            // When false, the current culture's short date pattern is used with every space
            // removed.
            if (format_dd_MM_yyyy)
                return dt.ToString("dd.MM.yyyy");
            else
                return dt.ToShortDateString().Replace(" ", "");
        }

        public static string CYVETOToString(this DateTime dt)
        {
            return dt.ToString("dd.MM.yyyy HH:mm:ss");
        }
    }
}
