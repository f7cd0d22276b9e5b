namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Seznam hlásí, že se vybral řádek (UID seznamu, vybraný řádek), aby se s ním srovnaly detail a menu.
    /// </summary>
    public delegate void SynchronizeDelegate(string UID, System.Data.DataRow dr);
}
