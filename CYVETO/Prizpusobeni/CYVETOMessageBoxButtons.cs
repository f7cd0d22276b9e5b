namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Tlačítka hlášky (jména jako System.Windows.Forms.MessageBoxButtons).
    /// </summary>
    public enum CYVETOMessageBoxButtons
    {
        OK, OKCancel, AbortRetryIgnore, YesNoCancel, YesNo, RetryCancel
    }
}
