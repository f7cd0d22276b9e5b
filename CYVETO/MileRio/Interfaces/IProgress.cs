using System;

namespace CYVETO.MileRio.Interfaces
{
    /// <summary>The progress of a long server action, kept under its id (ServerProgress).</summary>
    public interface IProgress
    {
        Guid Progress_id { get; set; }
    }
}
