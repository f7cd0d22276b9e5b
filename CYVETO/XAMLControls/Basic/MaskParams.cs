namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Settings shared by the masked number fields.
    /// </summary>
    public class MaskParams
    {
        /// <summary>
        /// Which sign a number field accepts: positive only, negative only, or both.
        /// </summary>
        public enum KladnaZapornaObojiEnum
        {
            Oboji,
            Kladna,
            Zaporna,
        }
    }
}
