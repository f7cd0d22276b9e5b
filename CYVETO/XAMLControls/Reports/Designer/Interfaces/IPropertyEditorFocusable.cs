namespace CYVETO.XAMLControls.Reports.Designer.Interfaces
{
    /// <summary>
    /// Objekt návrháře, jehož vlastnosti právě edituje seznam vlastností (editor má fokus).
    /// </summary>
    public interface IPropertyEditorFocusable
    {
        bool IsPropertyEditorFocused { get; set; }
    }
}
