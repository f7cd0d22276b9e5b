/*
 * Declares a running-agenda list component. It is attached to an IMainMdiContainer through
 * ZapojSeDoObehu and holds IDefiniceAgendy items that the add, remove, select and loading-state
 * calls identify by uid string. It also exposes Dock, Visible, icon size and placement properties,
 * with read-only flags for which of these it supports. Its events are a list-opening delegate, an
 * agenda click delegate and plain EventHandler notifications, including DockChanged.
 */
using System;
using System.Windows.Forms;

namespace CYVETO.WinControls.Prizpusobeni
{
    public interface ISeznamSpustenychAgend
    {
        DockStyle Dock { get; set; }
        bool JeSchovan { get; set; }
        CYVETO.MileRio.IDefiniceAgendy[] SelectedItems { get; }
        bool JsemCtrlUmistVMDICtrl { get; }
        bool JsouZobrazenyVelkeIkony { get; set; }
        bool JeSkryvatelny { get; }
        bool JeUmistitelnyNahoreDoleVpravoVlevo { get; }
        bool MaVelkemMaleIkony { get; }
        void ZapojSeDoObehu(CYVETO.WinControls.Interfaces.IMainMdiContainer mdi);
        void NastavDefault();
        void SkryjSe();
        void ZobrazSe();
        void NastavNacitaniProAgendu(string uid, bool probihaNacitaniDat);
        void AgendaJeHotova(string uid);
        void AddItem(CYVETO.MileRio.IDefiniceAgendy agenda);
        void RemoveItem(string uid);
        /// <summary>
        /// SelectItem takes an extra bool that UnSelectItem does not have.
        /// </summary>
        void SelectItem(string uid, bool odznacOstatni);
        void UnSelectItem(string uid);
        string[] VratIDSerazenychAgend();
        event CYVETO.WinControls.Agendy.OtevriSeznamAgendDelegate OnOtevriSeznamAgend;
        event CYVETO.MileRio.AgendaClickDelegate OnSelectEvent;
        event EventHandler ZavriAgendu;
        event EventHandler ProbehloZobrazeniSkryti;
        event EventHandler DockChanged;
        bool Visible { get; set; }
    }
}
