namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Field for an IČO (company identification number, at most 8 digits).
    /// </summary>
    public class CYVETOTextBoxICO : CYVETOTextBox
    {
        public CYVETOTextBoxICO()
        {
            MaxLength = 8;
        }
    }
}
