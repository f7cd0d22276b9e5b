/*
 * Declares a report form's settings and steps: a where string, Hashtables of additional parameters
 * and formula fields, report file, title, procedure, paper orientation and DataTable source, print
 * hooks, filter save and restore, loading from a DefiniceSestavy, and criteria checks.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace CYVETO.WinControls.Prizpusobeni
{
    public interface IfrmReportsSeVsemaVlastnostma
    {
        string Where { get; set; }
        Hashtable AdditionalParms { get; set; }
        Hashtable FormulaFields { get; set; }
        string JmenoRPTFajlu { get; set; }
        string Titulek { get; set; }
        string ProceduraSestavy { get; set; }
        CYVETO.MileRio.ReportUtility.ReportPaperOrientations PaperOrientation { get; set; }
        DataTable DataSourceProSestavu { get; set; }
        /// <summary>
        /// AfterPrint and BeforePrint are delegate-typed properties, not events, so assigning one
        /// replaces any handler already set instead of adding to it. BeforePrint's
        /// CancelEventHandler lets the handler set Cancel.
        /// </summary>
        EventHandler AfterPrint { get; set; }
        CancelEventHandler BeforePrint { get; set; }
        string FiltrKriteriaCzech { get; set; }
        string Vypracoval { get; set; }
        string Schvalil { get; set; }
        string Sestavil { get; set; }
        bool ShowItemCount { get; set; }
        bool SporivejTisk { get; set; }
        string[,] Polozky { get; set; }
        string JmenoSestavy { get; set; }
        bool CheckControl();
        /// <summary>
        /// Saved filter values go in as a two-dimensional string array but come out of
        /// SetSaveFilterValues as a single string.
        /// </summary>
        void GetSavedFilterValues(string[,] sFilter);
        string SetSaveFilterValues();
        void NactiSeZDefiniceSestavy(CYVETO.Sestavy.DefiniceSestavy definice);
        void SetProcedureParams();
        /// <summary>
        /// The longer overload adds a bool and a VyplneneHodnoty argument.
        /// </summary>
        void SetProcedureParams(bool pospichej, CYVETO.MileRio.Interfaces.VyplneneHodnoty hodnoty);
        bool CriteriaValidated();
        void SaveFilter();
    }
}
