/*
 * Declares two delegates, one taking an int and one taking nothing, and an interface that yields
 * both an IDetailForm and a WinForms Control from the same object.
 */
namespace CYVETO.WinControls.Agendy {
    
    public delegate void EventHandlerAA(int iPocet);
    
    public interface IUlozAPridejKompatibility {
        CYVETO.WinControls.Interfaces.IDetailForm GetIDetailForm { get; }
        
        System.Windows.Forms.Control GetOldControl();
    }
    
    public delegate void OtevriSeznamAgendDelegate();
}
