namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// Editační prvek seznamu vlastností, který potřebuje celý editovaný objekt (Data), nejen hodnotu vlastnosti.
    /// </summary>
    public interface IPropertyListBoxDataItemControl
    {
        object Data { get; set; }
    }
}
