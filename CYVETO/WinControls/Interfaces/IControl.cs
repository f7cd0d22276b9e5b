namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Umístění prvku, který se vkládá do formuláře přes rozhraní (seznam agendy ve Windows klientu).
    /// </summary>
    public interface IControl
    {
        System.Drawing.Size Size { get; set; }

        System.Drawing.Point Location { get; set; }

        string Name { get; set; }

        int TabIndex { get; set; }
    }
}
