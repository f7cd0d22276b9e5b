namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Výsledek dialogu nezávislý na rozhraní: hodnoty DialogResult a vlastní výsledky formulářů (Uloz, CYVETOOk, CYVETOCancel).
    /// </summary>
    public enum CYVETODialogResult
    {
        None, OK, Cancel, Abort, Retry, Ignore, Yes, No, Uloz, CYVETOOk, CYVETOCancel
    }
}
