/*
 * Lets an object hold a settable reference to a frmFilterProGrid form.
 */
namespace CYVETO.WinControls.Filter
{
    public interface IObjectWithFrmFilterReference
    {
        frmFilterProGrid FilterForm { get; set; }
    }
}
