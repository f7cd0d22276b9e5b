namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// How a CYVETO form was closed; Uloz = closed by saving.
    /// </summary>
    public enum CYVETODialogResult
    {
        None,
        OK,
        Uloz,
        Yes,
        No,
        CYVETOOk,
        CYVETOCancel,
    }
}
