namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Ikona hlášky (jména jako System.Windows.Forms.MessageBoxIcon).
    /// </summary>
    public enum CYVETOMessageBoxIcon
    {
        None, Error, Hand, Stop, Question, Exclamation, Warning, Information, Asterisk
    }
}
