using System;

namespace CYVETO.MileRio.Excel
{
    /// <summary>
    /// The font of a cell; null leaves Excel's default.
    /// </summary>
    [Serializable]
    public class CYVETOFont
    {
        public bool? Bold { get; set; }

        public int? Size { get; set; }
    }
}
