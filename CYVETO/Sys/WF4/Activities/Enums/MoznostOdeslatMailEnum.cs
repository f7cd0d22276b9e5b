/*
 * Declares a three-value option enum whose default, zero value is Neodesilat.
 */
namespace CYVETO.Sys.WF4.Activities.Enums {
    
    public enum MoznostOdeslatMailEnum {
        Neodesilat,
        Odesilat,
        OdesilatSMoznostiPotvrzeni,
    }
}
