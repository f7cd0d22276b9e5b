/*
 * Declares a grid cell-format event delegate and an extended, cloneable contract for where-able
 * controls.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.EDS.Base
{
    public delegate void FormatCellEventHandler(Object sender, DataGridFormatCellEventArgs e);

    /// <summary>
    /// Implementers give separate WHERE text for SQL queries and for filters.
    /// </summary>
    public interface IWhereAbleControlRozsireny : CYVETO.WinControls.Interfaces.IWhereAbleControl, ICloneable
    {
        String VratVyrazWhereProSQL();

        String VratVyrazWhereProFilter();
    }
}
