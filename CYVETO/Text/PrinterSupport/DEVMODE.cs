using System;

namespace CYVETO.Text.PrinterSupport
{
    #region PrinterDefaults

    /*
    typedef struct _PRINTER_DEFAULTS { // pdef
      LPTSTR pDatatype;
      LPDEVMODE pDevMode;
      ACCESS_MASK DesiredAccess;
    } PRINTER_DEFAULTS, *PPRINTER_DEFAULTS;
     */

    /// <summary>
    ///     This is the PRINTER_DEFAULTS struct
    /// </summary>
    public struct PrinterDefaults
    {
        /// <summary>
        /// Field order must stay as in PRINTER_DEFAULTS, since the struct is passed to native code
        /// by layout.
        /// </summary>
        public IntPtr pDataType;
        public IntPtr pDevMode;
        public PrinterAccess DesiredAccess;
    }
    #endregion /*Defaults*/


    #region Access Rights

    /// <summary>Printer Access Rights</summary> 
    public enum PrinterAccess
    {
        /// <summary>
        /// Values are bit flags and may be combined with a bitwise OR.
        /// </summary>
        ServerAdmin = 0x00000001,
        ServerEnum = 0x00000002,
        PrinterAdmin = 0x00000004,
        PrinterUse = 0x00000008,
        JobAdmin = 0x00000010,
        JobRead = 0x00000020,
        StandardRightsRequired = 0x000F0000,
        /// <summary>
        /// Combines to 0x000F000C: standard rights plus printer admin and printer use.
        /// </summary>
        PrinterAllAccess = StandardRightsRequired | PrinterAdmin | PrinterUse,
    }
    #endregion /*Access values*/
}
