/*
 * Describes an object that carries a settable list of OneFile items together with a read-only int
 * byte limit, a DBGuid session id and a string ID, and declares a three-state enum.
 */
namespace CYVETO.Sys.FileManagementSystem {
    
    public interface IOneFileTransportObject {
        System.Collections.Generic.List<OneFile> TransportFiles { get; set; }
        
        int MaxSizeByte { get; }
        
        CYVETO.MileRio.DBGuid SessionId { get; }
        
        string ID { get; }
    }
    
    /// <summary>
    /// None is member 0, so an unset field of this enum reads as None.
    /// </summary>
    public enum OneFileStateEnum {
        None,
        Added,
        Deleted,
    }
}
