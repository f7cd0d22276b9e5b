/*
 * Declares a cloneable filter control with most of IWhereAbleControl's members, but without
 * DalsiWhere or VsechnyVyrazy, and adds an AfterOperatorChanged event and NastavHodnoty for
 * setting two string values at once.
 */
using System;
using System.Collections;

namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// It does not derive from IWhereAbleControl, so an instance cannot be used where that
    /// interface is expected unless its class implements both.
    /// </summary>
    public interface IWhereAbleControlPlus : ICloneable
    {
        string UID { get; set; }
        bool ModAddParams { get; set; }
        string PridejAddParams(ref Hashtable addp, bool cesky);
        event EventHandler AfterValueChange;
        event CYVETO.WinControls.CiselnikyWhere.AfterOperatorChangedDelegate AfterOperatorChanged;
        string VratVyrazWhere(bool cesky);
        void RozeberVyraz(string vyraz);
        void NastavHodnoty(string hodnota1, string hodnota2);
        void Smaz();
        CYVETO.WinControls.CiselnikyWhere.FilterRezim Rezim { get; set; }
        int TopProSimple { get; set; }
        int TabIndexProSimple { get; set; }
        int TopProDetail { get; set; }
        int TabIndexProDetail { get; set; }
    }
}
