using System;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Values for the export and import of an object's properties (SmallBaseObject.GetValuesForExportImport).
    /// </summary>
    public static class ExportImportEnums
    {
        /// <summary>
        /// What GetValuesForExportImport is asked for; its callers pass it as the int argument.
        /// </summary>
        public static class TypKopietProperties
        {
            /// <summary>All writable properties (the plain first pass, the default 1 of GetValuesForExportImport).</summary>
            public const int CopyAllProp = 1;
        }
    }
}
