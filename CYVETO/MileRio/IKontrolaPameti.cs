namespace CYVETO.MileRio
{
    /// <summary>A window registered in KontrolaPameti's table of live objects.</summary>
    public interface IKontrolaPameti
    {
    }
}
