namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Značka WinForms číselníku (AvCiselnik), podle které jej najdou filtry a sestavy.
    /// </summary>
    public interface AvICiselnik : CYVETO.Sys.XamlPrizpusobeni.ICiselnik
    {
    }
}
