namespace CYVETO.MileRio
{
    /// <summary>A history item of a SmallHistoricObject, kept by a transaction.</summary>
    public interface ISmallHistoricItem
    {
    }
}
