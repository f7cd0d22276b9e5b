/*
 * Lets an object carry a settable reference to a filter form typed as IfrmFilterProGrid.
 */
namespace CYVETO.WinControls.Filter {
    
    public interface IObjectWithFrmFilterReference {
        CYVETO.Sys.Interfaces.IfrmFilterProGrid FilterForm { get; set; }
    }
}
