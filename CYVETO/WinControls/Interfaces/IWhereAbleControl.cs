/*
 * Declares a cloneable filter control that builds a where expression, parses one back, clears
 * itself and raises AfterValueChange, with separate top and tab-index values for simple and detail
 * modes.
 */
using System;
using System.Collections;

namespace CYVETO.WinControls.Interfaces
{
    public interface IWhereAbleControl : ICloneable
    {
        string UID { get; set; }
        bool ModAddParams { get; set; }
        string DalsiWhere { get; set; }
        /// <summary>
        /// addp is passed by ref, so an implementation may replace the Hashtable instance the
        /// caller holds, not only add entries to it.
        /// </summary>
        string PridejAddParams(ref Hashtable addp, bool cesky);
        event EventHandler AfterValueChange;
        bool VsechnyVyrazy { get; set; }
        string VratVyrazWhere(bool cesky);
        void RozeberVyraz(string vyraz);
        void Smaz();
        CYVETO.WinControls.CiselnikyWhere.FilterRezim Rezim { get; set; }
        int TopProSimple { get; set; }
        int TabIndexProSimple { get; set; }
        int TopProDetail { get; set; }
        int TabIndexProDetail { get; set; }
    }
}
