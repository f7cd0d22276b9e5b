using System.Activities;
using CYVETO.Sys.Activities.OF;

namespace CYVETO.Sys.Activities.OF
{
    public interface IOznacAktivitu
    {
        string ZvyrazniAktivituID { get; set; }

        string CWF4SpusteneWF_id { get; set; }

    }

    /// <summary>
    /// Umožní Designerům OF požádat Designer o zvýraznění jejich aktivity.
    /// </summary>
    public interface IAktivitaSDesignerem
    {
        /// <summary>
        /// Implementers raise this event; Id has no setter, so it is assigned internally.
        /// </summary>
        event System.EventHandler DostalJsemId;

        string Id { get; }

    }
}
