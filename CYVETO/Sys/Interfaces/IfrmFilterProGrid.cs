namespace CYVETO.Sys.Interfaces
{
    /// <summary>
    /// Filtrovací formulář gridu (WinControls frmFilterProGrid), jak jej znají ovládací prvky,
    /// které na něj drží odkaz (IObjectWithFrmFilterReference.FilterForm).
    /// </summary>
    public interface IfrmFilterProGrid
    {
    }
}
