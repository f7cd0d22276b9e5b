/*
 * Describes a control that lists running agendas and signals its host through events. It is hooked
 * into an IMainMdiContainer through ZapojSeDoObehu. Entries are added as IDefiniceAgendy objects
 * but removed, selected and marked by string uid. The control can be shown, hidden, docked and
 * switched between icon sizes, and flags report which of these it supports.
 */
using System.Windows.Forms;
using CYVETO.MileRio;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Agendy;

namespace CYVETO.WinControls.Prizpusobeni
{
    public interface ISeznamSpustenychAgend
    {
        event OtevriSeznamAgendDelegate OnOtevriSeznamAgend;
        event AgendaClickDelegate OnSelectEvent;
        event System.EventHandler ZavriAgendu;
        event System.EventHandler ProbehloZobrazeniSkryti;
        event System.EventHandler DockChanged;

        DockStyle Dock { get; set; }
        bool Visible { get; set; }
        bool JeSchovan { get; set; }

        IDefiniceAgendy[] SelectedItems { get; }
        bool JsemCtrlUmistVMDICtrl { get; }

        bool JsouZobrazenyVelkeIkony { get; set; }

        bool JeSkryvatelny { get; }
        bool JeUmistitelnyNahoreDoleVpravoVlevo { get; }

        bool MaVelkemMaleIkony { get; }

        void ZapojSeDoObehu(IMainMdiContainer mdi);
        void NastavDefault();
        void SkryjSe();
        void ZobrazSe();

        /// <summary>
        /// Takes the same uid used by RemoveItem and SelectItem, together with a flag the
        /// implementer uses for the loading state of that entry.
        /// </summary>
        void NastavNacitaniProAgendu(string uid, bool probihaNacitaniDat);
        void AgendaJeHotova(string uid);

        void AddItem(IDefiniceAgendy agenda);
        void RemoveItem(string uid);
        void SelectItem(string uid, bool odznacOstatni);
        void UnSelectItem(string uid);

        /// <summary>
        /// Returns uids rather than agenda objects, unlike SelectedItems.
        /// </summary>
        string[] VratIDSerazenychAgend();

    }
}
