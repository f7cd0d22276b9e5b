namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Objekt, který se srovná s řádkem vybraným v seznamu (ObjektProSynchronizaci seznamu).
    /// </summary>
    public interface AvISynchronize
    {
        void Synchronize(string UID, System.Data.DataRow dr);
    }
}
