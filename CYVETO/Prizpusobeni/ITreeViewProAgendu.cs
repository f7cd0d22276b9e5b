namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Stromový seznam agendy (WinForms nebo WPF podle rozhraní), jak jej vrací CYVETOAplication.TreeViewProAgendu.
    /// </summary>
    public interface ITreeViewProAgendu
    {
    }
}
