namespace CYVETO.MileRio
{
    /// <summary>A value of the DB value types (DBGuid, DBString, DBDateTime, ...), compared by UserFunction.CYVETOEquals.</summary>
    public interface IAvDataType
    {
    }
}
