/*
 * Extends IDetailForm with a read-only rows DataTable, getters for separate row and header detail
 * controls, loading rows by uid and DataRow, before and after events around row deletion and
 * leaving, and a rows refresh.
 */
using System;
using System.ComponentModel;
using System.Data;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.XAMLControls.Interfaces
{
    public interface IfrmDoklad : IDetailForm
    {
        DataTable RadkyTable { get; }
        IDetailForm GetControlProRadkyDetailu();
        IDetailForm GetControlProHlavickuDetailu();
        DataTable NactiRadkyProDetail(string uid, DataRow dr);
        event SynchronizeDelegate PoSmazaniRadkuEvent;
        /// <summary>
        /// The before events use CancelEventHandler so a subscriber can set Cancel, while the after
        /// events use SynchronizeDelegate and EventHandler.
        /// </summary>
        event CancelEventHandler PredSmazaniRadkuEvent;
        event CancelEventHandler PredOpustenim;
        event EventHandler PoOpusteni;
        void RefreshTableSRadky();
    }
}
