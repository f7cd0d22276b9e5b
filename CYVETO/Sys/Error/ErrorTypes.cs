/*
 * Declares a four-member enumeration whose zero value is general, and a one-method interface that
 * turns two strings into a SmallBaseObject.
 */
namespace CYVETO.Sys.Error {
    
    public enum ErrorInfoType {
        general,
        sit,
        sql,
        target,
    }
    
    public interface IfrmHLUradovaHl {
        CYVETO.MileRio.SmallBaseObject ZobrazFormularSNastavenimProError(string predmet, string popis);
    }
}
